/*
 * Concrete exception that keeps the parsed API error, when there is one, next to the HTTP
 * response. The error-model constructor builds its message from the error's ToString and passes
 * the Error text as the summary. The two message-only constructors leave InformedDesignError null,
 * which lets callers tell a parsed error from a fallback message. Binary serialization stores the
 * error under its property name and restores it from that name.
 */
using System;
using System.Net.Http;
using System.Runtime.Serialization;
using Autodesk.Extensions;
using Autodesk.InformedDesign.Client.Entities.Requests;
using Newtonsoft.Json;

namespace Autodesk.InformedDesign.Client.ExceptionHandling;

/// <summary>
/// Exception that is thrown when the API returns an error.
/// </summary>
[Serializable]
public class InformedDesignException : BaseInformedDesignException
{
    /// <inheritdoc />
    public InformedDesignException(InformedDesignError error, HttpResponseMessage input) : base(input, error?.ToString(), error?.Error)
    {
        // May be null, because a null error is accepted and then also yields a null message and
        // summary.
        InformedDesignError = error;
    }

    /// <inheritdoc />
    public InformedDesignException(HttpResponseMessage input, string message) : base(input, message)
    {
        InformedDesignError = null;
    }

    /// <inheritdoc />
    public InformedDesignException(HttpResponseMessage input, string message, Exception innerException) : base(input, message, innerException)
    {
        InformedDesignError = null;
    }

    /// <inheritdoc />
    protected InformedDesignException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
        // Reads the entry that GetObjectData stores under the same key, so the two key names must
        // stay matched.
        InformedDesignError = (InformedDesignError?)info.GetValue(nameof(InformedDesignError), typeof(InformedDesignError));
    }

    /// <summary>
    /// The error model returned by the API.
    /// </summary>
    public InformedDesignError? InformedDesignError { get; }

    /// <inheritdoc />
    [Obsolete("GetObjectData method is obsolete due to SYSLIB0051.")]
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        info.AddValue(nameof(InformedDesignError), InformedDesignError);
        base.GetObjectData(info, context);
    }
}
