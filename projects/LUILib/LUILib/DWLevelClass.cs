using System.Runtime.CompilerServices;

namespace LUILib
{
    /// <summary>
    /// The members of DWLevel that 062's half of DWLevelClass lacks.
    /// </summary>
    public partial class DWLevelClass
    {
        public virtual extern int SubLevelCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern DASRecord Fields { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern DWView View { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern int LevelID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
