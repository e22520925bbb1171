/*
 * Adds to DWViewClass the view's definition, name, level limit, count and level indexer as extern
 * members the runtime implements.
 */
using System.Runtime.CompilerServices;

namespace LUILib
{
    /// <summary>
    /// The members of DWView and IDASDataset that 062's half of DWViewClass lacks.
    /// </summary>
    public partial class DWViewClass
    {
        public virtual extern DASRecordDef Definition { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern int MaxLevels { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Two indexers take the same Index. A reference typed as DWView reaches this one and gets
        /// a DWLevel. A reference typed as IDASDataset reaches the explicit one below and gets a
        /// DASRecord.
        /// </summary>
        public virtual extern DWLevel this[int Index] { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern DASRecord IDASDataset.this[int Index] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
