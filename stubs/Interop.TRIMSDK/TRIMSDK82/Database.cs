// Stands in for the Database interface of the Interop.TRIMSDK82 COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK82
{
    public interface Database : Interop.TRIMSDK.Database
    {
        new Classifications MakeClassifications();
        Interop.TRIMSDK.LookupItems MakeLookupItems();
    }
}
