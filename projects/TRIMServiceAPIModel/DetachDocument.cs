using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Removes any electronic document currently associated with this record.
    /// </summary>
    [MainActionRoute]
    [Api(Description = "Removes any electronic document currently associated with this record.")]
    [DataContract]
    public class DetachDocument : BaseMainObjectMethod
    {
        /// <summary>
        /// Enum that helps you specify the type of 
        /// object that your Request applies to. 
        /// This might be a main object or a config item.
        /// </summary>
        public DetachDocument()
        {
            // Fixed to Record. The request has no other parameters; the record named in the route
            // is the whole input.
            TrimType = BaseObjectTypes.Record;
        }
  }



}
