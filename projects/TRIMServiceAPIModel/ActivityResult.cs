/*
 * Describes an ActivityResult child object as a ServiceStack request posted to /ActivityResult.
 * Each property reads through setPropertyValue, which takes the current backing field and the
 * matching PropertyIds entry, and the returned value is cached in the field. Setters only assign
 * the field. Name is the only property flagged IsRequired=true, and no property here restricts its
 * API metadata to a verb. Wire names are the type name followed by the property name.
 */
using System.Runtime.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.SDK;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [Route("/ActivityResult", "POST")]
    [Api(Description="Update a ActivityResult object.", BodyParameter=0)]
    [DataContract]
    public class ActivityResult : TrimChildObject
    {
        /// <summary>
        /// One backing field per property. Each field is null until its setter runs or its getter
        /// stores what setPropertyValue returns.
        /// </summary>
        TrimStringProperty _description;
        TrimStringProperty _name;
        TrimStringProperty _positions;
        TrimProperty<int> _rollbackToId;
        TrimProperty<bool> _sendMail;
        TrimProperty<bool> _wasReached;
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ActivityResult;
        }
        /// <summary>Gets\Sets the Description of the result.</summary>
        /// <value>The description.</value>
        [DataMember(Name="ActivityResultDescription")]
        [ApiMember(Name="ActivityResultDescription", DataType="string", IsRequired=false)]
        public TrimStringProperty Description
        {
            get
            {
                // Reassigning _description from setPropertyValue means later reads and
                // serialization work with the value that call returned.
                _description = this.setPropertyValue<TrimStringProperty>(_description, PropertyIds.ActivityResultDescription);
                return _description;
            }
            set
            {
                // A plain assignment: no property id is involved until the getter runs again.
                _description = value;
            }
        }
        /// <summary>Gets\Sets the name action result.</summary>
        /// <value>The name.</value>
        [DataMember(Name="ActivityResultName")]
        [ApiMember(Name="ActivityResultName", DataType="string", IsRequired=true)]
        public TrimStringProperty Name
        {
            get
            {
                // Name is required in the API metadata; every other property of this type is
                // optional.
                _name = this.setPropertyValue<TrimStringProperty>(_name, PropertyIds.ActivityResultName);
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        /// <summary>Gets\Sets the lines in the result description.</summary>
        /// <value>The positions.</value>
        [DataMember(Name="ActivityResultPositions")]
        [ApiMember(Name="ActivityResultPositions", DataType="string", IsRequired=false)]
        public TrimStringProperty Positions
        {
            get
            {
                _positions = this.setPropertyValue<TrimStringProperty>(_positions, PropertyIds.ActivityResultPositions);
                return _positions;
            }
            set
            {
                _positions = value;
            }
        }
        /// <summary>Gets\Sets the rollback list item to rollback to if this result is used.</summary>
        /// <value>The rollback To id.</value>
        [DataMember(Name="ActivityResultRollbackToId")]
        [ApiMember(Name="ActivityResultRollbackToId", DataType="integer", IsRequired=false)]
        public TrimProperty<int> RollbackToId
        {
            get
            {
                // RollbackToId holds an int inside TrimProperty<int>, which the metadata documents
                // as an integer.
                _rollbackToId = this.setPropertyValue<TrimProperty<int>>(_rollbackToId, PropertyIds.ActivityResultRollbackToId);
                return _rollbackToId;
            }
            set
            {
                _rollbackToId = value;
            }
        }
        /// <summary>Gets\Sets the sends mail.</summary>
        /// <value>The send mail.</value>
        [DataMember(Name="ActivityResultSendMail")]
        [ApiMember(Name="ActivityResultSendMail", DataType="boolean", IsRequired=false)]
        public TrimProperty<bool> SendMail
        {
            get
            {
                // SendMail and WasReached are both TrimProperty<bool> and follow the same
                // read-through-setPropertyValue pattern under their own property ids.
                _sendMail = this.setPropertyValue<TrimProperty<bool>>(_sendMail, PropertyIds.ActivityResultSendMail);
                return _sendMail;
            }
            set
            {
                _sendMail = value;
            }
        }
        /// <summary>Gets\Sets the was reached.</summary>
        /// <value>The was reached.</value>
        [DataMember(Name="ActivityResultWasReached")]
        [ApiMember(Name="ActivityResultWasReached", DataType="boolean", IsRequired=false)]
        public TrimProperty<bool> WasReached
        {
            get
            {
                _wasReached = this.setPropertyValue<TrimProperty<bool>>(_wasReached, PropertyIds.ActivityResultWasReached);
                return _wasReached;
            }
            set
            {
                _wasReached = value;
            }
        }
    }
}
