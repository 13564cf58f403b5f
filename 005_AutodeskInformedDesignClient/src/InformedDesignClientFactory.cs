using System;
using Autodesk.Extensions;
using Autodesk.Http;
using Autodesk.Http.Fluent;
using Autodesk.Http.Pipeline;
using Autodesk.Http.DevPortal;
using Microsoft.Extensions.Logging;

namespace Autodesk.InformedDesign.Client;

/// <summary>
/// Factory for creating and injecting instances of <see cref="IInformedDesignClient"/>.
/// </summary>
public class InformedDesignClientFactory : OAuth2ClientFactoryBase<IInformedDesignClient>, IInformedDesignClientFactory
{
    /// <summary>
    /// Creates clients from an explicit pipeline. The base is given requireOAuth2Options false so
    /// that three-legged setups, which have no OAuth2Options, still pass.
    /// </summary>
    private readonly IFluentRestClientFactory _fluentRestClientFactory;
    private readonly ILoggerFactory _loggerFactory;

    /// <summary>
    /// Initializes a new instance of the <see cref="InformedDesignClientFactory"/> class.
    /// </summary>
    /// <param name="services">Service provider for resolving dependencies.</param>
    /// <param name="fluentRestClientFactory">Factory for creating fluent REST clients.</param>
    /// <param name="loggerFactory">Factory for creating loggers.</param>
    public InformedDesignClientFactory(
        IServiceProvider services,
        IFluentRestClientFactory fluentRestClientFactory,
        ILoggerFactory loggerFactory)
        : base(services, requireOAuth2Options: false)
    {
        Check.IsNotNull(fluentRestClientFactory, nameof(fluentRestClientFactory));
        Check.IsNotNull(loggerFactory, nameof(loggerFactory));

        _fluentRestClientFactory = fluentRestClientFactory;
        _loggerFactory = loggerFactory;
    }

    /// <inheritdoc/>
    public override IInformedDesignClient CreateBare(RestClientOptions options, IRestClientPipelineBuilder builder)
    {
        // Each call creates a new fluent connection, so every client owns and disposes its own
        // connection.
        var connection = _fluentRestClientFactory.Create(builder, options);
        var logger = _loggerFactory.CreateLogger<InformedDesignClient>();
        return new InformedDesignClient(connection, logger);
    }
}
