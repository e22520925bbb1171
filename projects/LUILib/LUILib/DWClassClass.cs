using System.Runtime.CompilerServices;

namespace LUILib
{
    /// <summary>
    /// The members of DWClass that 062's half of DWClassClass lacks.
    /// </summary>
    public partial class DWClassClass
    {
        public virtual extern int ClassID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern int TypeID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern string Abbrev { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
