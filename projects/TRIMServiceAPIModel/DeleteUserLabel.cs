using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Delete a User Label.
    /// </summary>
    [MainActionRoute("Delete")]
    [Api(Description = "Delete a User Label.")]
    [DataContract]
    public class DeleteUserLabel : IMainObjectActionRequest, IReturnVoid
    {
        /// <summary>
        /// Resolved user label set by the service; it is not serialized.
        /// </summary>
        private object _mainObect;


        /// <summary>
        /// Create a new DeleteUserLabel or set it to User Label type
        /// </summary>
        public DeleteUserLabel()
        {
            // Defaults to UserLabel; a client-sent TrimType overrides it.
            TrimType = BaseObjectTypes.UserLabel;
        }

        /// <summary>
        /// Hide the TRIM Type from verbose Swagger output
        /// </summary>

        [DataMember(Name = "TrimType")]
        public BaseObjectTypes TrimType { get; set; }


        /// <summary>
        /// Stores the label the service looked up from Id.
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
        /// Uri or name of the User Label.
        /// </summary>
        [ApiMember(Name = "Id", DataType = "string", IsRequired = true, Verb = "POST", Description = "Uri or name of the User Label.")]
        [DataMember(Name = "Id")]
        public string Id { get; set; }

        /// <summary>
        /// Should we delete the lower levels as well?
        /// </summary>
        [ApiMember(Name = "DeleteUserLabelDeleteLowerLevels", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "DeleteUserLabelDeleteLowerLevels")]
        public bool DeleteLowerLevels { get; set; }


    }
}
