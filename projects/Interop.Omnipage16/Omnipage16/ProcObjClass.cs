using System.Runtime.CompilerServices;

namespace Omnipage16
{
    /// <summary>
    /// The _DOPProgress events of the coclass, implemented by the COM server like its methods.
    /// </summary>
    public partial class ProcObjClass
    {
        public virtual extern event _DOPProgress_StartEventHandler Start;
        public virtual extern event _DOPProgress_ProgressEventHandler Progress;
        public virtual extern event _DOPProgress_SetPageNumberEventHandler SetPageNumber;
        public virtual extern event _DOPProgress_StopEventHandler Stop;
    }
}
