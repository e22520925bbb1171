using System;
using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DWDocumentClass; its GUID is that of IDWDocument.
    /// It also declares the properties the DAS client (034) reads that IDWDocument lacks.
    /// </summary>
    [ComImport]
    [Guid("98B523B5-AF6B-4116-BA3B-9F6777ECBDCE")]
    [CoClass(typeof(DWDocumentClass))]
    public interface DWDocument : IDWDocument
    {
        int DocID { get; }

        int DocSetID { get; }

        int Version { get; }

        string Precis { get; set; }

        string Author { set; }

        DateTime DateDocument { set; }

        DWPages Pages { get; }

        int PageCount { get; }

        DWNotes Notes { get; }

        DWDocuments ChildDocuments { get; }

        bool IsCheckedOut { get; }

        int CheckedOutUserID { get; }

        bool IsUnregistered { get; set; }
    }
}
