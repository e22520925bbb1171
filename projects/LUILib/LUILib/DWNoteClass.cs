using System.Runtime.CompilerServices;

namespace LUILib
{
    /// <summary>
    /// The members of DWNote that 062's half of DWNoteClass lacks.
    /// </summary>
    public partial class DWNoteClass
    {
        public virtual extern string Title { [MethodImpl(MethodImplOptions.InternalCall)] set; }

        public virtual extern string Text { [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
