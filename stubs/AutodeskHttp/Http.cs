// Stands in for the REST client library (Autodesk.Http, .Fluent, .Pipeline, .CircuitBreaker,
// .OAuth.Implementation, .DevPortal, .Constants) that 005 builds on. Called members only: it sends
// real requests through HttpClient to the host the options give and turns the responses into
// typed results, or into the exception the caller's marshaller makes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Autodesk.Http.CircuitBreaker;
using Autodesk.Http.Constants;
using Autodesk.Http.DevPortal;
using Autodesk.Http.Fluent;
using Autodesk.Http.Fluent.Implementation;
using Autodesk.Http.Pipeline;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Newtonsoft.Json;

namespace Autodesk.Http
{
    public class UriFragment
    {
        public string Scheme { get; set; } = "https";
        public string Host { get; set; }
        public string Path { get; set; }

        public override string ToString() => $"{Scheme}://{Host}{Path}".TrimEnd('/');
    }

    public interface IRequestSigner
    {
        Task SignAsync(HttpRequestMessage request, CancellationToken ct);
        void Invalidate();
    }

    public class AuthorizationOptions
    {
        public IRequestSigner CustomSigner { get; set; }
    }

    public class RestClientOptions
    {
        public UriFragment Host { get; set; }
        public AuthorizationOptions Authorization { get; set; } = new AuthorizationOptions();
    }

    // Options of an OAuth2 (two-legged) pipeline.
    public class PipelineOptions
    {
    }

    public static class RestClientServiceCollectionExtensions
    {
        public static IServiceCollection AddRestClient(this IServiceCollection services)
        {
            services.AddLogging();
            services.TryAddSingleton<IFluentRestClientFactory, FluentRestClientFactory>();
            return services;
        }
    }
}

namespace Autodesk.Http.Constants
{
    public static class MediaTypes
    {
        public const string Json = "application/json";
    }
}

namespace Autodesk.Http.CircuitBreaker
{
    public class CircuitBreakerConfig
    {
        public double FailureThreshold { get; set; }
        public TimeSpan SamplingWindow { get; set; }
        public TimeSpan DurationOfBreak { get; set; }
        public int MinimumThroughput { get; set; }
        public string Name { get; set; }
    }
}

namespace Autodesk.Http.OAuth.Implementation
{
    // Signs each request with the desktop (host sign-in) token as a bearer token.
    public class DesktopRequestSigner : IRequestSigner
    {
        readonly Func<CancellationToken, Task<string>> tokenProvider;
        readonly Action invalidate;

        public DesktopRequestSigner(Func<CancellationToken, Task<string>> tokenProvider, Action invalidate)
        {
            this.tokenProvider = tokenProvider;
            this.invalidate = invalidate;
        }

        public async Task SignAsync(HttpRequestMessage request, CancellationToken ct)
        {
            string token = await tokenProvider(ct).ConfigureAwait(false);
            if (!string.IsNullOrEmpty(token))
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
        }

        public void Invalidate() => invalidate?.Invoke();
    }
}

namespace Autodesk.Http.Pipeline
{
    public interface IRestClientPipelineBuilder
    {
        HttpMessageHandler Build(HttpMessageHandler inner);
    }

    // Signs requests (a 401 invalidates the token) and retries failed sends and 5xx/429 answers.
    public class RestClientPipelineBuilder : IRestClientPipelineBuilder
    {
        readonly IRequestSigner signer;
        readonly int retries;

        public RestClientPipelineBuilder(IRequestSigner signer, int retries)
        {
            this.signer = signer;
            this.retries = retries;
        }

        public HttpMessageHandler Build(HttpMessageHandler inner) => new Handler(this) { InnerHandler = inner };

        sealed class Handler : DelegatingHandler
        {
            readonly RestClientPipelineBuilder options;

            public Handler(RestClientPipelineBuilder options) { this.options = options; }

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken ct)
            {
                for (int attempt = 0; ; attempt++)
                {
                    if (options.signer != null) await options.signer.SignAsync(request, ct).ConfigureAwait(false);
                    HttpResponseMessage response;
                    try
                    {
                        response = await base.SendAsync(request, ct).ConfigureAwait(false);
                    }
                    catch (HttpRequestException) when (attempt < options.retries)
                    {
                        continue;
                    }
                    if (response.StatusCode == HttpStatusCode.Unauthorized) options.signer?.Invalidate();
                    bool transient = (int)response.StatusCode >= 500 || (int)response.StatusCode == 429;
                    if (!transient || attempt >= options.retries) return response;
                    response.Dispose();
                }
            }
        }
    }
}

namespace Autodesk.Http.Fluent
{
    public interface IExtendableFluentRestClient
    {
        ISelectMethod BuildRequest(string requestName);
    }

    public interface IFluentRestClient : IExtendableFluentRestClient, IDisposable
    {
    }

    public interface IFluentRestClientFactory
    {
        IFluentRestClient Create(IRestClientPipelineBuilder builder, RestClientOptions options);
    }

    public interface ISelectMethod
    {
        FluentRequest GET { get; }
        FluentRequest POST { get; }
    }

    public class StringResponse
    {
        public string Body { get; set; }
    }

    public class JsonResponse<T>
    {
        public T Body { get; set; }
    }

    public class FluentRestClientFactory : IFluentRestClientFactory
    {
        public IFluentRestClient Create(IRestClientPipelineBuilder builder, RestClientOptions options)
        {
            HttpMessageHandler handler = new HttpClientHandler();
            return new FluentRestClient(new HttpClient(builder?.Build(handler) ?? handler), options.Host.ToString());
        }
    }

    sealed class FluentRestClient : IFluentRestClient
    {
        readonly HttpClient http;
        readonly string baseUrl;

        public FluentRestClient(HttpClient http, string baseUrl)
        {
            this.http = http;
            this.baseUrl = baseUrl;
        }

        public ISelectMethod BuildRequest(string requestName) => new MethodSelector(http, baseUrl, requestName);

        public void Dispose() => http.Dispose();

        sealed class MethodSelector : ISelectMethod
        {
            readonly HttpClient http;
            readonly string baseUrl, name;

            public MethodSelector(HttpClient http, string baseUrl, string name)
            {
                this.http = http;
                this.baseUrl = baseUrl;
                this.name = name;
            }

            public FluentRequest GET => new FluentRequest(http, HttpMethod.Get, baseUrl, name);
            public FluentRequest POST => new FluentRequest(http, HttpMethod.Post, baseUrl, name);
        }
    }

    // One request being built: path, query, body, then sent and read.
    public class FluentRequest
    {
        readonly HttpClient http;
        readonly HttpMethod method;
        readonly string baseUrl, name;
        readonly List<string> path = new List<string>();
        readonly List<string> query = new List<string>();
        HttpContent content;
        IExceptionMarshaller marshaller;

        internal FluentRequest(HttpClient http, HttpMethod method, string baseUrl, string name)
        {
            this.http = http;
            this.method = method;
            this.baseUrl = baseUrl;
            this.name = name;
        }

        public FluentRequest AddPathFragment(string fragment)
        {
            path.Add(Uri.EscapeDataString(fragment));
            return this;
        }

        public FluentRequest QueryItem(string key, string value)
        {
            query.Add(Uri.EscapeDataString(key) + "=" + Uri.EscapeDataString(value ?? ""));
            return this;
        }

        public FluentRequest SendingNoBody => this;

        public FluentRequest SendingJsonBody(object body)
        {
            content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, MediaTypes.Json);
            return this;
        }

        public FluentRequest WithExceptionOnFailure(IExceptionMarshaller exceptionMarshaller)
        {
            marshaller = exceptionMarshaller;
            return this;
        }

        public async Task<JsonResponse<T>> GetResponseAsync<T>(CancellationToken ct = default)
        {
            string body = await SendAsync(ct).ConfigureAwait(false);
            return new JsonResponse<T> { Body = JsonConvert.DeserializeObject<T>(body) };
        }

        public async Task<StringResponse> GetResponseAsStringAsync(CancellationToken ct = default)
        {
            return new StringResponse { Body = await SendAsync(ct).ConfigureAwait(false) };
        }

        async Task<string> SendAsync(CancellationToken ct)
        {
            string url = string.Join("/", new[] { baseUrl }.Concat(path)) + (query.Count > 0 ? "?" + string.Join("&", query) : "");
            using (var request = new HttpRequestMessage(method, url) { Content = content })
            using (var response = await http.SendAsync(request, ct).ConfigureAwait(false))
            {
                if (!response.IsSuccessStatusCode)
                {
                    throw marshaller != null
                        ? await marshaller.GetException(response).ConfigureAwait(false)
                        : new FluentRestException(response, $"{name} failed: {(int)response.StatusCode} {response.ReasonPhrase}");
                }
                return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
        }
    }
}

namespace Autodesk.Http.Fluent.Implementation
{
    public interface IExceptionMarshaller
    {
        Task<FluentRestException> GetException(HttpResponseMessage http);
    }

    [Serializable]
    public class FluentRestException : Exception
    {
        public FluentRestException(HttpResponseMessage input, string message) : this(input, message, (Exception)null)
        {
        }

        public FluentRestException(HttpResponseMessage input, string message, Exception innerException) : base(message, innerException)
        {
        }

        public FluentRestException(HttpResponseMessage input, string message, string errorSummary) : this(input, message)
        {
        }

        protected FluentRestException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}

namespace Autodesk.Http.DevPortal
{
    public class RetryOptions
    {
        public bool Enabled { get; set; }
        public int Retries { get; set; }
        public bool RetryAfter { get; set; }
    }

    // Defaults for a client of a developer-portal service: retries, circuit breaker, sign-in.
    public class ClientDefaultsOptions
    {
        public string Name { get; set; }
        public CircuitBreakerConfig CircuitBreaker { get; set; }
        public RetryOptions Retry { get; set; }
        public RestClientOptions RestClientOptions { get; set; }
        public PipelineOptions OAuth2Options { get; set; }

        public static ClientDefaultsOptions GetDefaultOptions(string name, CircuitBreakerConfig breakerConfig, bool retry, bool retryAfter)
        {
            return new ClientDefaultsOptions
            {
                Name = name,
                CircuitBreaker = breakerConfig,
                Retry = new RetryOptions { Enabled = retry, Retries = retry ? 3 : 0, RetryAfter = retryAfter },
            };
        }
    }

    public interface IOAuth2ClientFactory<T>
    {
        T Create(ClientDefaultsOptions options);
    }

    public abstract class OAuth2ClientFactoryBase<T> : IOAuth2ClientFactory<T>
    {
        readonly bool requireOAuth2Options;

        protected OAuth2ClientFactoryBase(IServiceProvider services, bool requireOAuth2Options)
        {
            this.requireOAuth2Options = requireOAuth2Options;
        }

        public T Create(ClientDefaultsOptions options)
        {
            if (requireOAuth2Options && options.OAuth2Options == null)
                throw new ArgumentException("OAuth2 options are required.", nameof(options));
            var signer = options.RestClientOptions.Authorization?.CustomSigner;
            return CreateBare(options.RestClientOptions, new RestClientPipelineBuilder(signer, options.Retry.Retries));
        }

        public abstract T CreateBare(RestClientOptions options, IRestClientPipelineBuilder builder);
    }

    public static class OAuth2ClientServiceCollectionExtensions
    {
        public static IServiceCollection AddOAuth2ClientWithDefaults<TClient, TFactory>(this IServiceCollection services, Func<IServiceProvider, ClientDefaultsOptions> gettor)
            where TClient : class
            where TFactory : IOAuth2ClientFactory<TClient>
        {
            services.TryAddSingleton<TClient>(sp => sp.GetRequiredService<TFactory>().Create(gettor(sp)));
            return services;
        }
    }
}
