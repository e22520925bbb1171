using System.Runtime.CompilerServices;

namespace LUILib
{
    /// <summary>
    /// The members of DWPage that 062's half of DWPageClass lacks.
    /// </summary>
    public partial class DWPageClass
    {
        public virtual extern string DefaultExtension { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
