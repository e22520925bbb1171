using System.Runtime.CompilerServices;

namespace LUILib
{
    /// <summary>
    /// The members of DWDocuments and IDASDataset that 062's half of DWDocumentsClass lacks.
    /// </summary>
    public partial class DWDocumentsClass
    {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern DWDocument this[int Index] { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern DASRecord IDASDataset.this[int Index] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
