/*
 * Binds the generic marshaller to InformedDesignException and InformedDesignError. A deserialized
 * error body becomes an exception that carries that error, and each fallback path becomes a
 * message-only exception.
 */
using System;
using System.Net.Http;
using Autodesk.Http.Fluent.Implementation;
using Autodesk.InformedDesign.Client.Entities.Requests;
using Newtonsoft.Json;

namespace Autodesk.InformedDesign.Client.ExceptionHandling;

/// <summary>
/// Exception marshaller for Informed Design exceptions.
/// </summary>
public class InformedDesignExceptionMarshaller : BaseInformedDesignExceptionMarshaller<InformedDesignException, InformedDesignError>
{
    /// <inheritdoc />
    protected override InformedDesignException CreateException(InformedDesignError error, HttpResponseMessage http)
    {
        return new InformedDesignException(error, http);
    }

    /// <inheritdoc />
    protected override InformedDesignException CreateException(HttpResponseMessage http, string message, Exception? innerException = null)
    {
        // Chooses the constructor by whether an inner exception exists, so parse failures keep
        // their cause.
        if (innerException != null)
        {
            return new InformedDesignException(http, message, innerException);
        }
        return new InformedDesignException(http, message);
    }
}
