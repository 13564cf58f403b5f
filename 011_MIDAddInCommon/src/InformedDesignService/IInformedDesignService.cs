using Autodesk.Http;
using Autodesk.InformedDesign.Client;
using Microsoft.Extensions.DependencyInjection;
using MID.AddIn.Common.Logger;
using System;
using System.Threading;

namespace MID.AddIn.Common.InformedDesignService
{
    /// <summary>
    /// Wrapper for the Informed Design library.
    /// </summary>
    public class InformedDesignService : IInformedDesignService, IDisposable
    {
        private IServiceProvider m_serviceProvider;
        /// <summary>
        /// Both stay null until Initialize succeeds, so Client returns null before that.
        /// </summary>
        private IInformedDesignClient m_client;

        private readonly Uri m_serviceUri;
        private readonly ITokenProvider m_tokenProvider;

        /// <summary>
        /// Gets the initialized Informed Design client.
        /// </summary>
        public IInformedDesignClient Client => m_client;

        /// <summary>
        /// Initializes a new instance of the <see cref="InformedDesignService"/> class.
        /// </summary>
        /// <param name="serviceUri">The Informed Design service URI.</param>
        /// <param name="tokenProvider">The token provider used for authentication.</param>
        public InformedDesignService(Uri serviceUri, ITokenProvider tokenProvider)
        {
            // Null arguments fail here at construction rather than later in Initialize.
            m_serviceUri = serviceUri ?? throw new ArgumentNullException(nameof(serviceUri));
            m_tokenProvider = tokenProvider ?? throw new ArgumentNullException(nameof(tokenProvider));
        }


        /// <summary>
        /// Initializes the Informed Design client.
        /// </summary>
        /// <param name="cancellationToken">A cancellation token to cancel initialization.</param>
        public void Initialize(CancellationToken cancellationToken = default)
        {
            Logger.Logger.Info("Start Initialize");
            try
            {
                var services = new ServiceCollection();
                // The lambda runs when the options are first resolved, not here, and it reads the
                // fields at that point.
                services.Configure<InformedDesignThreeLeggedOptions>(options =>
                {
                    // Only scheme, host (with a port other than the scheme's) and path are copied;
                    // any query string in serviceUri is dropped.
                    options.RestClientOptions = new RestClientOptions
                    {
                        Host = new UriFragment
                        {
                            Scheme = m_serviceUri.Scheme,
                            Host = m_serviceUri.Authority,
                            Path = m_serviceUri.AbsolutePath
                        }
                    };

                    // Passed as delegates, so every token request and invalidation goes back to
                    // m_tokenProvider.
                    options.DesktopTokenProvider = m_tokenProvider.GetTokenAsync;
                    options.DesktopTokenInvalidate = m_tokenProvider.InvalidateToken;
                });

                services.AddInformedDesignClientThreeLegged();
                // Each call builds a fresh container and replaces the stored provider and client.
                var serviceProvider = services.BuildServiceProvider();
                var client = serviceProvider.GetRequiredService<IInformedDesignClient>();
                Dispose();
                m_serviceProvider = serviceProvider;
                m_client = client;
                Logger.Logger.Info("End Initialize");
            }
            catch (Exception ex)
            {
                Logger.Logger.Error("Informed Design Client initialization failed", ex);
                // Any failure is logged and rethrown wrapped, with the original as the inner
                // exception.
                throw new InformedDesignServiceException("Informed Design Client could not be initialized.", ex);
            }
        }

        /// <summary>
        /// Disposes the underlying Informed Design client and related resources.
        /// </summary>
        public void Dispose()
        {
            (m_serviceProvider as IDisposable)?.Dispose();
            m_client?.Dispose();
        }
    }

    public class InformedDesignServiceException : Exception
    {
        public InformedDesignServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
