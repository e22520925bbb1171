/*
 * Non-generic handle that lets CacheManager store and invalidate caches of any item type together.
 */
using System;

namespace PriraTor.Connectors.Shared.Core.Cache
{
    internal interface ICacheProvider : IDisposable
    {
        void Invalidate();
    }
}
