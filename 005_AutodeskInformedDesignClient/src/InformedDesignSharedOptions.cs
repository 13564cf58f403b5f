using System;

using Autodesk.Http;
using Autodesk.Http.Pipeline;
using Autodesk.Http.CircuitBreaker;

namespace Autodesk.InformedDesign.Client;

/// <summary>
/// Shared options for all Informed Design clients.
/// </summary>
public abstract class InformedDesignSharedOptions
{
    /// <summary>
    /// Circuit breaker name.
    /// </summary>
    public static readonly string InformedDesignCircuitBreakerName = "DefaultInformedDesignCircuitBreaker";

    /// <summary>
    /// REST client options.
    /// </summary>
    public RestClientOptions? RestClientOptions { get; set; }

    /// <summary>
    /// Circuit breaker configuration for the Informed Design client.
    /// </summary>
    public CircuitBreakerConfig CircuitBreaker { get; set; }

    /// <summary>
    /// Number of retries for the client.
    /// </summary>
    public int Retries { get; set; } = 3;

    /// <summary>
    /// Indicates whether to handle Retry-After headers.
    /// </summary>
    public bool RetryAfter { get; set; } = true;

    /// <summary>
    /// Constructor for setting up the default Circuit Breaker config.
    /// </summary>
    protected InformedDesignSharedOptions()
    {
        // With these defaults the breaker opens when 60% of calls fail within a 13 second window,
        // and only after at least 16 calls. It then stays open for 15 seconds.
        CircuitBreaker = new CircuitBreakerConfig()
        {
            FailureThreshold = 0.6,
            SamplingWindow = TimeSpan.FromSeconds(13),
            DurationOfBreak = TimeSpan.FromSeconds(15),
            MinimumThroughput = 16,
            Name = InformedDesignCircuitBreakerName
        };
    }
}
