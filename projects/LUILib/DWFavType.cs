/*
 * Lists favourite kinds as the integers 1 to 6; zero matches no member.
 */
using System;
using System.Runtime.InteropServices;

namespace LUILib
{
    [Guid("3690ECDA-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum DWFavType
    {
        FavGeneral = 1,
        FavClipboard,
        FavForwardTo,
        FavQueries,
        FavDocuments,
        FavHistroy
    }
}
