using System.Runtime.CompilerServices;

namespace LUILib
{
    /// <summary>
    /// The members of DWClasses and IDASDataset that 062's half of DWClassesClass lacks.
    /// </summary>
    public partial class DWClassesClass
    {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern DWClass this[int Index] { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern DASRecord IDASDataset.this[int Index] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
