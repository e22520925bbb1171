using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Delete a record that is currently in the recycle bin
    /// </summary>
    [MainActionRoute]
    [Api(Description = "Delete a record that is currently in the recycle bin")]
    [DataContract]
    public class DeleteFromRecycleBin : BaseMainObjectMethod, IReturnVoid
    {
        /// <summary>
        /// Enum that helps you specify the type of 
        /// object that your Request applies to. 
        /// This might be a main object or a config item.
        /// </summary>
        public DeleteFromRecycleBin()
        {
            // Fixed to Record. The record named in the route is expected to be in the recycle bin
            // already.
            TrimType = BaseObjectTypes.Record;
        }


  }

}
