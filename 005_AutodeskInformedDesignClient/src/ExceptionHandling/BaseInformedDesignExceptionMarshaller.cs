using System;
using System.Net.Http;
using System.Threading.Tasks;
using Autodesk.Http.Fluent.Implementation;
using Autodesk.InformedDesign.Client.Entities.Requests;
using Newtonsoft.Json;

namespace Autodesk.InformedDesign.Client.ExceptionHandling;

/// <summary>
/// Abstract base class for custom FluentRequest exception marshallers.
/// </summary>
/// <typeparam name="TException">Type of the exception to be thrown.</typeparam>
/// <typeparam name="TError">Type of the error body returned by the API.</typeparam>
public abstract class BaseInformedDesignExceptionMarshaller<TException, TError> : IExceptionMarshaller
    where TException : FluentRestException
    where TError : class
{
    /// <summary>
    /// Creates a custom exception based on the error returned.
    /// </summary>
    /// <param name="error">Error model returned from the API.</param>
    /// <param name="http">HTTP task.</param>
    protected abstract TException CreateException(TError error, HttpResponseMessage http);

    /// <summary>
    /// Creates a generic exception if there is no error object available.
    /// </summary>
    /// <param name="http">HTTP response.</param>
    /// <param name="message">Error message.</param>
    /// <param name="innerException">Optional inner exception that provides additional context.</param>
    protected abstract TException CreateException(HttpResponseMessage http, string message, Exception? innerException = null);

    /// <inheritdoc />
    public async Task<FluentRestException> GetException(HttpResponseMessage http)
    {
        // A null response is a misuse by the caller, so it throws instead of being turned into an
        // exception object.
        if (http == null)
        {
            throw new ArgumentNullException(nameof(http));
        }

        try
        {
            // Check if content is available
            if (http.Content == null)
            {
                return CreateException(http, "Response content is null");
            }

            // This reads the whole body as a string. An empty or whitespace body becomes a generic
            // exception with no error model.
            var content = await http.Content.ReadAsStringAsync().ConfigureAwait(false);
            
            if (string.IsNullOrWhiteSpace(content))
            {
                return CreateException(http, "No response body");
            }

            // A JSON "null" body deserializes to null. The InformedDesignException constructor
            // accepts a null error through its null-conditional uses.
            var error = JsonConvert.DeserializeObject<TError>(content);
            return CreateException(error!, http);
        }
        catch (JsonReaderException ex)
        {
            return CreateException(http, "Failed to parse JSON response body", ex);
        }
        catch (JsonSerializationException ex)
        {
            return CreateException(http, "Failed to deserialize response body to error type", ex);
        }
        catch (HttpRequestException ex)
        {
            return CreateException(http, "Failed to read HTTP response content", ex);
        }
        catch (Exception ex)
        {
            return CreateException(http, "Failed to parse response body", ex);
        }
    }
}
