// Stands in for the gnGender enum of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the values 104 uses.
namespace Interop.TRIMSDK
{
    public enum gnGender
    {
        gnUnspecified,
        gnMale,
        gnFemale,
        gnUnknown,
    }
}
