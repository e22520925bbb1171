using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Delete a Location.
    /// </summary>
    [MainActionRoute("Delete")]
    [Api(Description = "Delete a Location.")]
    [DataContract]
    public class DeleteLocation : IMainObjectActionRequest, IReturnVoid
    {
        /// <summary>
        /// Resolved location set by the service; it is not serialized.
        /// </summary>
        private object _mainObect;


        /// <summary>
        /// Create a new DeleteLocation or set it to Location type
        /// </summary>
        public DeleteLocation()
        {
            // Defaults to Location. Since TrimType is a DataMember, a sent value replaces this
            // default.
            TrimType = BaseObjectTypes.Location;
        }

        /// <summary>
        /// Hide the TRIM Type from verbose Swagger output
        /// </summary>

        [DataMember(Name = "TrimType")]
        public BaseObjectTypes TrimType { get; set; }


        /// <summary>
        /// Stores the location the service looked up from Id.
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
        /// Uri or name of the Location.
        /// </summary>
        [ApiMember(Name = "Id", DataType = "string", IsRequired = true, Verb = "POST", Description = "Uri or name of the Location.")]
        [DataMember(Name = "Id")]
        public string Id { get; set; }

        /// <summary>
        /// Replace with
        /// </summary>
        [ApiMember(Name = "DeleteLocationReplaceLocationWith", DataType = "integer", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "DeleteLocationReplaceLocationWith")]
        public LocationRef ReplaceLocationWith { get; set; }

        /// <summary>
        /// Remove any requests?
        /// </summary>
        [ApiMember(Name = "DeleteLocationRemoveAnyRequests", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "DeleteLocationRemoveAnyRequests")]
        public bool RemoveAnyRequests { get; set; }

        /// <summary>
        /// Remove any access controls?
        /// </summary>
        [ApiMember(Name = "DeleteLocationRemoveAnyAccessControls", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "DeleteLocationRemoveAnyAccessControls")]
        public bool RemoveAnyAccessControls { get; set; }

        /// <summary>
        /// Keep email addsses?
        /// </summary>
        [ApiMember(Name = "DeleteLocationCopyEmailAddressesToReplacement", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "DeleteLocationCopyEmailAddressesToReplacement")]
        public bool CopyEmailAddressesToReplacement { get; set; }

        /// <summary>
        /// Keep associations?
        /// </summary>
        [ApiMember(Name = "DeleteLocationCopyAssociationsToReplacement", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "DeleteLocationCopyAssociationsToReplacement")]
        public bool CopyAssociationsToReplacement { get; set; }


    }
}
