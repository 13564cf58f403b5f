/*
 * Registers the Informed Design client for dependency injection in three ways. The custom-built
 * path reads InformedDesignBareOptions and has the factory build a client from the caller's own
 * pipeline. The two-legged and three-legged paths read their options and pass
 * ClientDefaultsOptions to AddOAuth2ClientWithDefaults. Every path first registers the REST client
 * services and the client factory.
 */
using System;
using Autodesk.Extensions;
using Autodesk.Http;
using Autodesk.InformedDesign.Client;
using Autodesk.Http.DevPortal;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Microsoft.Extensions.DependencyInjection;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Base registration shared by all paths; TryAddSingleton keeps any
    /// IInformedDesignClientFactory that is already registered.
    /// </summary>
    public static IServiceCollection AddInformedDesignClient(this IServiceCollection services)
    {
        Check.IsNotNull(services, nameof(services));

        services.AddRestClient();
        services.TryAddSingleton<IInformedDesignClientFactory, InformedDesignClientFactory>();

        return services;
    }

    public static IServiceCollection AddInformedDesignClientCustomBuilt(
        this IServiceCollection services)
    {
        Check.IsNotNull(services, nameof(services));

        // The lambda runs when IInformedDesignClient is first resolved, so missing options surface
        // then as Check failures, not at registration; TryAdd leaves an existing client
        // registration in place.
        services.TryAddSingleton<IInformedDesignClient>(sp =>
        {
            var options = sp.GetRequiredService<IOptions<InformedDesignBareOptions>>().Value;
            Check.IsNotNull(options.RestClientOptions, nameof(options.RestClientOptions));
            Check.IsNotNull(options.Builder, nameof(options.Builder));

            return sp.GetRequiredService<IInformedDesignClientFactory>()
                .CreateBare(options.RestClientOptions, options.Builder);
        });

        return services.AddInformedDesignClient();
    }

    /// <summary>
    /// Adds the InformedDesignClient with 2-legged OAuth2 authentication.
    /// </summary>
    /// <param name="services">The service collection.</param>
    public static IServiceCollection AddInformedDesignClientTwoLegged(
        this IServiceCollection services)
    {
        Check.IsNotNull(services, nameof(services));

        return services.AddInformedDesignClientDefault(sp =>
        {
            var options = sp.GetRequiredService<IOptions<InformedDesignTwoLeggedOptions>>().Value;
            Check.IsNotNull(options.RestClientOptions, nameof(options.RestClientOptions));
            // Two-legged needs OAuth2 pipeline options in place of the desktop token callbacks.
            Check.IsNotNull(options.OAuth2Options, nameof(options.OAuth2Options));

            return GetDefaultOptions(
                options.RestClientOptions, options.OAuth2Options,
                options.Retries, options.CircuitBreaker, options.RetryAfter);
        });
    }

    /// <summary>
    /// Adds the InformedDesignClient with 3-legged OAuth2 authentication.
    /// </summary>
    /// <param name="services">The service collection.</param>
    public static IServiceCollection AddInformedDesignClientThreeLegged(
        this IServiceCollection services)
    {
        Check.IsNotNull(services, nameof(services));

        return services.AddInformedDesignClientDefault(sp =>
        {
            var options = sp.GetRequiredService<IOptions<InformedDesignThreeLeggedOptions>>().Value;
            Check.IsNotNull(options.RestClientOptions, nameof(options.RestClientOptions));
            Check.IsNotNull(options.DesktopTokenProvider, nameof(options.DesktopTokenProvider));
            Check.IsNotNull(options.DesktopTokenInvalidate, nameof(options.DesktopTokenInvalidate));

            // Mutates the configured RestClientOptions so that a DesktopRequestSigner, built from
            // the token provider and the invalidate action, signs requests; OAuth2 options are
            // passed as null below.
            options.RestClientOptions.Authorization.CustomSigner =
                new Autodesk.Http.OAuth.Implementation.DesktopRequestSigner(
                    options.DesktopTokenProvider,
                    options.DesktopTokenInvalidate);

            return GetDefaultOptions(
                options.RestClientOptions, null,
                options.Retries, options.CircuitBreaker, options.RetryAfter);
        });
    }

    /// <summary>
    /// Adds the Informed Design Client service with default configurations.
    /// </summary>
    /// <param name="services">The service collection.</param>
    /// <param name="gettor">A function to retrieve clientDefaults options.</param>
    private static IServiceCollection AddInformedDesignClientDefault(
        this IServiceCollection services,
        Func<IServiceProvider, ClientDefaultsOptions> gettor)
    {
        Check.IsNotNull(services, nameof(services));

        return services
            .AddInformedDesignClient()
            .AddOAuth2ClientWithDefaults<IInformedDesignClient, IInformedDesignClientFactory>(gettor);
    }

    private static ClientDefaultsOptions GetDefaultOptions(
        RestClientOptions restClientOptions, PipelineOptions? oauthOptions,
        int retries, Autodesk.Http.CircuitBreaker.CircuitBreakerConfig breakerConfig, bool addRetryAfterSupport)
    {
        // Retry support is turned on only when retries is positive: Retries = 0 disables retry,
        // while Retries = 5 enables it and then sets the count to 5 over whatever default
        // GetDefaultOptions chose.
        var options = ClientDefaultsOptions.GetDefaultOptions(nameof(IInformedDesignClient), breakerConfig, retries > 0, addRetryAfterSupport);
        
        if (retries > 0)
        {
            options.Retry.Retries = retries;
        }

        // The caller's REST options replace those from the defaults, and oauthOptions is null on
        // the three-legged path.
        options.RestClientOptions = restClientOptions;
        options.OAuth2Options = oauthOptions;

        return options;
    }
}
