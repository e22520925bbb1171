// Stands in for DotCMIS.Client.Impl.ObjectId (not served): an object id on its own.
namespace DotCMIS.Client.Impl
{
    public class ObjectId : IObjectId
    {
        public ObjectId(string id)
        {
            Id = id;
        }

        public string Id { get; }
    }
}
