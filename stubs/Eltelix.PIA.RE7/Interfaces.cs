// Stands in for the RE7 API's interfaces (BBREAPI7 / BBInterfaces type libraries): the members the connector calls.
using System.Collections;

namespace BBREAPI7
{
    public interface IBBSessionContext
    {
        int CurrentUserID { get; }
    }

    public interface IBBDisposable
    {
        void CloseDown();
    }

    public interface IBBDataObject
    {
        dynamic this[object field] { get; set; }
        void Validate();
    }

    public interface IBBMetaField
    {
        int Count { get; }
        bool[] ReadOnly { get; }
        string this[int field] { get; }
    }

    public interface IBBUICollection
    {
        int Count { get; }
        object this[int index] { get; }
    }

    public interface IBBAttribute : IBBDataObject { }
    public interface IBBNotepad : IBBDataObject { }
    public interface IBBRecordSolicitor : IBBDataObject { }

    public interface IBBAttributesAPI : IEnumerable
    {
        IBBAttribute Add();
        void Remove(object item);
    }

    public interface IBBNotepadsAPI : IEnumerable
    {
        IBBNotepad Add();
        void Remove(object item);
    }

    public interface IBBAction2
    {
        IBBNotepadsAPI Notepads { get; }
    }
}
