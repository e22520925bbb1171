using System.Runtime.CompilerServices;

namespace LUILib
{
    /// <summary>
    /// The members of DASSession that 062's half of DASSessionClass lacks.
    /// </summary>
    public partial class DASSessionClass
    {
        public virtual extern int UserID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern string User { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern DASServer Server { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
