using System;

using Newtonsoft.Json;

namespace Autodesk.InformedDesign.Client.ExceptionHandling;

/// <summary>
/// Class representing the error model returned by the Informed Design API.
/// </summary>
[Serializable]
public class InformedDesignError
{
    /// <summary>
    /// Error message.
    /// </summary>
    [JsonProperty("error")]
    public string? Error { get; set; }

    /// <inheritdoc />
    public override string ToString()
    {
        // When Error is null, the result is just the prefix, with nothing after it.
        return "InformedDesign Error: " + Error;
    }
}
