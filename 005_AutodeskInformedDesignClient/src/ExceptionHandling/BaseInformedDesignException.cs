/*
 * Abstract exception base that passes each constructor straight to FluentRestException. The only
 * additions are null checks on the serialization info, in the deserializing constructor and in
 * GetObjectData. Subclasses choose between a plain message, a message with an inner exception, or
 * a message with an error summary.
 */
using System;
using System.Net.Http;
using System.Runtime.Serialization;
using Autodesk.Extensions;
using Autodesk.Http.Fluent.Implementation;

namespace Autodesk.InformedDesign.Client.ExceptionHandling;

/// <summary>
/// Exception that is thrown when the API returns an error.
/// </summary>
[Serializable]
public abstract class BaseInformedDesignException : FluentRestException
{
    /// <inheritdoc />
    protected BaseInformedDesignException(HttpResponseMessage input, string message) : base(input, message)
    { }

    /// <inheritdoc />
    protected BaseInformedDesignException(HttpResponseMessage input, string message, Exception innerException) : base(input, message, innerException)
    { }

    /// <inheritdoc />
    protected BaseInformedDesignException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
        Check.IsNotNull(info, nameof(info));
    }

    /// <inheritdoc />
    protected BaseInformedDesignException(HttpResponseMessage input, string message, string errorSummary) : base(input, message, errorSummary)
    { }

    /// <inheritdoc />
    [Obsolete("GetObjectData method is obsolete due to SYSLIB0051.")]
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        // Checked before delegating, so a null info fails here rather than inside the base class.
        Check.IsNotNull(info, nameof(info));
        base.GetObjectData(info, context);
    }
}
