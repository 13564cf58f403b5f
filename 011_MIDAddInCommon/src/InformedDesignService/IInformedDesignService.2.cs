using Autodesk.InformedDesign.Client;
using System;
using System.Threading;

namespace MID.AddIn.Common.InformedDesignService
{
    /// <summary>
    /// The default CancellationToken never cancels, so a plain Initialize() call cannot be
    /// cancelled.
    /// </summary>
    public interface IInformedDesignService : IDisposable
    {
        /// <summary>
        /// Initializes the Informed Design client with the provided token provider
        /// </summary>
        void Initialize(CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the Informed Design client instance
        /// </summary>
        IInformedDesignClient Client { get; }
    }
}
