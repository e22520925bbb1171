using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{


    /// <summary>
    /// Delete an object.
    /// </summary>
    [MainActionRoute("Delete")]
    [Api(Description = "Delete an object.")]
    [DataContract]
    public class DeleteMainObject : IMainObjectActionRequest, IReturnVoid
    {
        /// <summary>
        /// Resolved object set by the service. Unlike the typed delete requests, there is no
        /// constructor default, so TrimType stays at the enum default unless the client sends it.
        /// </summary>
        private object _mainObect;


        /// <summary>
        /// Hide the TRIM Type from verbose Swagger output
        /// </summary>

        [DataMember(Name = "TrimType")]
        public BaseObjectTypes TrimType { get; set; }

 
        /// <summary>
        /// Stores the object the service resolved from Id and TrimType.
        /// </summary>
        public void setMainObject(object record)
        {
            _mainObect = record;
        }
  
        /// <summary>
        /// Null until setMainObject has run.
        /// </summary>
        public object getMainObject()
        {
            return _mainObect;
        }

        /// <summary>
        /// Uri or name of the object.
        /// </summary>
        [ApiMember(Name = "Id", DataType = "string", IsRequired = true, Verb = "POST", Description = "Uri or name of the object.")]
        [DataMember(Name = "Id")]
        public string Id { get; set; }



    }
}
