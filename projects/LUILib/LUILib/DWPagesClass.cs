using System.Runtime.CompilerServices;

namespace LUILib
{
    /// <summary>
    /// The members of DWPages and IDASDataset that 062's half of DWPagesClass lacks.
    /// </summary>
    public partial class DWPagesClass
    {
        public virtual extern DWPage this[int Index] { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern int IDASDataset.Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern DASRecord IDASDataset.this[int Index] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
