using System.Runtime.CompilerServices;

namespace LUILib
{
    /// <summary>
    /// The members of DASConnection that 062's half of DASConnectionClass lacks.
    /// </summary>
    public partial class DASConnectionClass
    {
        public virtual extern bool Asynchronous { [MethodImpl(MethodImplOptions.InternalCall)] set; }

        public virtual extern string Body { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
