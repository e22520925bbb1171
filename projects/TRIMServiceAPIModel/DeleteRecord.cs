using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Delete a Record.
    /// </summary>
    [MainActionRoute("Delete")]
    [Api(Description = "Delete a Record.")]
    [DataContract]
    public class DeleteRecord : IMainObjectActionRequest, IReturnVoid
    {
        /// <summary>
        /// Holds the object resolved from Id by the service before the delete runs. It is not a
        /// DataMember, so it is never serialized and stays null until setMainObject is called.
        /// </summary>
        private object _mainObect;

        /// <summary>
        /// Hide the TRIM Type from verbose Swagger output
        /// </summary>
        [DataMember(Name = "TrimType")]
        public BaseObjectTypes TrimType { get; set; }

        /// <summary>
        /// Create a new DeleteRecord 
        /// </summary>
        public DeleteRecord()
        {
            // Defaults the type to Record. TrimType is still a DataMember, so a client that sends
            // it can override this default.
            TrimType = BaseObjectTypes.Record;
        }


        /// <summary>
        /// Set the main object retrieve from the request 
        /// </summary>
        /// <param name="record"></param>
        public void setMainObject(object record)
        {
            // Called by the service after it looks up Id; the request keeps whatever object it is
            // given, including null.
            _mainObect = record;
        }



        /// <summary>
        /// Get the main object retrieve from the request 
        /// </summary>
        /// <returns></returns>
        public object getMainObject()
        {
            // Returns null if setMainObject has not been called yet.
            return _mainObect;
        }

        /// <summary>
        /// Uri or name of the Record.
        /// </summary>
        [ApiMember(Name = "Id", DataType = "string", IsRequired = true, Verb = "POST", Description = "Uri or name of the Record.")]
        [DataMember(Name = "Id")]
        public string Id { get; set; }

        /// <summary>
        /// Location to make the contents belong to.
        /// </summary>
        [ApiMember(Name = "DeleteRecordNewHomeForContents", DataType = "integer", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "DeleteRecordNewHomeForContents")]
        public LocationRef NewHomeForContents { get; set; }

        /// <summary>
        /// Delete the contents or not?
        /// </summary>
        [ApiMember(Name = "DeleteRecordDeleteContents", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "DeleteRecordDeleteContents")]
        public bool DeleteContents { get; set; }


    }
}
