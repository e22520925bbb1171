/*
 * Adds to DWDocumentClass the document members whose bodies the runtime supplies through
 * InternalCall, not C#: identifiers, version, text fields, the page, note and child collections,
 * and checkout state. Each is virtual and extern, so there is no managed body to edit.
 */
using System;
using System.Runtime.CompilerServices;

namespace LUILib
{
    /// <summary>
    /// The members of DWDocument that 062's half of DWDocumentClass lacks.
    /// </summary>
    public partial class DWDocumentClass
    {
        public virtual extern int DocID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern int DocSetID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern int Version { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern string Precis { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Author has only a setter, so callers can write it through this class but not read it
        /// back.
        /// </summary>
        public virtual extern string Author { [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// DateDocument is write-only here, like Author.
        /// </summary>
        public virtual extern DateTime DateDocument { [MethodImpl(MethodImplOptions.InternalCall)] set; }

        public virtual extern DWPages Pages { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// PageCount is its own extern getter, apart from the Pages collection.
        /// </summary>
        public virtual extern int PageCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern DWNotes Notes { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern DWDocuments ChildDocuments { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern bool IsCheckedOut { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// This is a separate runtime call from IsCheckedOut.
        /// </summary>
        public virtual extern int CheckedOutUserID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Unlike most members here, IsUnregistered can be both read and written.
        /// </summary>
        public virtual extern bool IsUnregistered { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
