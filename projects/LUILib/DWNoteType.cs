using System;
using System.Runtime.InteropServices;

namespace LUILib
{
    //
    // Summary:
    //     The DWNoteType enumerator is used to represent Note Types when defining Notes.
    //     Values that can be of DWNoteType are as follows:
    //
    //     NoteUndefined
    //     NoteGeneral
    //     NotePrivate
    //     NoteGroup
    //     NotePublic
    //     NoteEmail
    [Guid("3690ECE6-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum DWNoteType
    {
        //
        // Summary:
        //     Undefined
        [TypeLibVar(64)]
        NoteUndefined = 0,
        //
        // Summary:
        //     A General Note
        NoteGeneral = 1,
        //
        // Summary:
        //     A Private Note
        NotePrivate = 2,
        //
        // Summary:
        //     A Group Note
        NoteGroup = 3,
        //
        // Summary:
        //     A Public Note
        NotePublic = 4,
        //
        // Summary:
        //     An EMail
        NoteEmail = 5
    }
}
