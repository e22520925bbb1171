/*
 * Defines ServiceStack request DTOs, one per operation on an activity, thesaurus keyword, field
 * definition or record, each deriving from BaseMainObjectMethod and tagged with MainActionRoute.
 * Every class except the two position-change requests has a constructor that presets the inherited
 * TrimType to the kind of object the operation applies to, so a caller only fills in the
 * operation's own arguments. Each argument is opted into serialization with DataMember under a
 * wire name made by prefixing the class name to the property name. So two classes that both
 * declare ContinueOnError still read and write different keys. ApiMember and ApiAllowableValues
 * only describe the arguments in the service metadata; no class here checks or acts on the values
 * it carries.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

// For all Services
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;


namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Moves the target within the favorites ordering. It has no constructor, so TrimType keeps
    /// whatever value the base class gives it.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "When search for favorites they wil be returned in this order unless another sort is used.")]
	[DataContract]
    public class ChangePositionWithinFavorites : BaseMainObjectMethod
    {
        /// <summary>
        /// Read and written under the key ChangePositionWithinFavoritespositionChange, not
        /// positionChange. ApiAllowableValues lists the names of LabelPositionChange in the
        /// metadata. Because an enum cannot be null, an omitted value arrives as the enum's zero
        /// value.
        /// </summary>
        [ApiMember(Name="ChangePositionWithinFavoritespositionChange", Description="", DataType="string", Verb="POST", IsRequired=false)]
        [ApiAllowableValues("ChangePositionWithinFavoritespositionChange", typeof (LabelPositionChange))]
        [DataMember(Name="ChangePositionWithinFavoritespositionChange")]
        public LabelPositionChange positionChange {get; set;}
    }

    /// <summary>
    /// Same kind of position change, scoped to one user label. It also leaves TrimType to the base
    /// class.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "When search by UserLabel they wil be returned in this order unless another sort is used.")]
	[DataContract]
    public class ChangePositionWithinUserLabel : BaseMainObjectMethod
    {
        /// <summary>
        /// The label whose ordering changes. The metadata calls it an integer while the property is
        /// a UserLabelRef, and an omitted value deserializes as null.
        /// </summary>
        [ApiMember(Name="ChangePositionWithinUserLabellabel", Description="", DataType="integer", Verb="POST", IsRequired=false)]
        [DataMember(Name="ChangePositionWithinUserLabellabel")]
        public UserLabelRef label {get; set;}

        /// <summary>
        /// Shares its property name with the favorites request, but its prefixed key
        /// ChangePositionWithinUserLabelpositionChange keeps the two apart on the wire.
        /// </summary>
        [ApiMember(Name="ChangePositionWithinUserLabelpositionChange", Description="", DataType="string", Verb="POST", IsRequired=false)]
        [ApiAllowableValues("ChangePositionWithinUserLabelpositionChange", typeof (LabelPositionChange))]
        [DataMember(Name="ChangePositionWithinUserLabelpositionChange")]
        public LabelPositionChange positionChange {get; set;}
    }

    /// <summary>
    /// Declares no arguments of its own; apart from the TrimType preset, all it carries comes from
    /// the base class.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Completes this activity. You must have preset any completion result, and attached records to any document placeholders as appropriate.")]
	[DataContract]
    public class CompleteActivity : BaseMainObjectMethod
    {
        /// <summary>
        /// Sets TrimType to Activity, the same preset used by every activity request in this file.
        /// </summary>
        public CompleteActivity()
        {
            TrimType = BaseObjectTypes.Activity;
        }
    }

    [MainActionRoute]
	[Api(Description = "Reverts this activity back to an uncompleted state - also used for rejecting an authorization.")]
	[DataContract]
    public class UncompleteActivity : BaseMainObjectMethod
    {
        /// <summary>
        /// Activity preset as in CompleteActivity. This request adds a single reason string.
        /// </summary>
        public UncompleteActivity()
        {
            TrimType = BaseObjectTypes.Activity;
        }

        /// <summary>
        /// IsRequired=true only marks the argument as required in the metadata. Nothing in this
        /// class enforces it, so a missing reason arrives as null.
        /// </summary>
        [ApiMember(Name="UncompleteActivityReason", Description="", DataType="string", Verb="POST", IsRequired=true)]
        [DataMember(Name="UncompleteActivityReason")]
        public string Reason {get; set;}
    }

    /// <summary>
    /// The only request here aimed at a field definition. Its two arguments name one location type
    /// and say whether that type is included.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Sets which type of location is valid for this user field (if it is a field of type 'Object (Location)'")]
	[DataContract]
    public class SetValidLocationType : BaseMainObjectMethod
    {
        public SetValidLocationType()
        {
            // FieldDefinition appears nowhere else in this file as a TrimType.
            TrimType = BaseObjectTypes.FieldDefinition;
        }

        /// <summary>
        /// An omitted locType arrives as the zero value of LocationType, not null. Clients that
        /// mean a specific type must send it explicitly.
        /// </summary>
        [ApiMember(Name="SetValidLocationTypelocType", Description="", DataType="string", Verb="POST", IsRequired=false)]
        [DataMember(Name="SetValidLocationTypelocType")]
        [ApiAllowableValues("SetValidLocationTypelocType", typeof (LocationType))]
        public LocationType locType {get; set;}

        /// <summary>
        /// An omitted flag arrives as false, which cannot be told apart from an explicit false.
        /// </summary>
        [ApiMember(Name="SetValidLocationTypeincludeThisType", Description="", DataType="boolean", Verb="POST", IsRequired=false)]
        [DataMember(Name="SetValidLocationTypeincludeThisType")]
        public bool includeThisType {get; set;}
    }

    /// <summary>
    /// Unlike ReassignActivity, this request carries no assignee field.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Acquires this activity by assigning it to the currently logged in user.")]
	[DataContract]
    public class AcquireActivity : BaseMainObjectMethod
    {
        public AcquireActivity()
        {
            TrimType = BaseObjectTypes.Activity;
        }
    }

    /// <summary>
    /// Pairs with AcquireActivity and likewise takes no arguments.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Resets the assignee of this activity back to its original assignee.")]
	[DataContract]
    public class RelinquishActivity : BaseMainObjectMethod
    {
        public RelinquishActivity()
        {
            TrimType = BaseObjectTypes.Activity;
        }
    }

    /// <summary>
    /// Argument-free like StartActivity; only the operation type distinguishes the two.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Reverts an activity back from a suspended state.")]
	[DataContract]
    public class ResumeActivity : BaseMainObjectMethod
    {
        public ResumeActivity()
        {
            TrimType = BaseObjectTypes.Activity;
        }
    }

    /// <summary>
    /// Declares no properties; the body is just the Activity preset.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Indicates that work has commenced on this activity.")]
	[DataContract]
    public class StartActivity : BaseMainObjectMethod
    {
        public StartActivity()
        {
            TrimType = BaseObjectTypes.Activity;
        }
    }

    /// <summary>
    /// No arguments. Any authorization detail has to come from the target activity itself.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Authorizes the completion of this activity")]
	[DataContract]
    public class AuthorizeActivity : BaseMainObjectMethod
    {
        public AuthorizeActivity()
        {
            TrimType = BaseObjectTypes.Activity;
        }
    }

    /// <summary>
    /// The target of the rollback is given as a plain int id, unlike the Ref-typed properties that
    /// other requests use for related objects.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Reverts workflow processing back to a preceding activity, resetting completed state to incomplete for all activities involved")]
	[DataContract]
    public class RollbackActivity : BaseMainObjectMethod
    {
        public RollbackActivity()
        {
            TrimType = BaseObjectTypes.Activity;
        }

        /// <summary>
        /// Defaults to 0 when omitted. This class does not check that the id names a preceding
        /// activity.
        /// </summary>
        [ApiMember(Name="RollbackActivityactivityIdToRollbackTo", Description="", DataType="integer", Verb="POST", IsRequired=true)]
        [DataMember(Name="RollbackActivityactivityIdToRollbackTo")]
        public int activityIdToRollbackTo {get; set;}

        /// <summary>
        /// Null when omitted, like the other reason strings in this file.
        /// </summary>
        [ApiMember(Name="RollbackActivityreasonForRollback", Description="", DataType="string", Verb="POST", IsRequired=true)]
        [DataMember(Name="RollbackActivityreasonForRollback")]
        public string reasonForRollback {get; set;}
    }

    /// <summary>
    /// Takes a reason and a length, both marked required in the metadata.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Suspends work on this activity for the nominated duration - usually required when waiting for outside input.")]
	[DataContract]
    public class SuspendActivity : BaseMainObjectMethod
    {
        public SuspendActivity()
        {
            TrimType = BaseObjectTypes.Activity;
        }

        [ApiMember(Name="SuspendActivityreasonForSuspension", Description="", DataType="string", Verb="POST", IsRequired=true)]
        [DataMember(Name="SuspendActivityreasonForSuspension")]
        public string reasonForSuspension {get; set;}

        /// <summary>
        /// Declared long while the metadata calls it integer. The class fixes no unit for it, and
        /// an omitted value arrives as 0.
        /// </summary>
        [ApiMember(Name="SuspendActivitydurationOfSuspension", Description="", DataType="integer", Verb="POST", IsRequired=true)]
        [DataMember(Name="SuspendActivitydurationOfSuspension")]
        public long durationOfSuspension {get; set;}
    }

    /// <summary>
    /// The only argument is the rejection reason. It is kept separate from UncompleteActivity's
    /// Reason by its own prefixed key.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Rejects the authorization of this activity.")]
	[DataContract]
    public class RejectActivity : BaseMainObjectMethod
    {
        public RejectActivity()
        {
            TrimType = BaseObjectTypes.Activity;
        }

        /// <summary>
        /// Serialized as RejectActivityreasonForRejection.
        /// </summary>
        [ApiMember(Name="RejectActivityreasonForRejection", Description="", DataType="string", Verb="POST", IsRequired=true)]
        [DataMember(Name="RejectActivityreasonForRejection")]
        public string reasonForRejection {get; set;}
    }

    /// <summary>
    /// Its single argument is the new assignee for the activity.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Rejects the authorization of this activity.")]
	[DataContract]
    public class ReassignActivity : BaseMainObjectMethod
    {
        public ReassignActivity()
        {
            TrimType = BaseObjectTypes.Activity;
        }

        /// <summary>
        /// A LocationRef the metadata describes as an integer. It is null when omitted.
        /// </summary>
        [ApiMember(Name="ReassignActivitynewAssignee", Description="", DataType="integer", Verb="POST", IsRequired=true)]
        [DataMember(Name="ReassignActivitynewAssignee")]
        public LocationRef newAssignee {get; set;}
    }
    /// <summary>
    /// Keyword requests target a thesaurus term and name a second term as the related one.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Add a related Thesaurus term.")]
	[DataContract]
    public class AddKeywordRelationship : BaseMainObjectMethod
    {
        public AddKeywordRelationship()
        {
            // Keyword is the preset shared by both relationship requests.
            TrimType = BaseObjectTypes.Keyword;
        }

        [ApiMember(Name="AddKeywordRelationshiprelatedKeyword", Description="", DataType="integer", Verb="POST", IsRequired=true)]
        [DataMember(Name="AddKeywordRelationshiprelatedKeyword")]
        public KeywordRef relatedKeyword {get; set;}

        /// <summary>
        /// Which relationship to add, drawn from the KeywordRelationship names listed by
        /// ApiAllowableValues. It is sent as a string per the metadata.
        /// </summary>
        [ApiMember(Name="AddKeywordRelationshiprelationshipType", Description="", DataType="string", Verb="POST", IsRequired=true)]
        [ApiAllowableValues("AddKeywordRelationshiprelationshipType", typeof (KeywordRelationship))]
        [DataMember(Name="AddKeywordRelationshiprelationshipType")]
        public KeywordRelationship relationshipType {get; set;}
    }

    /// <summary>
    /// Removal takes only the related term, with no relationship type, unlike
    /// AddKeywordRelationship.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Remove a related Thesaurus term.")]
	[DataContract]
    public class RemoveKeywordRelationship : BaseMainObjectMethod
    {
        public RemoveKeywordRelationship()
        {
            TrimType = BaseObjectTypes.Keyword;
        }

        /// <summary>
        /// Same property name as in AddKeywordRelationship, but serialized under
        /// RemoveKeywordRelationshiprelatedKeyword.
        /// </summary>
        [ApiMember(Name="RemoveKeywordRelationshiprelatedKeyword", Description="", DataType="integer", Verb="POST", IsRequired=true)]
        [DataMember(Name="RemoveKeywordRelationshiprelatedKeyword")]
        public KeywordRef relatedKeyword {get; set;}
    }

    /// <summary>
    /// Record request whose only argument is optional free text.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Creates an audit event to record that a Record has been externally shared.")]
	[DataContract]
    public class NotifyExternallyShared : BaseMainObjectMethod
    {
        public NotifyExternallyShared()
        {
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// Null when omitted, since IsRequired is false and the type is a string.
        /// </summary>
        [ApiMember(Name="NotifyExternallySharedShareDetails", Description="", DataType="string", Verb="POST", IsRequired=false)]
        [DataMember(Name="NotifyExternallySharedShareDetails")]
        public string ShareDetails {get; set;}
    }

    /// <summary>
    /// SetAsFinal and SetAsDraft are a pair of record requests with empty Api descriptions. Only
    /// the final variant takes an argument.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "")]
	[DataContract]
    public class SetAsFinal : BaseMainObjectMethod
    {
        public SetAsFinal()
        {
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// An omitted flag arrives as false.
        /// </summary>
        [ApiMember(Name="SetAsFinalRemoveOldRevisions", Description="", DataType="boolean", Verb="POST", IsRequired=false)]
        [DataMember(Name="SetAsFinalRemoveOldRevisions")]
        public bool RemoveOldRevisions {get; set;}
    }

    /// <summary>
    /// No arguments beyond the Record preset.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "")]
	[DataContract]
    public class SetAsDraft : BaseMainObjectMethod
    {
        public SetAsDraft()
        {
            TrimType = BaseObjectTypes.Record;
        }
    }
    /// <summary>
    /// Undispose, Dispose, MakeActive and MakeInactive each carry a ContinueOnError flag. Each is
    /// serialized under its own prefixed key, for example UndisposeContinueOnError versus
    /// DisposeContinueOnError.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Reverts the state of the record (and any of its contents) so that it is no longer disposed. When processing contents, you can specify whether the task should halt if any failures occur.")]
	[DataContract]
    public class Undispose : BaseMainObjectMethod
    {
        public Undispose()
        {
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// Marked optional, so a client that leaves it out sends false.
        /// </summary>
        [ApiMember(Name="UndisposeContinueOnError", Description="", DataType="boolean", Verb="POST", IsRequired=false)]
        [DataMember(Name="UndisposeContinueOnError")]
        public bool ContinueOnError {get; set;}
    }
    [MainActionRoute]
	[Api(Description = "Disposes of this record (and any of its contents) according to specified disposal method. When processing contents, you can specify whether the task should halt if any failures occur.")]
	[DataContract]
    public class Dispose : BaseMainObjectMethod
    {
        public Dispose()
        {
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// The disposal method as a DisposalType name. When omitted, the enum's zero value is used,
        /// not null.
        /// </summary>
        [ApiMember(Name="DisposeMethodOfDisposal", Description="", DataType="string", Verb="POST", IsRequired=false)]
        [DataMember(Name="DisposeMethodOfDisposal")]
        [ApiAllowableValues("DisposeMethodOfDisposal", typeof (DisposalType))]
        public DisposalType MethodOfDisposal {get; set;}

        /// <summary>
        /// Optional, defaulting to false like Undispose's flag.
        /// </summary>
        [ApiMember(Name="DisposeContinueOnError", Description="", DataType="boolean", Verb="POST", IsRequired=false)]
        [DataMember(Name="DisposeContinueOnError")]
        public bool ContinueOnError {get; set;}
    }
    [MainActionRoute]
	[Api(Description = "Reverts the state of the record (and any of its contents) so that it is no longer inactive. When processing contents, you can specify whether the task should halt if any failures occur.")]
	[DataContract]
    public class MakeActive : BaseMainObjectMethod
    {
        public MakeActive()
        {
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// Same optional false default as the other state-change flags.
        /// </summary>
        [ApiMember(Name="MakeActiveContinueOnError", Description="", DataType="boolean", Verb="POST", IsRequired=false)]
        [DataMember(Name="MakeActiveContinueOnError")]
        public bool ContinueOnError {get; set;}
    }
    /// <summary>
    /// Of the four state-change requests, only this one adds a date argument.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Sets the dateInactive for this record and any of its contents. When processing contents, you can specify whether the task should halt if any failures occur.")]
	[DataContract]
    public class MakeInactive : BaseMainObjectMethod
    {
        public MakeInactive()
        {
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// A TrimDateTime object that is null when the client omits it.
        /// </summary>
        [ApiMember(Name="MakeInactiveNewInactiveDate", Description="", DataType="object", Verb="POST", IsRequired=false)]
        [DataMember(Name="MakeInactiveNewInactiveDate")]
        public TrimDateTime NewInactiveDate {get; set;}

        /// <summary>
        /// The only ContinueOnError in this file marked required in the metadata. An omitted value
        /// still arrives as false.
        /// </summary>
        [ApiMember(Name="MakeInactiveContinueOnError", Description="", DataType="boolean", Verb="POST", IsRequired=true)]
        [DataMember(Name="MakeInactiveContinueOnError")]
        public bool ContinueOnError {get; set;}
    }
    /// <summary>
    /// All three arguments are marked required in the metadata: the location, its contact role and
    /// the primary flag.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Adds the nominated location to the record as a contact of the specified contact type.")]
	[DataContract]
    public class AttachContact : BaseMainObjectMethod
    {
        public AttachContact()
        {
            TrimType = BaseObjectTypes.Record;
        }

        [ApiMember(Name="AttachContactContactLocation", Description="", DataType="integer", Verb="POST", IsRequired=true)]
        [DataMember(Name="AttachContactContactLocation")]
        public LocationRef ContactLocation {get; set;}

        /// <summary>
        /// Role of the attached location, drawn from the ContactType names. The zero value is used
        /// when omitted.
        /// </summary>
        [ApiMember(Name="AttachContactAsContactType", Description="", DataType="string", Verb="POST", IsRequired=true)]
        [DataMember(Name="AttachContactAsContactType")]
        [ApiAllowableValues("AttachContactAsContactType", typeof (ContactType))]
        public ContactType AsContactType {get; set;}

        /// <summary>
        /// False when omitted, meaning the contact is not made primary.
        /// </summary>
        [ApiMember(Name="AttachContactSetAsPrimaryContact", Description="", DataType="boolean", Verb="POST", IsRequired=true)]
        [DataMember(Name="AttachContactSetAsPrimaryContact")]
        public bool SetAsPrimaryContact {get; set;}
    }
    /// <summary>
    /// Takes only the term to attach.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Adds the nominated Thesaurus Term (keyword) to the list of attached Thesaurus Terms for this record. This method does not add the thesaurus term to the title of the record. Thesaurus titling is done by setting the 'GeneratedTitle' property of the Record.")]
	[DataContract]
    public class AttachKeyword : BaseMainObjectMethod
    {
        public AttachKeyword()
        {
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// A KeywordRef described as an integer in the metadata, and null when omitted.
        /// </summary>
        [ApiMember(Name="AttachKeywordKeywordToAttach", Description="", DataType="integer", Verb="POST", IsRequired=true)]
        [DataMember(Name="AttachKeywordKeywordToAttach")]
        public KeywordRef KeywordToAttach {get; set;}
    }
    /// <summary>
    /// Imports one history entry with event type, optional date, login, description, optional
    /// location and a security-violation flag.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Creates a new History object (Active Audit Event) for this record of the specified type, importing the given history details.")]
	[DataContract]
    public class ImportHistory : BaseMainObjectMethod
    {
        public ImportHistory()
        {
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// Chosen from the Events names. The enum's zero value is used when omitted.
        /// </summary>
        [ApiMember(Name="ImportHistoryActiveEventType", Description="", DataType="string", Verb="POST", IsRequired=true)]
        [DataMember(Name="ImportHistoryActiveEventType")]
        [ApiAllowableValues("ImportHistoryActiveEventType", typeof (Events))]
        public Events ActiveEventType {get; set;}

        /// <summary>
        /// Optional TrimDateTime, null when omitted.
        /// </summary>
        [ApiMember(Name="ImportHistoryHistoryDate", Description="", DataType="object", Verb="POST", IsRequired=false)]
        [DataMember(Name="ImportHistoryHistoryDate")]
        public TrimDateTime HistoryDate {get; set;}

        [ApiMember(Name="ImportHistoryHistoryLogin", Description="", DataType="string", Verb="POST", IsRequired=true)]
        [DataMember(Name="ImportHistoryHistoryLogin")]
        public string HistoryLogin {get; set;}

        [ApiMember(Name="ImportHistoryHistoryDescription", Description="", DataType="string", Verb="POST", IsRequired=true)]
        [DataMember(Name="ImportHistoryHistoryDescription")]
        public string HistoryDescription {get; set;}

        /// <summary>
        /// The only argument that separates this request's shape from ImportHistoryEx. It is
        /// optional and null when omitted.
        /// </summary>
        [ApiMember(Name="ImportHistoryHistoryLocation", Description="", DataType="integer", Verb="POST", IsRequired=false)]
        [DataMember(Name="ImportHistoryHistoryLocation")]
        public LocationRef HistoryLocation {get; set;}

        /// <summary>
        /// Required in the metadata, but an omitted value still arrives as false.
        /// </summary>
        [ApiMember(Name="ImportHistoryHistoryIsSecurityViolation", Description="", DataType="boolean", Verb="POST", IsRequired=true)]
        [DataMember(Name="ImportHistoryHistoryIsSecurityViolation")]
        public bool HistoryIsSecurityViolation {get; set;}
    }
    /// <summary>
    /// Same arguments as ImportHistory except that HistoryLocation is replaced by HistoryObject.
    /// Every key is prefixed ImportHistoryEx, so none collides with ImportHistory's.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Creates a new History object (Active Audit Event) for this record of the specified type, importing the given history details.")]
	[DataContract]
    public class ImportHistoryEx : BaseMainObjectMethod
    {
        public ImportHistoryEx()
        {
            TrimType = BaseObjectTypes.Record;
        }

        [ApiMember(Name="ImportHistoryExActiveEventType", Description="", DataType="string", Verb="POST", IsRequired=true)]
        [DataMember(Name="ImportHistoryExActiveEventType")]
        [ApiAllowableValues("ImportHistoryExActiveEventType", typeof (Events))]
        public Events ActiveEventType {get; set;}

        [ApiMember(Name="ImportHistoryExHistoryDate", Description="", DataType="object", Verb="POST", IsRequired=false)]
        [DataMember(Name="ImportHistoryExHistoryDate")]
        public TrimDateTime HistoryDate {get; set;}

        [ApiMember(Name="ImportHistoryExHistoryLogin", Description="", DataType="string", Verb="POST", IsRequired=true)]
        [DataMember(Name="ImportHistoryExHistoryLogin")]
        public string HistoryLogin {get; set;}

        [ApiMember(Name="ImportHistoryExHistoryDescription", Description="", DataType="string", Verb="POST", IsRequired=true)]
        [DataMember(Name="ImportHistoryExHistoryDescription")]
        public string HistoryDescription {get; set;}

        /// <summary>
        /// A TrimMainObjectRef, so it can name an object of a type other than a location. It is
        /// null when omitted.
        /// </summary>
        [ApiMember(Name="ImportHistoryExHistoryObject", Description="", DataType="integer", Verb="POST", IsRequired=false)]
        [DataMember(Name="ImportHistoryExHistoryObject")]
        public TrimMainObjectRef HistoryObject {get; set;}

        [ApiMember(Name="ImportHistoryExHistoryIsSecurityViolation", Description="", DataType="boolean", Verb="POST", IsRequired=true)]
        [DataMember(Name="ImportHistoryExHistoryIsSecurityViolation")]
        public bool HistoryIsSecurityViolation {get; set;}
    }
    /// <summary>
    /// The action requests that follow pick one action on the record by a long RecordActionUri
    /// rather than a Ref type.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Reassigns the nominated action to a specified location.")]
	[DataContract]
    public class ReassignAction : BaseMainObjectMethod
    {
        public ReassignAction()
        {
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// A long that defaults to 0 when omitted. Nothing here checks that the action belongs to
        /// the target record.
        /// </summary>
        [ApiMember(Name="ReassignActionRecordActionUri", Description="", DataType="integer", Verb="POST", IsRequired=true)]
        [DataMember(Name="ReassignActionRecordActionUri")]
        public long RecordActionUri {get; set;}

        [ApiMember(Name="ReassignActionNewAssignee", Description="", DataType="integer", Verb="POST", IsRequired=true)]
        [DataMember(Name="ReassignActionNewAssignee")]
        public LocationRef NewAssignee {get; set;}
    }
    /// <summary>
    /// Needs only the action's uri.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Uncompletes the nominated action.")]
	[DataContract]
    public class UncompleteAction : BaseMainObjectMethod
    {
        public UncompleteAction()
        {
            TrimType = BaseObjectTypes.Record;
        }

        [ApiMember(Name="UncompleteActionRecordActionUri", Description="", DataType="integer", Verb="POST", IsRequired=true)]
        [DataMember(Name="UncompleteActionRecordActionUri")]
        public long RecordActionUri {get; set;}
    }
    /// <summary>
    /// Applies to every action on the record, so it takes no action uri.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Reschedules all actions attached to this record.")]
	[DataContract]
    public class RescheduleActions : BaseMainObjectMethod
    {
        public RescheduleActions()
        {
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// Optional base date, null when omitted.
        /// </summary>
        [ApiMember(Name="RescheduleActionsFromBaseDate", Description="", DataType="object", Verb="POST", IsRequired=false)]
        [DataMember(Name="RescheduleActionsFromBaseDate")]
        public TrimDateTime FromBaseDate {get; set;}

        /// <summary>
        /// Required in the metadata. A missing value arrives as false.
        /// </summary>
        [ApiMember(Name="RescheduleActionsUseActualDurations", Description="", DataType="boolean", Verb="POST", IsRequired=true)]
        [DataMember(Name="RescheduleActionsUseActualDurations")]
        public bool UseActualDurations {get; set;}
    }
    /// <summary>
    /// The new duration arrives as three separate ints: days, hours and minutes.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Alter the duration of an existing record action")]
	[DataContract]
    public class SetActionDuration : BaseMainObjectMethod
    {
        public SetActionDuration()
        {
            TrimType = BaseObjectTypes.Record;
        }

        [ApiMember(Name="SetActionDurationRecordActionUri", Description="", DataType="integer", Verb="POST", IsRequired=true)]
        [DataMember(Name="SetActionDurationRecordActionUri")]
        public long RecordActionUri {get; set;}

        /// <summary>
        /// For example, days=1, hours=2 and minutes=30 arrive as three fields. This class does not
        /// combine or normalize them, so hours=30 is carried as given.
        /// </summary>
        [ApiMember(Name="SetActionDurationNewDurationDays", Description="", DataType="integer", Verb="POST", IsRequired=true)]
        [DataMember(Name="SetActionDurationNewDurationDays")]
        public int NewDurationDays {get; set;}

        [ApiMember(Name="SetActionDurationNewDurationHours", Description="", DataType="integer", Verb="POST", IsRequired=true)]
        [DataMember(Name="SetActionDurationNewDurationHours")]
        public int NewDurationHours {get; set;}

        /// <summary>
        /// The property is lower camel case, so its key is SetActionDurationnewDurationMinutes with
        /// a lowercase n. A client must match that casing.
        /// </summary>
        [ApiMember(Name="SetActionDurationnewDurationMinutes", Description="", DataType="integer", Verb="POST", IsRequired=true)]
        [DataMember(Name="SetActionDurationnewDurationMinutes")]
        public int newDurationMinutes {get; set;}

        /// <summary>
        /// False when omitted.
        /// </summary>
        [ApiMember(Name="SetActionDurationAdjustProcedureOnly", Description="", DataType="boolean", Verb="POST", IsRequired=true)]
        [DataMember(Name="SetActionDurationAdjustProcedureOnly")]
        public bool AdjustProcedureOnly {get; set;}
    }
    /// <summary>
    /// Identifies the action to remove by its uri alone.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Removes an existing record action.")]
	[DataContract]
    public class RemoveAction : BaseMainObjectMethod
    {
        public RemoveAction()
        {
            TrimType = BaseObjectTypes.Record;
        }

        [ApiMember(Name="RemoveActionRecordActionUri", Description="", DataType="integer", Verb="POST", IsRequired=true)]
        [DataMember(Name="RemoveActionRecordActionUri")]
        public long RecordActionUri {get; set;}
    }
    /// <summary>
    /// Takes the action uri plus replacement notes.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Sets the notes of an attached action.")]
	[DataContract]
    public class SetActionNotes : BaseMainObjectMethod
    {
        public SetActionNotes()
        {
            TrimType = BaseObjectTypes.Record;
        }

        [ApiMember(Name="SetActionNotesRecordActionUri", Description="", DataType="integer", Verb="POST", IsRequired=true)]
        [DataMember(Name="SetActionNotesRecordActionUri")]
        public long RecordActionUri {get; set;}

        /// <summary>
        /// A string that is null when omitted, even though the metadata marks it required.
        /// </summary>
        [ApiMember(Name="SetActionNotesNewNotes", Description="", DataType="string", Verb="POST", IsRequired=true)]
        [DataMember(Name="SetActionNotesNewNotes")]
        public string NewNotes {get; set;}
    }
    /// <summary>
    /// Takes the action uri plus a cost.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Sets the cost of an attached action.")]
	[DataContract]
    public class SetActionCost : BaseMainObjectMethod
    {
        public SetActionCost()
        {
            TrimType = BaseObjectTypes.Record;
        }

        [ApiMember(Name="SetActionCostRecordActionUri", Description="", DataType="integer", Verb="POST", IsRequired=true)]
        [DataMember(Name="SetActionCostRecordActionUri")]
        public long RecordActionUri {get; set;}

        /// <summary>
        /// A decimal, described as a number in the metadata, that defaults to 0 when omitted.
        /// </summary>
        [ApiMember(Name="SetActionCostnewCost", Description="", DataType="number", Verb="POST", IsRequired=true)]
        [DataMember(Name="SetActionCostnewCost")]
        public decimal newCost {get; set;}
    }
    /// <summary>
    /// Takes no uri and no other arguments; the record preset is all it carries.
    /// </summary>
    [MainActionRoute]
	[Api(Description = "Removes all actions attached to this record.")]
	[DataContract]
    public class RemoveAllActions : BaseMainObjectMethod
    {
        public RemoveAllActions()
        {
            TrimType = BaseObjectTypes.Record;
        }
    }
}
