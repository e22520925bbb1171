using System.Runtime.CompilerServices;

namespace LUILib
{
    /// <summary>
    /// The members of DWLevels and IDASDataset that 062's half of DWLevelsClass lacks.
    /// </summary>
    public partial class DWLevelsClass
    {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern DWLevel this[int Index] { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern DASRecord IDASDataset.this[int Index] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
