using System;
using PriraTor.Connectors.MelriDex.Library;

namespace PriraTor.Connectors.MelriDex.Service
{
    /// <summary>
    /// A server connection lent by the pool; disposing it hands it back.
    /// </summary>
    internal interface IPooledConnection : IDisposable
    {
        ServiceClient Instance { get; }
    }
}
