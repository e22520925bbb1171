/*
 * Declares the request contracts for service operations that each act on one main object, mostly
 * records but also classifications, field definitions and record types. Each is a DataContract
 * class whose attributes route it and describe its parameters in ServiceStack API metadata. Every
 * parameter is a POST member whose wire name is the class name followed by the property name, so
 * parameters of different operations in this file never share a name. Constructors fix the
 * TrimType the operation targets. ReopenRecord alone carries behaviour: SetLogMessage stores a
 * message that UpdateResponseProperty later copies onto the returned Record, so those calls must
 * run in that order.
 */
using System;
using System.Runtime.Serialization;
using ServiceStack;
using System.Linq;


using System.Reflection;

#pragma warning disable 1591

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Unlike the other operations here it has no constructor, so it never sets TrimType itself.
    /// Besides its request parameters it holds one piece of server-side state, the log message
    /// handed to the response.
    /// </summary>
    [MainActionRoute]
    [ApiAttribute(Description = "Use the ReopenRecord function to re-open a closed container. Because re-opening a record may require updating many contained records, this function commits the changes automatically.")]
    [DataContract]
    public class ReopenRecord : BaseMainObjectMethod, ICloseOrReopen
    {
        /// <summary>
        /// Carries no DataMember, so under DataContract rules it is neither read from the request
        /// nor written back to the client. It stays null until SetLogMessage runs.
        /// </summary>
        private string _logMessage;
        /// <summary>
        /// As with every bool parameter in this file, a request that omits it deserializes to
        /// false.
        /// </summary>
        [ApiMember(DataType = "boolean", Description = "", Verb = "POST",IsRequired=false, Name="ReopenRecordunfinalizeContents")]
        [DataMember(Name = "ReopenRecordunfinalizeContents")]
        public bool unfinalizeContents { get; set; }


        [ApiMember(DataType = "boolean", Description = "", Verb = "POST",IsRequired=false, Name="ReopenRecordcontinueOnError")]
        [DataMember(Name = "ReopenRecordcontinueOnError")]
        public bool continueOnError { get; set; }


        /// <summary>
        /// When true, the caller expects the log to come back on the Record's LogMessage, which
        /// only happens through SetLogMessage followed by UpdateResponseProperty.
        /// </summary>
        [ApiMember(DataType = "boolean", Description = "true to return a text log of the Records re-opened in the LogMessage property.", Verb = "POST",IsRequired=false, Name="ReopenRecordLogResults")]
        [DataMember(Name = "ReopenRecordLogResults")]
        public bool LogResults { get; set; }


        [ApiMember(DataType = "boolean", Description = "", Verb = "POST",IsRequired=false, Name="ReopenRecordlogErrorsOnly")]
        [DataMember(Name = "ReopenRecordlogErrorsOnly")]
        public bool logErrorsOnly { get; set; }


        /// <summary>
        /// Copies the stored message onto the response object only when that object is a Record.
        /// Any other type, or a null tmo, is left unchanged because the type test is false for
        /// null. If SetLogMessage was never called, LogMessage is overwritten with null rather than
        /// kept.
        /// </summary>
        public override void UpdateResponseProperty(TrimMainObject tmo)
        {
            // The type test succeeding guarantees the following as-cast yields a non-null Record,
            // so no separate null check is needed.
            if(tmo is Record)
            {
                (tmo as Record).LogMessage = _logMessage;
            }
        }

        /// <summary>
        /// Each call replaces the previous message, so the last call before UpdateResponseProperty
        /// wins. Calling it afterwards has no effect on a response already updated.
        /// </summary>
        public void SetLogMessage(string logMessage)
        {
            _logMessage = logMessage;
        }



    }

    /// <summary>
    /// Inserts an action definition into a record's action list. InsertBeginningOrBefore picks the
    /// side, and ChildActionRelativeToUri picks the anchor.
    /// </summary>
    [MainActionRoute]
    [ApiAttribute(Description = "Add the pre-defined action or procedure into this action list. You can add it before the first item in this list or after the last item in the list. If you specify a Uri for ChildActionRelativeTo then the action will be inserted before or after this Child Action.")]
    [DataContract]
    public class AddRecordAction : BaseMainObjectMethod
    {
        public AddRecordAction()
        {
            // Fixes the object type this operation targets. The same pattern repeats in every
            // constructor below, each with its own type.
            this.TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// Documented to clients as an integer even though the C# type is a reference object. Every
        /// Ref-typed parameter in this file is described the same way.
        /// </summary>
        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=false, Name="AddRecordActionActionOrProcedureDefinition")]
        [DataMember(Name = "AddRecordActionActionOrProcedureDefinition")]
        public ActionDefRef ActionOrProcedureDefinition { get; set; }


        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=false, Name="AddRecordActionDefaultAssignee")]
        [DataMember(Name = "AddRecordActionDefaultAssignee")]
        public LocationRef DefaultAssignee { get; set; }


        [ApiMember(DataType = "boolean", Description = "", Verb = "POST",IsRequired=false, Name="AddRecordActionOverrideExistingAssignee")]
        [DataMember(Name = "AddRecordActionOverrideExistingAssignee")]
        public bool OverrideExistingAssignee { get; set; }


        /// <summary>
        /// Works together with ChildActionRelativeToUri. With no child Uri it chooses between the
        /// start and the end of the list. With a child Uri it chooses before or after that child.
        /// </summary>
        [ApiMember(DataType = "boolean", Description = "", Verb = "POST",IsRequired=false, Name="AddRecordActionInsertBeginningOrBefore")]
        [DataMember(Name = "AddRecordActionInsertBeginningOrBefore")]
        public bool InsertBeginningOrBefore { get; set; }


        /// <summary>
        /// A long that defaults to 0 when omitted, so an absent value and an explicit 0 cannot be
        /// told apart here.
        /// </summary>
        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=false, Name="AddRecordActionChildActionRelativeToUri")]
        [DataMember(Name = "AddRecordActionChildActionRelativeToUri")]
        public long ChildActionRelativeToUri { get; set; }




    }

    /// <summary>
    /// Points a record's document at content already held in an electronic store. The content is
    /// described by store, ID, size, extension and modification date rather than by uploading it.
    /// </summary>
    [MainActionRoute]
    [ApiAttribute(Description = "Sets the Document to correspond to a document that has already been stored a TRIM document store. Note that this does not allow multiple references to a single stored item - TRIM does not support single instancing in this way.")]
    [DataContract]
    public class SetAsAlreadyStoredItem : BaseMainObjectMethod
    {
        public SetAsAlreadyStoredItem()
        {
            this.TrimType = BaseObjectTypes.Record;
        }

        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=false, Name="SetAsAlreadyStoredItemAlreadyInStore")]
        [DataMember(Name = "SetAsAlreadyStoredItemAlreadyInStore")]
        public ElectronicStoreRef AlreadyInStore { get; set; }


        [ApiMember(DataType = "string", Description = "", Verb = "POST",IsRequired=false, Name="SetAsAlreadyStoredItemAlreadyInStoreID")]
        [DataMember(Name = "SetAsAlreadyStoredItemAlreadyInStoreID")]
        public string AlreadyInStoreID { get; set; }


        /// <summary>
        /// Held as a long, so sizes beyond the 32-bit range still fit. It is 0 when omitted.
        /// </summary>
        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=false, Name="SetAsAlreadyStoredItemAlreadyInStoreBytes")]
        [DataMember(Name = "SetAsAlreadyStoredItemAlreadyInStoreBytes")]
        public long AlreadyInStoreBytes { get; set; }


        [ApiMember(DataType = "string", Description = "", Verb = "POST",IsRequired=false, Name="SetAsAlreadyStoredItemAlreadyInStoreExtension")]
        [DataMember(Name = "SetAsAlreadyStoredItemAlreadyInStoreExtension")]
        public string AlreadyInStoreExtension { get; set; }


        /// <summary>
        /// TrimDateTime parameters are documented with DataType "object" rather than "string",
        /// unlike the enum parameters.
        /// </summary>
        [ApiMember(DataType = "object", Description = "", Verb = "POST",IsRequired=false, Name="SetAsAlreadyStoredItemAlreadyInStoreDateModified")]
        [DataMember(Name = "SetAsAlreadyStoredItemAlreadyInStoreDateModified")]
        public TrimDateTime AlreadyInStoreDateModified { get; set; }




    }

    /// <summary>
    /// Targets a Record, and RevisionUri names which revision is promoted. When omitted it is 0.
    /// </summary>
    [MainActionRoute]
    [ApiAttribute(Description = "Extracts this revision and promotes to be the latest revision of the record.")]
    [DataContract]
    public class PromoteRevision : BaseMainObjectMethod
    {
        public PromoteRevision()
        {
            this.TrimType = BaseObjectTypes.Record;
        }

        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=false, Name="PromoteRevisionRevisionUri")]
        [DataMember(Name = "PromoteRevisionRevisionUri")]
        public long RevisionUri { get; set; }




    }

    /// <summary>
    /// Moves a classification under a new parent, optionally renumbering the records associated
    /// with it.
    /// </summary>
    [MainActionRoute]
    [ApiAttribute(Description = " This will move the classification to a new position within the classification hierarchy")]
    [DataContract]
    public class MoveClassification : BaseMainObjectMethod
    {
        public MoveClassification()
        {
            this.TrimType = BaseObjectTypes.Classification;
        }

        /// <summary>
        /// Marked required in the API metadata. It is the only required parameter of this
        /// operation.
        /// </summary>
        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=true, Name="MoveClassificationnewParent")]
        [DataMember(Name = "MoveClassificationnewParent")]
        public ClassificationRef newParent { get; set; }


        /// <summary>
        /// Omitted means false, so by default the move is requested without updating associated
        /// record numbers.
        /// </summary>
        [ApiMember(DataType = "boolean", Description = "", Verb = "POST",IsRequired=false, Name="MoveClassificationupdateAssociatedRecordNumbers")]
        [DataMember(Name = "MoveClassificationupdateAssociatedRecordNumbers")]
        public bool updateAssociatedRecordNumbers { get; set; }




    }

    /// <summary>
    /// The Complete enum chooses which actions are completed, and RecordActionUri, CompletionDate
    /// and CompletePrevious refine that choice.
    /// </summary>
    [MainActionRoute]
    [ApiAttribute(Description = "Complete one or all actions due on a particular Record.")]
    [DataContract]
    public class CompleteActions : BaseMainObjectMethod
    {
        public CompleteActions()
        {
            this.TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// Lists the names of the ActionToComplete enum as the allowed values. The DataType
        /// "string" documents that the enum travels by name, not by number.
        /// </summary>
        [ApiAllowableValuesAttribute("CompleteActionsComplete", typeof(ActionToComplete))]
        [ApiMember(DataType = "string", Description = "", Verb = "POST",IsRequired=true, Name="CompleteActionsComplete")]
        [DataMember(Name = "CompleteActionsComplete")]
        public ActionToComplete Complete { get; set; }


        /// <summary>
        /// A long that is 0 when omitted. It only identifies one record action, and whether it is
        /// needed depends on the Complete option chosen.
        /// </summary>
        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=false, Name="CompleteActionsRecordActionUri")]
        [DataMember(Name = "CompleteActionsRecordActionUri")]
        public long RecordActionUri { get; set; }


        [ApiMember(DataType = "object", Description = "", Verb = "POST",IsRequired=false, Name="CompleteActionsCompletionDate")]
        [DataMember(Name = "CompleteActionsCompletionDate")]
        public TrimDateTime CompletionDate { get; set; }


        /// <summary>
        /// Omitted means false.
        /// </summary>
        [ApiMember(DataType = "boolean", Description = "", Verb = "POST",IsRequired=false, Name="CompleteActionsCompletePrevious")]
        [DataMember(Name = "CompleteActionsCompletePrevious")]
        public bool CompletePrevious { get; set; }




    }

    /// <summary>
    /// Both ActionToAttach and NewAssignee are marked required in the metadata. The enums and the
    /// remaining values only adjust how the action is placed and scheduled.
    /// </summary>
    [MainActionRoute]
    [ApiAttribute(Description = "Attach an action to a particular Record.")]
    [DataContract]
    public class AttachAction : BaseMainObjectMethod
    {
        public AttachAction()
        {
            this.TrimType = BaseObjectTypes.Record;
        }

        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=true, Name="AttachActionActionToAttach")]
        [DataMember(Name = "AttachActionActionToAttach")]
        public ActionDefRef ActionToAttach { get; set; }


        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=true, Name="AttachActionNewAssignee")]
        [DataMember(Name = "AttachActionNewAssignee")]
        public LocationRef NewAssignee { get; set; }


        /// <summary>
        /// As with every ApiAllowableValuesAttribute here, the attribute's first argument repeats
        /// the prefixed wire name so the allowed values attach to the right parameter.
        /// </summary>
        [ApiAllowableValuesAttribute("AttachActionAssigneeOption", typeof(ActionAssignmentOption))]
        [ApiMember(DataType = "string", Description = "", Verb = "POST",IsRequired=false, Name="AttachActionAssigneeOption")]
        [DataMember(Name = "AttachActionAssigneeOption")]
        public ActionAssignmentOption AssigneeOption { get; set; }


        /// <summary>
        /// An enum defaults to its zero value when omitted, so a request without InsertPos still
        /// carries a position.
        /// </summary>
        [ApiAllowableValuesAttribute("AttachActionInsertPos", typeof(ActionInsertPosition))]
        [ApiMember(DataType = "string", Description = "", Verb = "POST",IsRequired=false, Name="AttachActionInsertPos")]
        [DataMember(Name = "AttachActionInsertPos")]
        public ActionInsertPosition InsertPos { get; set; }


        /// <summary>
        /// Identifies an existing record action. It is 0 when omitted.
        /// </summary>
        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=false, Name="AttachActionRecordActionUri")]
        [DataMember(Name = "AttachActionRecordActionUri")]
        public long RecordActionUri { get; set; }


        [ApiMember(DataType = "object", Description = "", Verb = "POST",IsRequired=false, Name="AttachActionScheduleStartDate")]
        [DataMember(Name = "AttachActionScheduleStartDate")]
        public TrimDateTime ScheduleStartDate { get; set; }




    }

    /// <summary>
    /// Takes only free-text inputs, and both are optional.
    /// </summary>
    [MainActionRoute]
    [ApiAttribute(Description = "Set the status of the Record to checked out.")]
    [DataContract]
    public class Checkout : BaseMainObjectMethod
    {
        public Checkout()
        {
            this.TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// Shares its C# name with UndoCheckout.Comments, but the prefix keeps the wire names apart
        /// as CheckoutComments and UndoCheckoutComments.
        /// </summary>
        [ApiMember(DataType = "string", Description = "", Verb = "POST",IsRequired=false, Name="CheckoutComments")]
        [DataMember(Name = "CheckoutComments")]
        public string Comments { get; set; }


        [ApiMember(DataType = "string", Description = "", Verb = "POST",IsRequired=false, Name="CheckoutSaveCheckoutPathAs")]
        [DataMember(Name = "CheckoutSaveCheckoutPathAs")]
        public string SaveCheckoutPathAs { get; set; }




    }

    /// <summary>
    /// Its only parameter is an optional comment.
    /// </summary>
    [MainActionRoute]
    [ApiAttribute(Description = "Undo a previous checkout of the electronic document for this Record, disregarding any changes made since it was checked out.")]
    [DataContract]
    public class UndoCheckout : BaseMainObjectMethod
    {
        public UndoCheckout()
        {
            this.TrimType = BaseObjectTypes.Record;
        }

        [ApiMember(DataType = "string", Description = "", Verb = "POST",IsRequired=false, Name="UndoCheckoutComments")]
        [DataMember(Name = "UndoCheckoutComments")]
        public string Comments { get; set; }




    }

    /// <summary>
    /// AssigneeType is the one required parameter. NewAssignee and the two dates are optional.
    /// </summary>
    [MainActionRoute]
    [ApiAttribute(Description = "Set the Assignee to a particular Location, back to Home or register as Missing.")]
    [DataContract]
    public class SetAssignee : BaseMainObjectMethod
    {
        public SetAssignee()
        {
            this.TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// The property has the same name as its enum type. Inside typeof the name resolves to the
        /// type, so the allowed values come from the AssigneeType enum.
        /// </summary>
        [ApiAllowableValuesAttribute("SetAssigneeAssigneeType", typeof(AssigneeType))]
        [ApiMember(DataType = "string", Description = "", Verb = "POST",IsRequired=true, Name="SetAssigneeAssigneeType")]
        [DataMember(Name = "SetAssigneeAssigneeType")]
        public AssigneeType AssigneeType { get; set; }


        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=false, Name="SetAssigneeNewAssignee")]
        [DataMember(Name = "SetAssigneeNewAssignee")]
        public LocationRef NewAssignee { get; set; }


        [ApiMember(DataType = "object", Description = "", Verb = "POST",IsRequired=false, Name="SetAssigneeDueForReturnByDate")]
        [DataMember(Name = "SetAssigneeDueForReturnByDate")]
        public TrimDateTime DueForReturnByDate { get; set; }


        /// <summary>
        /// Distinct from DueForReturnByDate, this records when the change actually occurred. Both
        /// are optional.
        /// </summary>
        [ApiMember(DataType = "object", Description = "", Verb = "POST",IsRequired=false, Name="SetAssigneeActualTimeChangeOccurred")]
        [DataMember(Name = "SetAssigneeActualTimeChangeOccurred")]
        public TrimDateTime ActualTimeChangeOccurred { get; set; }




    }

    /// <summary>
    /// Every parameter is optional. The enums fall back to their zero value, and Frequency falls
    /// back to 0 when omitted.
    /// </summary>
    [MainActionRoute]
    [ApiAttribute(Description = "Create a request for a record.")]
    [DataContract]
    public class RequestRecord : BaseMainObjectMethod
    {
        public RequestRecord()
        {
            this.TrimType = BaseObjectTypes.Record;
        }

        [ApiAllowableValuesAttribute("RequestRecordRequestType", typeof(RequestTypes))]
        [ApiMember(DataType = "string", Description = "", Verb = "POST",IsRequired=false, Name="RequestRecordRequestType")]
        [DataMember(Name = "RequestRecordRequestType")]
        public RequestTypes RequestType { get; set; }


        [ApiAllowableValuesAttribute("RequestRecordPriority", typeof(RequestPriority))]
        [ApiMember(DataType = "string", Description = "", Verb = "POST",IsRequired=false, Name="RequestRecordPriority")]
        [DataMember(Name = "RequestRecordPriority")]
        public RequestPriority Priority { get; set; }


        [ApiMember(DataType = "integer", Description = "Requestor, if null will be the current user", Verb = "POST",IsRequired=false, Name="RequestRecordRequestor")]
        [DataMember(Name = "RequestRecordRequestor")]
        public LocationRef Requestor { get; set; }


        /// <summary>
        /// A plain int count that is read together with FrequencyType, the DateInterval unit it
        /// counts in.
        /// </summary>
        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=false, Name="RequestRecordFrequency")]
        [DataMember(Name = "RequestRecordFrequency")]
        public int Frequency { get; set; }


        [ApiAllowableValuesAttribute("RequestRecordFrequencyType", typeof(DateInterval))]
        [ApiMember(DataType = "string", Description = "", Verb = "POST",IsRequired=false, Name="RequestRecordFrequencyType")]
        [DataMember(Name = "RequestRecordFrequencyType")]
        public DateInterval FrequencyType { get; set; }


        [ApiMember(DataType = "object", Description = "", Verb = "POST",IsRequired=false, Name="RequestRecordEndDate")]
        [DataMember(Name = "RequestRecordEndDate")]
        public TrimDateTime EndDate { get; set; }


        [ApiMember(DataType = "integer", Description = "Only required for permanent pick-up requests", Verb = "POST",IsRequired=false, Name="RequestRecordServiceLocation")]
        [DataMember(Name = "RequestRecordServiceLocation")]
        public LocationRef ServiceLocation { get; set; }


        [ApiMember(DataType = "object", Description = "", Verb = "POST",IsRequired=false, Name="RequestRecordDateRequired")]
        [DataMember(Name = "RequestRecordDateRequired")]
        public TrimDateTime DateRequired { get; set; }


        [ApiMember(DataType = "string", Description = "", Verb = "POST",IsRequired=false, Name="RequestRecordNotes")]
        [DataMember(Name = "RequestRecordNotes")]
        public string Notes { get; set; }




    }

    /// <summary>
    /// Builds on UserLabelBase. It adds the labels to apply and overrides FavoriteType to give it
    /// this operation's prefixed name.
    /// </summary>
    [MainActionRoute]
    [ApiAttribute(Description = "Allows for the setting of a user label.")]
    [DataContract]
    public class SetUserLabel : UserLabelBase
    {

        /// <summary>
        /// An array of label references, documented as integer. When omitted it deserializes as
        /// null rather than as an empty array.
        /// </summary>
        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=false, Name="SetUserLabelUserLabelToApply")]
        [DataMember(Name = "SetUserLabelUserLabelToApply")]
        public UserLabelRef[] UserLabelToApply { get; set; }


        /// <summary>
        /// Nullable, so a client can leave it out and send no favourite type at all instead of
        /// defaulting to the enum's zero value.
        /// </summary>
        [ApiAllowableValuesAttribute("SetUserLabelFavoriteType", typeof(FavoriteType))]
        [ApiMember(DataType = "string", Description = "", Verb = "POST",IsRequired=false, Name="SetUserLabelFavoriteType")]
        [DataMember(Name = "SetUserLabelFavoriteType")]
        public override System.Nullable<FavoriteType> FavoriteType { get; set; }



    }

    /// <summary>
    /// Mirrors SetUserLabel with a detach list. It keeps its own prefixed names for the same base
    /// properties.
    /// </summary>
    [MainActionRoute]
    [ApiAttribute(Description = "Allows for the removal of an object from a user label.")]
    [DataContract]
    public class RemoveUserLabel : UserLabelBase
    {

        /// <summary>
        /// An array that is null when omitted, like UserLabelToApply.
        /// </summary>
        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=false, Name="RemoveUserLabelUserLabelToDetach")]
        [DataMember(Name = "RemoveUserLabelUserLabelToDetach")]
        public UserLabelRef[] UserLabelToDetach { get; set; }


        [ApiAllowableValuesAttribute("RemoveUserLabelFavoriteType", typeof(FavoriteType))]
        [ApiMember(DataType = "string", Description = "", Verb = "POST",IsRequired=false, Name="RemoveUserLabelFavoriteType")]
        [DataMember(Name = "RemoveUserLabelFavoriteType")]
        public override System.Nullable<FavoriteType> FavoriteType { get; set; }



    }

    /// <summary>
    /// Overrides the three BaseIsUsedFor properties to give them this operation's prefixed wire
    /// names, and targets FieldDefinition.
    /// </summary>
    [MainActionRoute]
    [ApiAttribute(Description = "Set the object that a Field Definition is used for.")]
    [DataContract]
    public class SetIsUsedFor : BaseIsUsedFor
    {
        public SetIsUsedFor()
        {
            this.TrimType = BaseObjectTypes.FieldDefinition;
        }


        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=false, Name="SetIsUsedForIsUsedForObject")]
        [DataMember(Name = "SetIsUsedForIsUsedForObject")]
        public override TrimMainObjectRef IsUsedForObject { get; set; }


        /// <summary>
        /// The allowed values are the names of BaseObjectTypes, the same enum used for TrimType.
        /// </summary>
        [ApiAllowableValuesAttribute("SetIsUsedForIsUsedForObjectType", typeof(BaseObjectTypes))]
        [ApiMember(DataType = "string", Description = "", Verb = "POST",IsRequired=false, Name="SetIsUsedForIsUsedForObjectType")]
        [DataMember(Name = "SetIsUsedForIsUsedForObjectType")]
        public override BaseObjectTypes IsUsedForObjectType { get; set; }


        [ApiAllowableValuesAttribute("SetIsUsedForIsUsedForLocationType", typeof(LocationType))]
        [ApiMember(DataType = "string", Description = "", Verb = "POST",IsRequired=false, Name="SetIsUsedForIsUsedForLocationType")]
        [DataMember(Name = "SetIsUsedForIsUsedForLocationType")]
        public override LocationType IsUsedForLocationType { get; set; }



    }

    /// <summary>
    /// Same shape as SetIsUsedFor with Remove-prefixed wire names. The two stay separate so their
    /// parameters are documented independently.
    /// </summary>
    [MainActionRoute]
    [ApiAttribute(Description = "Remove the object that a Field Definition is used for.")]
    [DataContract]
    public class RemoveIsUsedFor : BaseIsUsedFor
    {
        public RemoveIsUsedFor()
        {
            this.TrimType = BaseObjectTypes.FieldDefinition;
        }


        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=false, Name="RemoveIsUsedForIsUsedForObject")]
        [DataMember(Name = "RemoveIsUsedForIsUsedForObject")]
        public override TrimMainObjectRef IsUsedForObject { get; set; }


        [ApiAllowableValuesAttribute("RemoveIsUsedForIsUsedForObjectType", typeof(BaseObjectTypes))]
        [ApiMember(DataType = "string", Description = "", Verb = "POST",IsRequired=false, Name="RemoveIsUsedForIsUsedForObjectType")]
        [DataMember(Name = "RemoveIsUsedForIsUsedForObjectType")]
        public override BaseObjectTypes IsUsedForObjectType { get; set; }


        [ApiAllowableValuesAttribute("RemoveIsUsedForIsUsedForLocationType", typeof(LocationType))]
        [ApiMember(DataType = "string", Description = "", Verb = "POST",IsRequired=false, Name="RemoveIsUsedForIsUsedForLocationType")]
        [DataMember(Name = "RemoveIsUsedForIsUsedForLocationType")]
        public override LocationType IsUsedForLocationType { get; set; }



    }

    /// <summary>
    /// Targets RecordType and exposes only UserField, overridden from BaseUsesField to carry the
    /// SetUsesField prefix.
    /// </summary>
    [MainActionRoute]
    [ApiAttribute(Description = "Set a Field Definition to be used by a Record Type.")]
    [DataContract]
    public class SetUsesField : BaseUsesField
    {
        public SetUsesField()
        {
            this.TrimType = BaseObjectTypes.RecordType;
        }


        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=false, Name="SetUsesFieldUserField")]
        [DataMember(Name = "SetUsesFieldUserField")]
        public override FieldDefinitionRef UserField { get; set; }



    }

    /// <summary>
    /// Same as SetUsesField but with Remove-prefixed wire names for the same base property.
    /// </summary>
    [MainActionRoute]
    [ApiAttribute(Description = "Remove a Field Definition to be used by a Record Type.")]
    [DataContract]
    public class RemoveUsesField : BaseUsesField
    {
        public RemoveUsesField()
        {
            this.TrimType = BaseObjectTypes.RecordType;
        }


        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=false, Name="RemoveUsesFieldUserField")]
        [DataMember(Name = "RemoveUsesFieldUserField")]
        public override FieldDefinitionRef UserField { get; set; }



    }

    /// <summary>
    /// Toggles one audit event type, and isEnabled gives the direction.
    /// </summary>
    [MainActionRoute]
    [ApiAttribute(Description = "Turns on or off the logging of the nominated event within the active audit event log")]
    [DataContract]
    public class EnableOneActiveAuditEvent : BaseMainObjectMethod
    {
        public EnableOneActiveAuditEvent()
        {
            this.TrimType = BaseObjectTypes.RecordType;
        }

        [ApiAllowableValuesAttribute("EnableOneActiveAuditEventactiveAuditEventType", typeof(Events))]
        [ApiMember(DataType = "string", Description = "", Verb = "POST",IsRequired=false, Name="EnableOneActiveAuditEventactiveAuditEventType")]
        [DataMember(Name = "EnableOneActiveAuditEventactiveAuditEventType")]
        public Events activeAuditEventType { get; set; }


        /// <summary>
        /// Omitted means false, so a request that leaves it out asks for the event to be turned
        /// off.
        /// </summary>
        [ApiMember(DataType = "boolean", Description = "", Verb = "POST",IsRequired=false, Name="EnableOneActiveAuditEventisEnabled")]
        [DataMember(Name = "EnableOneActiveAuditEventisEnabled")]
        public bool isEnabled { get; set; }




    }

    /// <summary>
    /// Declares no parameters of its own, so its request carries only what BaseMainObjectMethod
    /// defines.
    /// </summary>
    [MainActionRoute]
    [ApiAttribute(Description = "Turns on the the logging of all events within the active audit event log")]
    [DataContract]
    public class EnableAllActiveAuditEvents : BaseMainObjectMethod
    {
        public EnableAllActiveAuditEvents()
        {
            this.TrimType = BaseObjectTypes.RecordType;
        }

    }

    /// <summary>
    /// Sets a home location and optionally a home space. NewHomeAlsoSetAssignee asks for the
    /// assignee to follow.
    /// </summary>
    [MainActionRoute]
    [ApiAttribute(Description = "Set the home Location for this Record.")]
    [DataContract]
    public class SetHomeLocation : BaseMainObjectMethod
    {
        public SetHomeLocation()
        {
            this.TrimType = BaseObjectTypes.Record;
        }

        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=false, Name="SetHomeLocationNewHomeLocation")]
        [DataMember(Name = "SetHomeLocationNewHomeLocation")]
        public LocationRef NewHomeLocation { get; set; }


        /// <summary>
        /// Omitted means false, so by default only the home location is changed.
        /// </summary>
        [ApiMember(DataType = "boolean", Description = "", Verb = "POST",IsRequired=false, Name="SetHomeLocationNewHomeAlsoSetAssignee")]
        [DataMember(Name = "SetHomeLocationNewHomeAlsoSetAssignee")]
        public bool NewHomeAlsoSetAssignee { get; set; }


        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=false, Name="SetHomeLocationNewHomeSpace")]
        [DataMember(Name = "SetHomeLocationNewHomeSpace")]
        public SpaceRef NewHomeSpace { get; set; }




    }

    /// <summary>
    /// NewContainer names the target container record. Its API description states the
    /// container-level rule that applies to it.
    /// </summary>
    [MainActionRoute]
    [ApiAttribute(Description = "Puts this record inside the nominated container. The container record must be of a record type with a higher container level than this record. If the SetCurrentLocationToHome parameter is true, enclose the record in the container.")]
    [DataContract]
    public class SetContainer : BaseMainObjectMethod
    {
        public SetContainer()
        {
            this.TrimType = BaseObjectTypes.Record;
        }

        [ApiMember(DataType = "integer", Description = "", Verb = "POST",IsRequired=false, Name="SetContainerNewContainer")]
        [DataMember(Name = "SetContainerNewContainer")]
        public RecordRef NewContainer { get; set; }


        /// <summary>
        /// Omitted means false.
        /// </summary>
        [ApiMember(DataType = "boolean", Description = "", Verb = "POST",IsRequired=false, Name="SetContainerSetCurrentLocationToHome")]
        [DataMember(Name = "SetContainerSetCurrentLocationToHome")]
        public bool SetCurrentLocationToHome { get; set; }




    }

}
