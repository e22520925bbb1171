using System.Runtime.CompilerServices;

namespace LUILib
{
    /// <summary>
    /// The members of DASField that 062's half of DASFieldClass lacks.
    /// </summary>
    public partial class DASFieldClass
    {
        public virtual extern DASFieldType Type { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern DASFieldDef Definition { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern object Value { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
