using System.Runtime.CompilerServices;

namespace LUILib
{
    /// <summary>
    /// The members of IDASDataset that 062's half of DWFavouritesClass lacks.
    /// </summary>
    public partial class DWFavouritesClass
    {
        extern int IDASDataset.Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern DASRecord IDASDataset.this[int Index] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
