using System;

namespace PriraTor.Connectors.WorkSite.Library
{
    /// <summary>
    /// A WorkSite session lent by a ConnectionPool; Dispose gives it back.
    /// </summary>
    internal interface IPooledConnection : IDisposable
    {
        WorkSiteClient Instance { get; }
        ConnectParameters Parameters { get; }
        bool IsInUse { get; set; }
        bool IsDisposed { get; }
    }
}
