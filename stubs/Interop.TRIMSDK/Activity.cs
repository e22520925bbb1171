// Stands in for the Activity interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface Activity
    {
        string Name { get; }
        Location AssignedTo { get; set; }
        wasActivityStates State { get; }
        void Save();
    }
}
