using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using ServiceStack;
namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// Request DTO for POST /Record. The response type is RecordsResponse. It carries the record's
	/// properties and any number of action properties that run when the record is saved.
	/// </summary>
	[Route("/Record", "POST")]
	[Api("Update a Record object.", BodyParameter = 0)]
	[DataContract]
	public partial class Record : IXVEVO.GARROLOR.ServiceModel.TrimMainObject, IReturn<RecordsResponse>, ITrimNotes, ITrimAccessControl
	{
		#region Action Response Properties

		/// <summary>
		/// Tells the TrimMainObject base which object type this DTO stands for. Changing it would
		/// make the base treat this as a different kind of object.
		/// </summary>
		protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.Record;}

		// Response properties below
		[DataMember(Name="RunHashCheck")] 
		public BooleanWithReason RunHashCheck
		{
			// Every read goes through setPropertyValue and stores the result back in the field, so
			// a getter can change the backing field. Reading a property is not side-effect free.
			// This key is a plain string, unlike the record fields further down, which use
			// PropertyIds constants.
			get {_runHashCheck = setPropertyValue(_runHashCheck, "RunHashCheck");return _runHashCheck;}
			set { _runHashCheck = value;}
		} 
		[DataMember(Name="Exclusions")] 
		public LocationRef[] Exclusions
		{
			// The string key passed here must match the property name exactly. Renaming the
			// property without updating the string breaks the lookup.
			get {_exclusions = setPropertyValue(_exclusions, "Exclusions");return _exclusions;}
			set { _exclusions = value;}
		} 
		[DataMember(Name="ChildActions")] 
		public RecordChildActions ChildActions
		{
			get {_childActions = setPropertyValue(_childActions, "ChildActions");return _childActions;}
			set { _childActions = value;}
		} 
		[DataMember(Name="CurrentChildAction")] 
		public RecordChildAction CurrentChildAction
		{
			get {_currentChildAction = setPropertyValue(_currentChildAction, "CurrentChildAction");return _currentChildAction;}
			set { _currentChildAction = value;}
		} 
		[DataMember(Name="CanDispose")] 
		public DisposalTypesDictionary CanDispose
		{
			get {_canDispose = setPropertyValue(_canDispose, "CanDispose");return _canDispose;}
			set { _canDispose = value;}
		} 
		[DataMember(Name="HasPDF")] 
		public bool? HasPDF
		{
			// Nullable value types go through setPropertyValueByVal<bool> rather than
			// setPropertyValue. Null means no value was sent or loaded, which is not the same as
			// false.
			get {_hasPDF = setPropertyValueByVal<bool>(_hasPDF, "HasPDF");return _hasPDF;}
			set { _hasPDF = value;}
		} 
		[DataMember(Name="IsImage")] 
		public bool? IsImage
		{
			get {_isImage = setPropertyValueByVal<bool>(_isImage, "IsImage");return _isImage;}
			set { _isImage = value;}
		} 
		[DataMember(Name="IsVideo")] 
		public bool? IsVideo
		{
			get {_isVideo = setPropertyValueByVal<bool>(_isVideo, "IsVideo");return _isVideo;}
			set { _isVideo = value;}
		} 
		[DataMember(Name="IsText")] 
		public bool? IsText
		{
			get {_isText = setPropertyValueByVal<bool>(_isText, "IsText");return _isText;}
			set { _isText = value;}
		} 
		[DataMember(Name="IsMobileOfficeEditable")] 
		public bool? IsMobileOfficeEditable
		{
			get {_isMobileOfficeEditable = setPropertyValueByVal<bool>(_isMobileOfficeEditable, "IsMobileOfficeEditable");return _isMobileOfficeEditable;}
			set { _isMobileOfficeEditable = value;}
		} 
		[DataMember(Name="CanUndispose")] 
		public BooleanWithReason CanUndispose
		{
			get {_canUndispose = setPropertyValue(_canUndispose, "CanUndispose");return _canUndispose;}
			set { _canUndispose = value;}
		} 
		[DataMember(Name="CanMakeActive")] 
		public BooleanWithReason CanMakeActive
		{
			get {_canMakeActive = setPropertyValue(_canMakeActive, "CanMakeActive");return _canMakeActive;}
			set { _canMakeActive = value;}
		} 
		[DataMember(Name="TextPage")] 
		public TextPage TextPage
		{
			get {_textPage = setPropertyValue(_textPage, "TextPage");return _textPage;}
			set { _textPage = value;}
		} 
		/// <summary>
		/// Holds raw long values rather than refs. Null and an empty array both reach the getter
		/// unchanged, apart from whatever setPropertyValue does.
		/// </summary>
		[DataMember(Name="ContentRemovals")] 
		public long[] ContentRemovals
		{
			get {_contentRemovals = setPropertyValue(_contentRemovals, "ContentRemovals");return _contentRemovals;}
			set { _contentRemovals = value;}
		} 
		[DataMember(Name="CanMakeInactive")] 
		public BooleanWithReason CanMakeInactive
		{
			get {_canMakeInactive = setPropertyValue(_canMakeInactive, "CanMakeInactive");return _canMakeInactive;}
			set { _canMakeInactive = value;}
		} 
		[DataMember(Name="CurrentRequest")] 
		public Request CurrentRequest
		{
			get {_currentRequest = setPropertyValue(_currentRequest, "CurrentRequest");return _currentRequest;}
			set { _currentRequest = value;}
		} 
		[DataMember(Name="EnabledActionCommandIds")] 
		public CommandIds[] EnabledActionCommandIds
		{
			get {_enabledActionCommandIds = setPropertyValue(_enabledActionCommandIds, "EnabledActionCommandIds");return _enabledActionCommandIds;}
			set { _enabledActionCommandIds = value;}
		} 
		#endregion

		#region Menu Action Related Properties
		// Properties below support Actions
		/// <summary>
		/// <para> Calling POST /Record/ {SetUserLabel : {} } will perform the method SetUserLabel each time the 
		/// object is saved until SetUserLabel is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {SetUserLabel : $SetUserLabel } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Allows for the setting of a user label.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="SetUserLabel", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Allows for the setting of a user label."
		)]
		[MainActionRoute]
		[DataMember]
		public SetUserLabel SetUserLabel { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {RemoveUserLabel : {} } will perform the method RemoveUserLabel each time the 
		/// object is saved until RemoveUserLabel is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {RemoveUserLabel : $RemoveUserLabel } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Allows for the removal of an object from a user label.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="RemoveUserLabel", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Allows for the removal of an object from a user label."
		)]
		[MainActionRoute]
		[DataMember]
		public RemoveUserLabel RemoveUserLabel { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {ChangePositionWithinFavorites : {} } will perform the method ChangePositionWithinFavorites each time the 
		/// object is saved until ChangePositionWithinFavorites is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {ChangePositionWithinFavorites : $ChangePositionWithinFavorites } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  When search for favorites they wil be returned in this order unless another sort is used.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="ChangePositionWithinFavorites", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="When search for favorites they wil be returned in this order unless another sort is used."
		)]
		[MainActionRoute]
		[DataMember]
		public ChangePositionWithinFavorites ChangePositionWithinFavorites { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {ChangePositionWithinUserLabel : {} } will perform the method ChangePositionWithinUserLabel each time the 
		/// object is saved until ChangePositionWithinUserLabel is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {ChangePositionWithinUserLabel : $ChangePositionWithinUserLabel } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  When search by UserLabel they wil be returned in this order unless another sort is used.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="ChangePositionWithinUserLabel", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="When search by UserLabel they wil be returned in this order unless another sort is used."
		)]
		[MainActionRoute]
		[DataMember]
		public ChangePositionWithinUserLabel ChangePositionWithinUserLabel { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {AddRecordAction : {} } will perform the method AddRecordAction each time the 
		/// object is saved until AddRecordAction is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {AddRecordAction : $AddRecordAction } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Add the pre-defined action or procedure into this action list. You can add it before the first item in this list or after the last item in the list. If you specify a Uri for ChildActionRelativeTo then the action will be inserted before or after this Child Action.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="AddRecordAction", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Add the pre-defined action or procedure into this action list. You can add it before the first item in this list or after the last item in the list. If you specify a Uri for ChildActionRelativeTo then the action will be inserted before or after this Child Action."
		)]
		[MainActionRoute]
		[DataMember]
		public AddRecordAction AddRecordAction { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {SetAsAlreadyStoredItem : {} } will perform the method SetAsAlreadyStoredItem each time the 
		/// object is saved until SetAsAlreadyStoredItem is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {SetAsAlreadyStoredItem : $SetAsAlreadyStoredItem } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Sets the Document to correspond to a document that has already been stored a TRIM document store. Note that this does not allow multiple references to a single stored item - TRIM does not support single instancing in this way.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="SetAsAlreadyStoredItem", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Sets the Document to correspond to a document that has already been stored a TRIM document store. Note that this does not allow multiple references to a single stored item - TRIM does not support single instancing in this way."
		)]
		[MainActionRoute]
		[DataMember]
		public SetAsAlreadyStoredItem SetAsAlreadyStoredItem { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {PromoteRevision : {} } will perform the method PromoteRevision each time the 
		/// object is saved until PromoteRevision is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {PromoteRevision : $PromoteRevision } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Extracts this revision and promotes to be the latest revision of the record.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="PromoteRevision", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Extracts this revision and promotes to be the latest revision of the record."
		)]
		[MainActionRoute]
		[DataMember]
		public PromoteRevision PromoteRevision { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {CompleteActions : {} } will perform the method CompleteActions each time the 
		/// object is saved until CompleteActions is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {CompleteActions : $CompleteActions } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Complete one or all actions due on a particular Record.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="CompleteActions", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Complete one or all actions due on a particular Record."
		)]
		[MainActionRoute]
		[DataMember]
		public CompleteActions CompleteActions { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {AttachAction : {} } will perform the method AttachAction each time the 
		/// object is saved until AttachAction is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {AttachAction : $AttachAction } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Attach an action to a particular Record.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="AttachAction", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Attach an action to a particular Record."
		)]
		[MainActionRoute]
		[DataMember]
		public AttachAction AttachAction { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {Checkout : {} } will perform the method Checkout each time the 
		/// object is saved until Checkout is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {Checkout : $Checkout } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Set the status of the Record to checked out.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="Checkout", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Set the status of the Record to checked out."
		)]
		[MainActionRoute]
		[DataMember]
		public Checkout Checkout { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {UndoCheckout : {} } will perform the method UndoCheckout each time the 
		/// object is saved until UndoCheckout is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {UndoCheckout : $UndoCheckout } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Undo a previous checkout of the electronic document for this Record, disregarding any changes made since it was checked out.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="UndoCheckout", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Undo a previous checkout of the electronic document for this Record, disregarding any changes made since it was checked out."
		)]
		[MainActionRoute]
		[DataMember]
		public UndoCheckout UndoCheckout { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {SetAssignee : {} } will perform the method SetAssignee each time the 
		/// object is saved until SetAssignee is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {SetAssignee : $SetAssignee } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Set the Assignee to a particular Location, back to Home or register as Missing.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="SetAssignee", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Set the Assignee to a particular Location, back to Home or register as Missing."
		)]
		[MainActionRoute]
		[DataMember]
		public SetAssignee SetAssignee { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {RequestRecord : {} } will perform the method RequestRecord each time the 
		/// object is saved until RequestRecord is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {RequestRecord : $RequestRecord } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Create a request for a record.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="RequestRecord", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Create a request for a record."
		)]
		[MainActionRoute]
		[DataMember]
		public RequestRecord RequestRecord { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {SetHomeLocation : {} } will perform the method SetHomeLocation each time the 
		/// object is saved until SetHomeLocation is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {SetHomeLocation : $SetHomeLocation } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Set the home Location for this Record.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="SetHomeLocation", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Set the home Location for this Record."
		)]
		[MainActionRoute]
		[DataMember]
		public SetHomeLocation SetHomeLocation { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {SetContainer : {} } will perform the method SetContainer each time the 
		/// object is saved until SetContainer is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {SetContainer : $SetContainer } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Puts this record inside the nominated container. The container record must be of a record type with a higher container level than this record. If the SetCurrentLocationToHome parameter is true, enclose the record in the container.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="SetContainer", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Puts this record inside the nominated container. The container record must be of a record type with a higher container level than this record. If the SetCurrentLocationToHome parameter is true, enclose the record in the container."
		)]
		[MainActionRoute]
		[DataMember]
		public SetContainer SetContainer { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {RestartDocumentReview : {} } will perform the method RestartDocumentReview each time the 
		/// object is saved until RestartDocumentReview is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {RestartDocumentReview : $RestartDocumentReview } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Restart document review process on this record. 
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="RestartDocumentReview", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Restart document review process on this record. "
		)]
		[MainActionRoute]
		[DataMember]
		public RestartDocumentReview RestartDocumentReview { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {FinalizeDocumentReview : {} } will perform the method FinalizeDocumentReview each time the 
		/// object is saved until FinalizeDocumentReview is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {FinalizeDocumentReview : $FinalizeDocumentReview } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Finalize document review process
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="FinalizeDocumentReview", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Finalize document review process"
		)]
		[MainActionRoute]
		[DataMember]
		public FinalizeDocumentReview FinalizeDocumentReview { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {RemoveFromContainer : {} } will perform the method RemoveFromContainer each time the 
		/// object is saved until RemoveFromContainer is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {RemoveFromContainer : $RemoveFromContainer } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Remove this record from it's current container and set it's home Location.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="RemoveFromContainer", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Remove this record from it's current container and set it's home Location."
		)]
		[MainActionRoute]
		[DataMember]
		public RemoveFromContainer RemoveFromContainer { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {DeleteRecord : {} } will perform the method DeleteRecord each time the 
		/// object is saved until DeleteRecord is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {DeleteRecord : $DeleteRecord } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Delete a Record.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="DeleteRecord", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Delete a Record."
		)]
		[MainActionRoute]
		[DataMember]
		public DeleteRecord DeleteRecord { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {DetachDocument : {} } will perform the method DetachDocument each time the 
		/// object is saved until DetachDocument is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {DetachDocument : $DetachDocument } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Removes any electronic document currently associated with this record.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="DetachDocument", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Removes any electronic document currently associated with this record."
		)]
		[MainActionRoute]
		[DataMember]
		public DetachDocument DetachDocument { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {AddToRecycleBin : {} } will perform the method AddToRecycleBin each time the 
		/// object is saved until AddToRecycleBin is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {AddToRecycleBin : $AddToRecycleBin } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Adds this record to the recycle bin. The record will no longer be available for normal record activities. Allows you to also specify whether to add a notes entry.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="AddToRecycleBin", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Adds this record to the recycle bin. The record will no longer be available for normal record activities. Allows you to also specify whether to add a notes entry."
		)]
		[MainActionRoute]
		[DataMember]
		public AddToRecycleBin AddToRecycleBin { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {SuspendAction : {} } will perform the method SuspendAction each time the 
		/// object is saved until SuspendAction is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {SuspendAction : $SuspendAction } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Suspend the nominated action
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="SuspendAction", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Suspend the nominated action"
		)]
		[MainActionRoute]
		[DataMember]
		public SuspendAction SuspendAction { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {ResumeAction : {} } will perform the method ResumeAction each time the 
		/// object is saved until ResumeAction is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {ResumeAction : $ResumeAction } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Resume the nominated action
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="ResumeAction", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Resume the nominated action"
		)]
		[MainActionRoute]
		[DataMember]
		public ResumeAction ResumeAction { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {TransferRevisions : {} } will perform the method TransferRevisions each time the 
		/// object is saved until TransferRevisions is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {TransferRevisions : $TransferRevisions } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Transfers all old revisions of the electronic document attached to this record from their current storage location to a new electronic store.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="TransferRevisions", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Transfers all old revisions of the electronic document attached to this record from their current storage location to a new electronic store."
		)]
		[MainActionRoute]
		[DataMember]
		public TransferRevisions TransferRevisions { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {RestoreFromRecycleBin : {} } will perform the method RestoreFromRecycleBin each time the 
		/// object is saved until RestoreFromRecycleBin is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {RestoreFromRecycleBin : $RestoreFromRecycleBin } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Restores the record back from the recycle bin. The record will be restored to the state it was in prior to being placed in the recycle bin.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="RestoreFromRecycleBin", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Restores the record back from the recycle bin. The record will be restored to the state it was in prior to being placed in the recycle bin."
		)]
		[MainActionRoute]
		[DataMember]
		public RestoreFromRecycleBin RestoreFromRecycleBin { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {RestoreFromRecycleBinToDisposalFolder : {} } will perform the method RestoreFromRecycleBinToDisposalFolder each time the 
		/// object is saved until RestoreFromRecycleBinToDisposalFolder is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {RestoreFromRecycleBinToDisposalFolder : $RestoreFromRecycleBinToDisposalFolder } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Restores the record back from the recycle bin and places it in the nominated disposal folder.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="RestoreFromRecycleBinToDisposalFolder", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Restores the record back from the recycle bin and places it in the nominated disposal folder."
		)]
		[MainActionRoute]
		[DataMember]
		public RestoreFromRecycleBinToDisposalFolder RestoreFromRecycleBinToDisposalFolder { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {DeleteFromRecycleBin : {} } will perform the method DeleteFromRecycleBin each time the 
		/// object is saved until DeleteFromRecycleBin is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {DeleteFromRecycleBin : $DeleteFromRecycleBin } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Delete a record that is currently in the recycle bin
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="DeleteFromRecycleBin", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Delete a record that is currently in the recycle bin"
		)]
		[MainActionRoute]
		[DataMember]
		public DeleteFromRecycleBin DeleteFromRecycleBin { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {NotifyExternallyShared : {} } will perform the method NotifyExternallyShared each time the 
		/// object is saved until NotifyExternallyShared is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {NotifyExternallyShared : $NotifyExternallyShared } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Creates an audit event to record that a Record has been externally shared.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="NotifyExternallyShared", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Creates an audit event to record that a Record has been externally shared."
		)]
		[MainActionRoute]
		[DataMember]
		public NotifyExternallyShared NotifyExternallyShared { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {SetAsFinal : {} } will perform the method SetAsFinal each time the 
		/// object is saved until SetAsFinal is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {SetAsFinal : $SetAsFinal } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="SetAsFinal", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description=""
		)]
		[MainActionRoute]
		[DataMember]
		public SetAsFinal SetAsFinal { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {SetAsDraft : {} } will perform the method SetAsDraft each time the 
		/// object is saved until SetAsDraft is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {SetAsDraft : $SetAsDraft } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="SetAsDraft", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description=""
		)]
		[MainActionRoute]
		[DataMember]
		public SetAsDraft SetAsDraft { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {Undispose : {} } will perform the method Undispose each time the 
		/// object is saved until Undispose is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {Undispose : $Undispose } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Reverts the state of the record (and any of its contents) so that it is no longer disposed. When processing contents, you can specify whether the task should halt if any failures occur.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="Undispose", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Reverts the state of the record (and any of its contents) so that it is no longer disposed. When processing contents, you can specify whether the task should halt if any failures occur."
		)]
		[MainActionRoute]
		[DataMember]
		public Undispose Undispose { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {Dispose : {} } will perform the method Dispose each time the 
		/// object is saved until Dispose is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {Dispose : $Dispose } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Disposes of this record (and any of its contents) according to specified disposal method. When processing contents, you can specify whether the task should halt if any failures occur.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="Dispose", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Disposes of this record (and any of its contents) according to specified disposal method. When processing contents, you can specify whether the task should halt if any failures occur."
		)]
		[MainActionRoute]
		[DataMember]
		public Dispose Dispose { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {MakeActive : {} } will perform the method MakeActive each time the 
		/// object is saved until MakeActive is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {MakeActive : $MakeActive } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Reverts the state of the record (and any of its contents) so that it is no longer inactive. When processing contents, you can specify whether the task should halt if any failures occur.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="MakeActive", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Reverts the state of the record (and any of its contents) so that it is no longer inactive. When processing contents, you can specify whether the task should halt if any failures occur."
		)]
		[MainActionRoute]
		[DataMember]
		public MakeActive MakeActive { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {MakeInactive : {} } will perform the method MakeInactive each time the 
		/// object is saved until MakeInactive is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {MakeInactive : $MakeInactive } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Sets the dateInactive for this record and any of its contents. When processing contents, you can specify whether the task should halt if any failures occur.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="MakeInactive", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Sets the dateInactive for this record and any of its contents. When processing contents, you can specify whether the task should halt if any failures occur."
		)]
		[MainActionRoute]
		[DataMember]
		public MakeInactive MakeInactive { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {AttachContact : {} } will perform the method AttachContact each time the 
		/// object is saved until AttachContact is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {AttachContact : $AttachContact } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Adds the nominated location to the record as a contact of the specified contact type.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="AttachContact", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Adds the nominated location to the record as a contact of the specified contact type."
		)]
		[MainActionRoute]
		[DataMember]
		public AttachContact AttachContact { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {AttachKeyword : {} } will perform the method AttachKeyword each time the 
		/// object is saved until AttachKeyword is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {AttachKeyword : $AttachKeyword } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Adds the nominated Thesaurus Term (keyword) to the list of attached Thesaurus Terms for this record. This method does not add the thesaurus term to the title of the record. Thesaurus titling is done by setting the 'GeneratedTitle' property of the Record.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="AttachKeyword", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Adds the nominated Thesaurus Term (keyword) to the list of attached Thesaurus Terms for this record. This method does not add the thesaurus term to the title of the record. Thesaurus titling is done by setting the 'GeneratedTitle' property of the Record."
		)]
		[MainActionRoute]
		[DataMember]
		public AttachKeyword AttachKeyword { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {ImportHistory : {} } will perform the method ImportHistory each time the 
		/// object is saved until ImportHistory is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {ImportHistory : $ImportHistory } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Creates a new History object (Active Audit Event) for this record of the specified type, importing the given history details.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="ImportHistory", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Creates a new History object (Active Audit Event) for this record of the specified type, importing the given history details."
		)]
		[MainActionRoute]
		[DataMember]
		public ImportHistory ImportHistory { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {ImportHistoryEx : {} } will perform the method ImportHistoryEx each time the 
		/// object is saved until ImportHistoryEx is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {ImportHistoryEx : $ImportHistoryEx } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Creates a new History object (Active Audit Event) for this record of the specified type, importing the given history details.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="ImportHistoryEx", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Creates a new History object (Active Audit Event) for this record of the specified type, importing the given history details."
		)]
		[MainActionRoute]
		[DataMember]
		public ImportHistoryEx ImportHistoryEx { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {ReassignAction : {} } will perform the method ReassignAction each time the 
		/// object is saved until ReassignAction is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {ReassignAction : $ReassignAction } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Reassigns the nominated action to a specified location.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="ReassignAction", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Reassigns the nominated action to a specified location."
		)]
		[MainActionRoute]
		[DataMember]
		public ReassignAction ReassignAction { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {UncompleteAction : {} } will perform the method UncompleteAction each time the 
		/// object is saved until UncompleteAction is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {UncompleteAction : $UncompleteAction } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Uncompletes the nominated action.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="UncompleteAction", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Uncompletes the nominated action."
		)]
		[MainActionRoute]
		[DataMember]
		public UncompleteAction UncompleteAction { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {RescheduleActions : {} } will perform the method RescheduleActions each time the 
		/// object is saved until RescheduleActions is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {RescheduleActions : $RescheduleActions } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Reschedules all actions attached to this record.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="RescheduleActions", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Reschedules all actions attached to this record."
		)]
		[MainActionRoute]
		[DataMember]
		public RescheduleActions RescheduleActions { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {SetActionDuration : {} } will perform the method SetActionDuration each time the 
		/// object is saved until SetActionDuration is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {SetActionDuration : $SetActionDuration } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Alter the duration of an existing record action
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="SetActionDuration", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Alter the duration of an existing record action"
		)]
		[MainActionRoute]
		[DataMember]
		public SetActionDuration SetActionDuration { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {RemoveAction : {} } will perform the method RemoveAction each time the 
		/// object is saved until RemoveAction is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {RemoveAction : $RemoveAction } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Removes an existing record action.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="RemoveAction", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Removes an existing record action."
		)]
		[MainActionRoute]
		[DataMember]
		public RemoveAction RemoveAction { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {SetActionNotes : {} } will perform the method SetActionNotes each time the 
		/// object is saved until SetActionNotes is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {SetActionNotes : $SetActionNotes } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Sets the notes of an attached action.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="SetActionNotes", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Sets the notes of an attached action."
		)]
		[MainActionRoute]
		[DataMember]
		public SetActionNotes SetActionNotes { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {SetActionCost : {} } will perform the method SetActionCost each time the 
		/// object is saved until SetActionCost is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {SetActionCost : $SetActionCost } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Sets the cost of an attached action.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="SetActionCost", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Sets the cost of an attached action."
		)]
		[MainActionRoute]
		[DataMember]
		public SetActionCost SetActionCost { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {RemoveAllActions : {} } will perform the method RemoveAllActions each time the 
		/// object is saved until RemoveAllActions is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {RemoveAllActions : $RemoveAllActions } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Removes all actions attached to this record.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="RemoveAllActions", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Removes all actions attached to this record."
		)]
		[MainActionRoute]
		[DataMember]
		public RemoveAllActions RemoveAllActions { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {TransferStorage : {} } will perform the method TransferStorage each time the 
		/// object is saved until TransferStorage is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {TransferStorage : $TransferStorage } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Transfers the electronic document attached to this record from its current storage location to a new electronic store.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="TransferStorage", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Transfers the electronic document attached to this record from its current storage location to a new electronic store."
		)]
		[MainActionRoute]
		[DataMember]
		public TransferStorage TransferStorage { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {TransferStorageInPlace : {} } will perform the method TransferStorageInPlace each time the 
		/// object is saved until TransferStorageInPlace is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {TransferStorageInPlace : $TransferStorageInPlace } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Transfers the electronic document attached to this record from its current storage location to a new electronic store at the specified location
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="TransferStorageInPlace", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Transfers the electronic document attached to this record from its current storage location to a new electronic store at the specified location"
		)]
		[MainActionRoute]
		[DataMember]
		public TransferStorageInPlace TransferStorageInPlace { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {RequestRendition : {} } will perform the method RequestRendition each time the 
		/// object is saved until RequestRendition is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {RequestRendition : $RequestRendition } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Allows you to create a request for the automatic rendering engine to make a rendition of this record.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="RequestRendition", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Allows you to create a request for the automatic rendering engine to make a rendition of this record."
		)]
		[MainActionRoute]
		[DataMember]
		public RequestRendition RequestRendition { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {SetCreatorLocation : {} } will perform the method SetCreatorLocation each time the 
		/// object is saved until SetCreatorLocation is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {SetCreatorLocation : $SetCreatorLocation } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Sets the creator location of this Record.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="SetCreatorLocation", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Sets the creator location of this Record."
		)]
		[MainActionRoute]
		[DataMember]
		public SetCreatorLocation SetCreatorLocation { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {ChangeClient : {} } will perform the method ChangeClient each time the 
		/// object is saved until ChangeClient is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {ChangeClient : $ChangeClient } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Change the client associated with this matter record - for use when using the client/matter feature.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="ChangeClient", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Change the client associated with this matter record - for use when using the client/matter feature."
		)]
		[MainActionRoute]
		[DataMember]
		public ChangeClient ChangeClient { get; set; }
		
		/// <summary>
		/// <para> Calling POST /Record/ {ChangeMatter : {} } will perform the method ChangeMatter each time the 
		/// object is saved until ChangeMatter is set back to null using patch</para>
		/// <para>If you want to wait until Submit time to execute this method use $ {ChangeMatter : $ChangeMatter } 
		/// so the method will be defer until the Submit. Combine with multiple methods to defer them all to a single
		/// pass through the server.</para>
		///  Change the matter associated with this record - for use when using the client/matter feature.
		/// 
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(
				 Name="ChangeMatter", DataType="object",  
				IsRequired=false, Verb="POST", 
				Description="Change the matter associated with this record - for use when using the client/matter feature."
		)]
		[MainActionRoute]
		[DataMember]
		public ChangeMatter ChangeMatter { get; set; }
		#endregion
		
		// Response properties below
		[DataMember(Name="ManageInPlaceProfile")] 
		public ManageInPlaceProfile ManageInPlaceProfile
		{
			// Declared after the action region but uses the same read-through pattern as the
			// response properties above.
			get {_manageInPlaceProfile = setPropertyValue(_manageInPlaceProfile, "ManageInPlaceProfile");return _manageInPlaceProfile;}
			set { _manageInPlaceProfile = value;}
		} 
		[DataMember(Name="SuggestedNumber")] 
		public string SuggestedNumber
		{
			get {_suggestedNumber = setPropertyValue(_suggestedNumber, "SuggestedNumber");return _suggestedNumber;}
			set { _suggestedNumber = value;}
		} 
		#region Action Response Properties

		/// <summary>
		/// Unlike the members above, this getter returns the field directly and skips
		/// setPropertyValue. A value is therefore only present when it has been set or
		/// deserialized.
		/// </summary>
		[DataMember(Name="LogMessage")]
		[ApiMember(Name="LogMessage", 
				IsRequired=false, Verb="POST", 
				Description="The log details returned by Close or Reopen")]
		public string LogMessage
		{
			get{return _logMessage;}
			set{_logMessage = value;}
		}
		#endregion

		#region Menu Action Related Properties
		// Properties below support Actions
		[DataMember(Name="makeNewRevision")]
		[ApiMember(Name="makeNewRevision", 
				IsRequired=false, Verb="POST", 
				Description="True to create a new Revision with this Electronic document, false to replace the current Revision.")]
		public bool? makeNewRevision
		{
			// Null leaves the choice to the server. Only an explicit true or false sends a
			// preference.
			get{return _makeNewRevision;}
			set{_makeNewRevision = value;}
		}
		[DataMember(Name="keepBookedOut")]
		[ApiMember(Name="keepBookedOut", 
				IsRequired=false, Verb="POST", 
				Description="True to leave the Record checked out after the electronic document is uploaded.")]
		public bool? keepBookedOut
		{
			// A plain field, so it is never filled in by setPropertyValue.
			get{return _keepBookedOut;}
			set{_keepBookedOut = value;}
		}
		[DataMember(Name="comments")]
		[ApiMember(Name="comments", 
				IsRequired=false, Verb="POST", 
				Description="Comments to go in the Record Notes when the document is uploaded.")]
		public string comments
		{
			// The lowercase wire name "comments" is part of the contract and must stay lowercase.
			get{return _comments;}
			set{_comments = value;}
		}
		[DataMember(Name="CheckinAs")]
		[ApiMember(Name="CheckinAs", 
				IsRequired=false, Verb="POST", 
				Description="Set the Source property of the electronic document.")]
		public string CheckinAs
		{
			get{return _checkinAs;}
			set{_checkinAs = value;}
		}
		[DataMember(Name="CopyDocumentFromRecord")]
		[ApiMember(Name="CopyDocumentFromRecord", 
				IsRequired=false, Verb="POST", 
				Description="Specify a URI for the Record from which to copy the electronic document for this Record.")]
		public long? CopyDocumentFromRecord
		{
			// A record URI held as a long. Null means no copy is requested.
			get{return _copyDocumentFromRecord;}
			set{_copyDocumentFromRecord = value;}
		}
		[DataMember(Name="CreateFromCheckinStyle")]
		[ApiMember(Name="CreateFromCheckinStyle", 
				IsRequired=false, Verb="POST", 
				Description="Specify a URI for the Checkin Style from which to initialise this Record.")]
		public long? CreateFromCheckinStyle
		{
			get{return _createFromCheckinStyle;}
			set{_createFromCheckinStyle = value;}
		}
		 /// <summary>
		 /// An auto-property with no backing field and no setPropertyValue call. Its wire name is
		 /// "RecordNewType", not the C# name.
		 /// </summary>
		 [ApiAllowableValues("RecordNewType", typeof(NewType))]
		[ApiMember(Name="RecordNewType", DataType="string", 
				IsRequired=false, Verb="POST", 
				Description="Leave as Default unless creating a New Part, Version or Copy.")]
		[DataMember(Name="RecordNewType")]
		public NewType? NewType { get; set; }
		[DataMember(Name="DelayAnyContainerCreation")]
		[ApiMember(Name="DelayAnyContainerCreation", 
				IsRequired=false, Verb="POST", 
				Description="Allows you to delay the creation of a container for the new record until your app has set some more metadata properties on the record. In this case you will need to use the AllocateContainerForCheckinStyle property to set the container on the record at some later stage.")]
		public bool? DelayAnyContainerCreation
		{
			// When true, AllocateContainerForCheckinStyle must be supplied later so that the
			// container gets created.
			get{return _delayAnyContainerCreation;}
			set{_delayAnyContainerCreation = value;}
		}
		[DataMember(Name="SetAsOneDriveDocument")]
		[ApiMember(Name="SetAsOneDriveDocument", 
				IsRequired=false, Verb="POST", 
				Description="Set the Input Document to be based on an OneDrive document. A record created from this InputDocument will be presumed to spend most of its lifecycle in OneDrive,relying on Microsoft functionality for such things as Checking out, sharing,etc Once the record has been created, you can access the OneDrive using the ExternalEditorId property, which will be look like DriveId/items/DriveItemId, eg b!EXAMPLE_DRIVE_ID/items/EXAMPLE_DRIVE_ITEM_ID")]
		public OneDriveDocument SetAsOneDriveDocument
		{
			get{return _setAsOneDriveDocument;}
			set{_setAsOneDriveDocument = value;}
		}
		[DataMember(Name="AllocateContainerForCheckinStyle")]
		[ApiMember(Name="AllocateContainerForCheckinStyle", 
				IsRequired=false, Verb="POST", 
				Description="If the Record has been created from a data entry form created using DelayAnyContainerCreation then pass the Checkin Style Uri in this property when creating the Record to create the actual container.")]
		public long? AllocateContainerForCheckinStyle
		{
			// Only meaningful for a record created with DelayAnyContainerCreation, as the
			// ApiMember text states.
			get{return _allocateContainerForCheckinStyle;}
			set{_allocateContainerForCheckinStyle = value;}
		}
		#endregion

		#region Properties

		[DataMember(Name="Html")] 
		public string Html
		{
			// The key is the plain string "Html". From here on the record fields switch to
			// PropertyIds keys.
			get {_html = setPropertyValue(_html, "Html");return _html;}
			set { _html = value;}
		} 
		[DataMember(Name="SecurityProfile")] 
		public TrimSecurityProfile SecurityProfile
		{
			get {_securityProfile = setPropertyValue(_securityProfile, "SecurityProfile");return _securityProfile;}
			set { _securityProfile = value;}
		} 
		[DataMember(Name="RecordSecurityLevel")] 
		public TrimStringProperty RecordSecurityLevel
		{
			get {_recordSecurityLevel = setPropertyValue(_recordSecurityLevel, "RecordSecurityLevel");return _recordSecurityLevel;}
			set { _recordSecurityLevel = value;}
		} 
		[DataMember(Name="RecordSecurityCaveats")] 
		public TrimStringProperty RecordSecurityCaveats
		{
			get {_recordSecurityCaveats = setPropertyValue(_recordSecurityCaveats, "RecordSecurityCaveats");return _recordSecurityCaveats;}
			set { _recordSecurityCaveats = value;}
		} 
		[DataMember(Name="HasValidHtml")] 
		public BooleanWithReason HasValidHtml
		{
			get {_hasValidHtml = setPropertyValue(_hasValidHtml, "HasValidHtml");return _hasValidHtml;}
			set { _hasValidHtml = value;}
		} 
		[DataMember(Name="CopyRecordOptions")] 
		public CopyRecordOptions CopyRecordOptions
		{
			get {_copyRecordOptions = setPropertyValue(_copyRecordOptions, "CopyRecordOptions");return _copyRecordOptions;}
			set { _copyRecordOptions = value;}
		} 
		[DataMember(Name="ChildClientMatterParties")] 
		public List<RecordClientMatterParty> ChildClientMatterParties
		{
			get {_childClientMatterParties = setPropertyValue(_childClientMatterParties, "ChildClientMatterParties");return _childClientMatterParties;}
			set { _childClientMatterParties = value;}
		} 
		[DataMember(Name="ChildClientMatterRoles")] 
		public List<RecordClientMatterRole> ChildClientMatterRoles
		{
			get {_childClientMatterRoles = setPropertyValue(_childClientMatterRoles, "ChildClientMatterRoles");return _childClientMatterRoles;}
			set { _childClientMatterRoles = value;}
		} 
		[DataMember(Name="ChildHolds")] 
		public List<RecordHold> ChildHolds
		{
			get {_childHolds = setPropertyValue(_childHolds, "ChildHolds");return _childHolds;}
			set { _childHolds = value;}
		} 
		[DataMember(Name="ChildJurisdictions")] 
		public List<RecordJurisdiction> ChildJurisdictions
		{
			get {_childJurisdictions = setPropertyValue(_childJurisdictions, "ChildJurisdictions");return _childJurisdictions;}
			set { _childJurisdictions = value;}
		} 
		[DataMember(Name="ChildKeywords")] 
		public List<RecordKeyword> ChildKeywords
		{
			get {_childKeywords = setPropertyValue(_childKeywords, "ChildKeywords");return _childKeywords;}
			set { _childKeywords = value;}
		} 
		[DataMember(Name="ChildLinkedDocuments")] 
		public List<RecordLinkedDocument> ChildLinkedDocuments
		{
			get {_childLinkedDocuments = setPropertyValue(_childLinkedDocuments, "ChildLinkedDocuments");return _childLinkedDocuments;}
			set { _childLinkedDocuments = value;}
		} 
		[DataMember(Name="ChildLocations")] 
		public List<RecordLocation> ChildLocations
		{
			get {_childLocations = setPropertyValue(_childLocations, "ChildLocations");return _childLocations;}
			set { _childLocations = value;}
		} 
		[DataMember(Name="ChildRelationships")] 
		public List<RecordRelationship> ChildRelationships
		{
			get {_childRelationships = setPropertyValue(_childRelationships, "ChildRelationships");return _childRelationships;}
			set { _childRelationships = value;}
		} 
		[DataMember(Name="ChildRenditions")] 
		public List<RecordRendition> ChildRenditions
		{
			get {_childRenditions = setPropertyValue(_childRenditions, "ChildRenditions");return _childRenditions;}
			set { _childRenditions = value;}
		} 
		[DataMember(Name="ChildSapComponents")] 
		public List<RecordSapComponent> ChildSapComponents
		{
			get {_childSapComponents = setPropertyValue(_childSapComponents, "ChildSapComponents");return _childSapComponents;}
			set { _childSapComponents = value;}
		} 
		[DataMember(Name="AccessControlList")] 
		public TrimAccessControlList AccessControlList
		{
			get {_accessControlList = setPropertyValue(_accessControlList, "AccessControlList");return _accessControlList;}
			set { _accessControlList = value;}
		} 
		[DataMember(Name="AllowedAccessControls")] 
		public string[] AllowedAccessControls
		{
			get {_allowedAccessControls = setPropertyValue(_allowedAccessControls, "AllowedAccessControls");return _allowedAccessControls;}
			set { _allowedAccessControls = value;}
		} 
		[DataMember(Name="RecordAccessControl")] 
		public TrimStringProperty AccessControl
		{
			// The wire name "RecordAccessControl" differs from the C# name AccessControl, while
			// the setPropertyValue key uses "AccessControl". Keep the two in step when renaming.
			get {_accessControl = setPropertyValue(_accessControl, "AccessControl");return _accessControl;}
			set { _accessControl = value;}
		} 
		[DataMember(Name="RecordAccessExclusions")]
		[ApiMember(Name="RecordAccessExclusions", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty AccessExclusions
		{
			// This is where the PropertyIds keys begin. Each getter must pass the id whose name
			// matches its DataMember name, or the wrong value will be read back.
			get {_accessExclusions = setPropertyValue(_accessExclusions, PropertyIds.RecordAccessExclusions);return _accessExclusions;}
			set { _accessExclusions = value;}
		} 
		[DataMember(Name="RecordAccessionNumber")]
		[ApiMember(Name="RecordAccessionNumber", DataType="integer",  
				IsRequired=false)]
		public TrimProperty<int> AccessionNumber
		{
			// Marked with no Verb, unlike the GET-only fields, so the API documents it as writable
			// on POST.
			get {_accessionNumber = setPropertyValue(_accessionNumber, PropertyIds.RecordAccessionNumber);return _accessionNumber;}
			set { _accessionNumber = value;}
		} 
		[DataMember(Name="RecordActions")]
		[ApiMember(Name="RecordActions", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty Actions
		{
			get {_actions = setPropertyValue(_actions, PropertyIds.RecordActions);return _actions;}
			set { _actions = value;}
		} 
		[DataMember(Name="RecordAddressee")]
		[ApiMember(Name="RecordAddressee", DataType="object",  
				IsRequired=false)]
		public LocationRef Addressee
		{
			get {_addressee = setPropertyValue(_addressee, PropertyIds.RecordAddressee);return _addressee;}
			set { _addressee = value;}
		} 
		[DataMember(Name="RecordAggregatedDisposal")]
		[ApiMember(Name="RecordAggregatedDisposal", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty AggregatedDisposal
		{
			get {_aggregatedDisposal = setPropertyValue(_aggregatedDisposal, PropertyIds.RecordAggregatedDisposal);return _aggregatedDisposal;}
			set { _aggregatedDisposal = value;}
		} 
		[DataMember(Name="RecordAllContacts")]
		[ApiMember(Name="RecordAllContacts", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty AllContacts
		{
			get {_allContacts = setPropertyValue(_allContacts, PropertyIds.RecordAllContacts);return _allContacts;}
			set { _allContacts = value;}
		} 
		[DataMember(Name="RecordAllHolds")]
		[ApiMember(Name="RecordAllHolds", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty AllHolds
		{
			get {_allHolds = setPropertyValue(_allHolds, PropertyIds.RecordAllHolds);return _allHolds;}
			set { _allHolds = value;}
		} 
		[DataMember(Name="RecordAllMeetings")]
		[ApiMember(Name="RecordAllMeetings", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty AllMeetings
		{
			get {_allMeetings = setPropertyValue(_allMeetings, PropertyIds.RecordAllMeetings);return _allMeetings;}
			set { _allMeetings = value;}
		} 
		[DataMember(Name="RecordAllParts")]
		[ApiMember(Name="RecordAllParts", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty AllParts
		{
			get {_allParts = setPropertyValue(_allParts, PropertyIds.RecordAllParts);return _allParts;}
			set { _allParts = value;}
		} 
		[DataMember(Name="RecordAllRenditions")]
		[ApiMember(Name="RecordAllRenditions", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty AllRenditions
		{
			get {_allRenditions = setPropertyValue(_allRenditions, PropertyIds.RecordAllRenditions);return _allRenditions;}
			set { _allRenditions = value;}
		} 
		[DataMember(Name="RecordAllTodoItems")]
		[ApiMember(Name="RecordAllTodoItems", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty AllTodoItems
		{
			get {_allTodoItems = setPropertyValue(_allTodoItems, PropertyIds.RecordAllTodoItems);return _allTodoItems;}
			set { _allTodoItems = value;}
		} 
		[DataMember(Name="RecordAllVersions")]
		[ApiMember(Name="RecordAllVersions", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty AllVersions
		{
			get {_allVersions = setPropertyValue(_allVersions, PropertyIds.RecordAllVersions);return _allVersions;}
			set { _allVersions = value;}
		} 
		[DataMember(Name="RecordAlternateContentsCount")]
		[ApiMember(Name="RecordAlternateContentsCount", DataType="integer",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<long> AlternateContentsCount
		{
			get {_alternateContentsCount = setPropertyValue(_alternateContentsCount, PropertyIds.RecordAlternateContentsCount);return _alternateContentsCount;}
			set { _alternateContentsCount = value;}
		} 
		[DataMember(Name="RecordAlternativeContainer")]
		[ApiMember(Name="RecordAlternativeContainer", DataType="object",  
				IsRequired=false)]
		public RecordRef AlternativeContainer
		{
			get {_alternativeContainer = setPropertyValue(_alternativeContainer, PropertyIds.RecordAlternativeContainer);return _alternativeContainer;}
			set { _alternativeContainer = value;}
		} 
		[DataMember(Name="RecordAlternativeContainers")]
		[ApiMember(Name="RecordAlternativeContainers", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty AlternativeContainers
		{
			get {_alternativeContainers = setPropertyValue(_alternativeContainers, PropertyIds.RecordAlternativeContainers);return _alternativeContainers;}
			set { _alternativeContainers = value;}
		} 
		[DataMember(Name="RecordAlternativeContents")]
		[ApiMember(Name="RecordAlternativeContents", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty AlternativeContents
		{
			get {_alternativeContents = setPropertyValue(_alternativeContents, PropertyIds.RecordAlternativeContents);return _alternativeContents;}
			set { _alternativeContents = value;}
		} 
		[DataMember(Name="RecordArchivePermDate")]
		[ApiMember(Name="RecordArchivePermDate", DataType="object",  
				IsRequired=false, Verb="GET")]
		public TrimDateTime ArchivePermDate
		{
			get {_archivePermDate = setPropertyValue(_archivePermDate, PropertyIds.RecordArchivePermDate);return _archivePermDate;}
			set { _archivePermDate = value;}
		} 
		[DataMember(Name="RecordArchiveTransferDate")]
		[ApiMember(Name="RecordArchiveTransferDate", DataType="object",  
				IsRequired=false, Verb="GET")]
		public TrimDateTime ArchiveTransferDate
		{
			get {_archiveTransferDate = setPropertyValue(_archiveTransferDate, PropertyIds.RecordArchiveTransferDate);return _archiveTransferDate;}
			set { _archiveTransferDate = value;}
		} 
		[DataMember(Name="RecordAssignee")]
		[ApiMember(Name="RecordAssignee", DataType="object",  
				IsRequired=false)]
		public LocationRef Assignee
		{
			get {_assignee = setPropertyValue(_assignee, PropertyIds.RecordAssignee);return _assignee;}
			set { _assignee = value;}
		} 
		 [ApiAllowableValues("RecordAssigneeStatus", typeof(RecLocSubTypes))]
		[ApiMember(Name="RecordAssigneeStatus", DataType="string",  
				IsRequired=false, Verb="GET")]
		[DataMember(Name="RecordAssigneeStatus")]
		public TrimProperty<RecLocSubTypes> AssigneeStatus
		{
			get {_assigneeStatus = setPropertyValue(_assigneeStatus, PropertyIds.RecordAssigneeStatus);return _assigneeStatus;}
			set { _assigneeStatus = value;}
		} 
		[DataMember(Name="RecordAttachedKeywords")]
		[ApiMember(Name="RecordAttachedKeywords", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty AttachedKeywords
		{
			get {_attachedKeywords = setPropertyValue(_attachedKeywords, PropertyIds.RecordAttachedKeywords);return _attachedKeywords;}
			set { _attachedKeywords = value;}
		} 
		[DataMember(Name="RecordAuthor")]
		[ApiMember(Name="RecordAuthor", DataType="object",  
				IsRequired=false)]
		public LocationRef Author
		{
			get {_author = setPropertyValue(_author, PropertyIds.RecordAuthor);return _author;}
			set { _author = value;}
		} 
		[DataMember(Name="RecordAuthorizationDueDate")]
		[ApiMember(Name="RecordAuthorizationDueDate", DataType="object",  
				IsRequired=false)]
		public TrimDateTime AuthorizationDueDate
		{
			get {_authorizationDueDate = setPropertyValue(_authorizationDueDate, PropertyIds.RecordAuthorizationDueDate);return _authorizationDueDate;}
			set { _authorizationDueDate = value;}
		} 
		 [ApiAllowableValues("RecordAuthorizationMethod", typeof(AuthorizationMethods))]
		[ApiMember(Name="RecordAuthorizationMethod", DataType="string",  
				IsRequired=false)]
		[DataMember(Name="RecordAuthorizationMethod")]
		public TrimProperty<AuthorizationMethods> AuthorizationMethod
		{
			get {_authorizationMethod = setPropertyValue(_authorizationMethod, PropertyIds.RecordAuthorizationMethod);return _authorizationMethod;}
			set { _authorizationMethod = value;}
		} 
		[DataMember(Name="RecordAutoClassificationConfidenceLevel")]
		[ApiMember(Name="RecordAutoClassificationConfidenceLevel", DataType="integer",  
				IsRequired=false)]
		public TrimProperty<int> AutoClassificationConfidenceLevel
		{
			get {_autoClassificationConfidenceLevel = setPropertyValue(_autoClassificationConfidenceLevel, PropertyIds.RecordAutoClassificationConfidenceLevel);return _autoClassificationConfidenceLevel;}
			set { _autoClassificationConfidenceLevel = value;}
		} 
		 [ApiAllowableValues("RecordAutoRenderStatus", typeof(AutoRenditionStatus))]
		[ApiMember(Name="RecordAutoRenderStatus", DataType="string",  
				IsRequired=false, Verb="GET")]
		[DataMember(Name="RecordAutoRenderStatus")]
		public TrimProperty<AutoRenditionStatus> AutoRenderStatus
		{
			get {_autoRenderStatus = setPropertyValue(_autoRenderStatus, PropertyIds.RecordAutoRenderStatus);return _autoRenderStatus;}
			set { _autoRenderStatus = value;}
		} 
		[DataMember(Name="RecordAutoRenderToPDFOnSave")]
		[ApiMember(Name="RecordAutoRenderToPDFOnSave", DataType="boolean",  
				IsRequired=false)]
		public TrimProperty<bool> AutoRenderToPDFOnSave
		{
			get {_autoRenderToPDFOnSave = setPropertyValue(_autoRenderToPDFOnSave, PropertyIds.RecordAutoRenderToPDFOnSave);return _autoRenderToPDFOnSave;}
			set { _autoRenderToPDFOnSave = value;}
		} 
		[DataMember(Name="RecordBarcode")]
		[ApiMember(Name="RecordBarcode", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty Barcode
		{
			get {_barcode = setPropertyValue(_barcode, PropertyIds.RecordBarcode);return _barcode;}
			set { _barcode = value;}
		} 
		[DataMember(Name="RecordBasicMetadataOnly")]
		[ApiMember(Name="RecordBasicMetadataOnly", DataType="boolean",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<bool> BasicMetadataOnly
		{
			get {_basicMetadataOnly = setPropertyValue(_basicMetadataOnly, PropertyIds.RecordBasicMetadataOnly);return _basicMetadataOnly;}
			set { _basicMetadataOnly = value;}
		} 
		[DataMember(Name="RecordBccdTo")]
		[ApiMember(Name="RecordBccdTo", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty BccdTo
		{
			get {_bccdTo = setPropertyValue(_bccdTo, PropertyIds.RecordBccdTo);return _bccdTo;}
			set { _bccdTo = value;}
		} 
		[DataMember(Name="RecordBlueprintTitle")]
		[ApiMember(Name="RecordBlueprintTitle", DataType="object",  
				IsRequired=false, Verb="GET")]
		public RecordRef BlueprintTitle
		{
			get {_blueprintTitle = setPropertyValue(_blueprintTitle, PropertyIds.RecordBlueprintTitle);return _blueprintTitle;}
			set { _blueprintTitle = value;}
		} 
		[DataMember(Name="RecordBypassRecordTypeAccessControls")]
		[ApiMember(Name="RecordBypassRecordTypeAccessControls", DataType="boolean",  
				IsRequired=false)]
		public TrimProperty<bool> BypassRecordTypeAccessControls
		{
			get {_bypassRecordTypeAccessControls = setPropertyValue(_bypassRecordTypeAccessControls, PropertyIds.RecordBypassRecordTypeAccessControls);return _bypassRecordTypeAccessControls;}
			set { _bypassRecordTypeAccessControls = value;}
		} 
		[DataMember(Name="RecordCanUseClassification")]
		[ApiMember(Name="RecordCanUseClassification", DataType="boolean",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<bool> CanUseClassification
		{
			get {_canUseClassification = setPropertyValue(_canUseClassification, PropertyIds.RecordCanUseClassification);return _canUseClassification;}
			set { _canUseClassification = value;}
		} 
		[DataMember(Name="RecordCcdTo")]
		[ApiMember(Name="RecordCcdTo", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty CcdTo
		{
			get {_ccdTo = setPropertyValue(_ccdTo, PropertyIds.RecordCcdTo);return _ccdTo;}
			set { _ccdTo = value;}
		} 
		[DataMember(Name="RecordCheckedInBy")]
		[ApiMember(Name="RecordCheckedInBy", DataType="object",  
				IsRequired=false, Verb="GET")]
		public LocationRef CheckedInBy
		{
			get {_checkedInBy = setPropertyValue(_checkedInBy, PropertyIds.RecordCheckedInBy);return _checkedInBy;}
			set { _checkedInBy = value;}
		} 
		[DataMember(Name="RecordCheckedInOn")]
		[ApiMember(Name="RecordCheckedInOn", DataType="object",  
				IsRequired=false, Verb="GET")]
		public TrimDateTime CheckedInOn
		{
			get {_checkedInOn = setPropertyValue(_checkedInOn, PropertyIds.RecordCheckedInOn);return _checkedInOn;}
			set { _checkedInOn = value;}
		} 
		[DataMember(Name="RecordCheckedOutOn")]
		[ApiMember(Name="RecordCheckedOutOn", DataType="object",  
				IsRequired=false, Verb="GET")]
		public TrimDateTime CheckedOutOn
		{
			get {_checkedOutOn = setPropertyValue(_checkedOutOn, PropertyIds.RecordCheckedOutOn);return _checkedOutOn;}
			set { _checkedOutOn = value;}
		} 
		[DataMember(Name="RecordCheckedOutPath")]
		[ApiMember(Name="RecordCheckedOutPath", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty CheckedOutPath
		{
			get {_checkedOutPath = setPropertyValue(_checkedOutPath, PropertyIds.RecordCheckedOutPath);return _checkedOutPath;}
			set { _checkedOutPath = value;}
		} 
		[DataMember(Name="RecordCheckedOutTo")]
		[ApiMember(Name="RecordCheckedOutTo", DataType="object",  
				IsRequired=false, Verb="GET")]
		public LocationRef CheckedOutTo
		{
			get {_checkedOutTo = setPropertyValue(_checkedOutTo, PropertyIds.RecordCheckedOutTo);return _checkedOutTo;}
			set { _checkedOutTo = value;}
		} 
		 [ApiAllowableValues("RecordCheckOutType", typeof(CheckOutStyles))]
		[ApiMember(Name="RecordCheckOutType", DataType="string",  
				IsRequired=false, Verb="GET")]
		[DataMember(Name="RecordCheckOutType")]
		public TrimProperty<CheckOutStyles> CheckOutType
		{
			get {_checkOutType = setPropertyValue(_checkOutType, PropertyIds.RecordCheckOutType);return _checkOutType;}
			set { _checkOutType = value;}
		} 
		[DataMember(Name="RecordClassification")]
		[ApiMember(Name="RecordClassification", DataType="object",  
				IsRequired=false)]
		public ClassificationRef Classification
		{
			get {_classification = setPropertyValue(_classification, PropertyIds.RecordClassification);return _classification;}
			set { _classification = value;}
		} 
		 [ApiAllowableValues("RecordClassOfRecord", typeof(RecordClass))]
		[ApiMember(Name="RecordClassOfRecord", DataType="string",  
				IsRequired=false)]
		[DataMember(Name="RecordClassOfRecord")]
		public TrimProperty<RecordClass> ClassOfRecord
		{
			get {_classOfRecord = setPropertyValue(_classOfRecord, PropertyIds.RecordClassOfRecord);return _classOfRecord;}
			set { _classOfRecord = value;}
		} 
		[DataMember(Name="RecordClient")]
		[ApiMember(Name="RecordClient", DataType="object",  
				IsRequired=false)]
		public LocationRef Client
		{
			get {_client = setPropertyValue(_client, PropertyIds.RecordClient);return _client;}
			set { _client = value;}
		} 
		[DataMember(Name="RecordClientName")]
		[ApiMember(Name="RecordClientName", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty ClientName
		{
			get {_clientName = setPropertyValue(_clientName, PropertyIds.RecordClientName);return _clientName;}
			set { _clientName = value;}
		} 
		[DataMember(Name="RecordClientNumber")]
		[ApiMember(Name="RecordClientNumber", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty ClientNumber
		{
			get {_clientNumber = setPropertyValue(_clientNumber, PropertyIds.RecordClientNumber);return _clientNumber;}
			set { _clientNumber = value;}
		} 
		[DataMember(Name="RecordClientRecord")]
		[ApiMember(Name="RecordClientRecord", DataType="object",  
				IsRequired=false)]
		public RecordRef ClientRecord
		{
			get {_clientRecord = setPropertyValue(_clientRecord, PropertyIds.RecordClientRecord);return _clientRecord;}
			set { _clientRecord = value;}
		} 
		[DataMember(Name="RecordConsignment")]
		[ApiMember(Name="RecordConsignment", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty Consignment
		{
			get {_consignment = setPropertyValue(_consignment, PropertyIds.RecordConsignment);return _consignment;}
			set { _consignment = value;}
		} 
		[DataMember(Name="RecordConsignmentObject")]
		[ApiMember(Name="RecordConsignmentObject", DataType="object",  
				IsRequired=false, Verb="GET")]
		public ConsignmentRef ConsignmentObject
		{
			get {_consignmentObject = setPropertyValue(_consignmentObject, PropertyIds.RecordConsignmentObject);return _consignmentObject;}
			set { _consignmentObject = value;}
		} 
		[DataMember(Name="RecordContainer")]
		[ApiMember(Name="RecordContainer", DataType="object",  
				IsRequired=false)]
		public RecordRef Container
		{
			get {_container = setPropertyValue(_container, PropertyIds.RecordContainer);return _container;}
			set { _container = value;}
		} 
		[DataMember(Name="RecordContainerHierarchy")]
		[ApiMember(Name="RecordContainerHierarchy", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty ContainerHierarchy
		{
			get {_containerHierarchy = setPropertyValue(_containerHierarchy, PropertyIds.RecordContainerHierarchy);return _containerHierarchy;}
			set { _containerHierarchy = value;}
		} 
		[DataMember(Name="RecordContentId")]
		[ApiMember(Name="RecordContentId", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty ContentId
		{
			get {_contentId = setPropertyValue(_contentId, PropertyIds.RecordContentId);return _contentId;}
			set { _contentId = value;}
		} 
		[DataMember(Name="RecordContents")]
		[ApiMember(Name="RecordContents", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty Contents
		{
			get {_contents = setPropertyValue(_contents, PropertyIds.RecordContents);return _contents;}
			set { _contents = value;}
		} 
		[DataMember(Name="RecordConversationId")]
		[ApiMember(Name="RecordConversationId", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty ConversationId
		{
			get {_conversationId = setPropertyValue(_conversationId, PropertyIds.RecordConversationId);return _conversationId;}
			set { _conversationId = value;}
		} 
		[DataMember(Name="RecordCreator")]
		[ApiMember(Name="RecordCreator", DataType="object",  
				IsRequired=true)]
		public LocationRef Creator
		{
			get {_creator = setPropertyValue(_creator, PropertyIds.RecordCreator);return _creator;}
			set { _creator = value;}
		} 
		[DataMember(Name="RecordCSdeclassifyDetails")]
		[ApiMember(Name="RecordCSdeclassifyDetails", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty CSdeclassifyDetails
		{
			get {_cSdeclassifyDetails = setPropertyValue(_cSdeclassifyDetails, PropertyIds.RecordCSdeclassifyDetails);return _cSdeclassifyDetails;}
			set { _cSdeclassifyDetails = value;}
		} 
		[DataMember(Name="RecordCSdeclassifyOn")]
		[ApiMember(Name="RecordCSdeclassifyOn", DataType="object",  
				IsRequired=false, Verb="GET")]
		public TrimDateTime CSdeclassifyOn
		{
			get {_cSdeclassifyOn = setPropertyValue(_cSdeclassifyOn, PropertyIds.RecordCSdeclassifyOn);return _cSdeclassifyOn;}
			set { _cSdeclassifyOn = value;}
		} 
		[DataMember(Name="RecordCSdowngradeDetails")]
		[ApiMember(Name="RecordCSdowngradeDetails", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty CSdowngradeDetails
		{
			get {_cSdowngradeDetails = setPropertyValue(_cSdowngradeDetails, PropertyIds.RecordCSdowngradeDetails);return _cSdowngradeDetails;}
			set { _cSdowngradeDetails = value;}
		} 
		[DataMember(Name="RecordCSdowngradeOn")]
		[ApiMember(Name="RecordCSdowngradeOn", DataType="object",  
				IsRequired=false, Verb="GET")]
		public TrimDateTime CSdowngradeOn
		{
			get {_cSdowngradeOn = setPropertyValue(_cSdowngradeOn, PropertyIds.RecordCSdowngradeOn);return _cSdowngradeOn;}
			set { _cSdowngradeOn = value;}
		} 
		[DataMember(Name="RecordCSguideEntries")]
		[ApiMember(Name="RecordCSguideEntries", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty CSguideEntries
		{
			get {_cSguideEntries = setPropertyValue(_cSguideEntries, PropertyIds.RecordCSguideEntries);return _cSguideEntries;}
			set { _cSguideEntries = value;}
		} 
		[DataMember(Name="RecordCSinitialSecurity")]
		[ApiMember(Name="RecordCSinitialSecurity", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty CSinitialSecurity
		{
			get {_cSinitialSecurity = setPropertyValue(_cSinitialSecurity, PropertyIds.RecordCSinitialSecurity);return _cSinitialSecurity;}
			set { _cSinitialSecurity = value;}
		} 
		[DataMember(Name="RecordCSlastReviewed")]
		[ApiMember(Name="RecordCSlastReviewed", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty CSlastReviewed
		{
			get {_cSlastReviewed = setPropertyValue(_cSlastReviewed, PropertyIds.RecordCSlastReviewed);return _cSlastReviewed;}
			set { _cSlastReviewed = value;}
		} 
		[DataMember(Name="RecordCSlastUpdateDetails")]
		[ApiMember(Name="RecordCSlastUpdateDetails", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty CSlastUpdateDetails
		{
			get {_cSlastUpdateDetails = setPropertyValue(_cSlastUpdateDetails, PropertyIds.RecordCSlastUpdateDetails);return _cSlastUpdateDetails;}
			set { _cSlastUpdateDetails = value;}
		} 
		[DataMember(Name="RecordCSsecurityDetails")]
		[ApiMember(Name="RecordCSsecurityDetails", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty CSsecurityDetails
		{
			get {_cSsecurityDetails = setPropertyValue(_cSsecurityDetails, PropertyIds.RecordCSsecurityDetails);return _cSsecurityDetails;}
			set { _cSsecurityDetails = value;}
		} 
		[DataMember(Name="RecordCurrentAction")]
		[ApiMember(Name="RecordCurrentAction", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty CurrentAction
		{
			get {_currentAction = setPropertyValue(_currentAction, PropertyIds.RecordCurrentAction);return _currentAction;}
			set { _currentAction = value;}
		} 
		[DataMember(Name="RecordCurrentActionAssignee")]
		[ApiMember(Name="RecordCurrentActionAssignee", DataType="object",  
				IsRequired=false, Verb="GET")]
		public LocationRef CurrentActionAssignee
		{
			get {_currentActionAssignee = setPropertyValue(_currentActionAssignee, PropertyIds.RecordCurrentActionAssignee);return _currentActionAssignee;}
			set { _currentActionAssignee = value;}
		} 
		[DataMember(Name="RecordCurrentActivities")]
		[ApiMember(Name="RecordCurrentActivities", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty CurrentActivities
		{
			get {_currentActivities = setPropertyValue(_currentActivities, PropertyIds.RecordCurrentActivities);return _currentActivities;}
			set { _currentActivities = value;}
		} 
		[DataMember(Name="RecordCurrentVersion")]
		[ApiMember(Name="RecordCurrentVersion", DataType="object",  
				IsRequired=false, Verb="GET")]
		public RecordRef CurrentVersion
		{
			get {_currentVersion = setPropertyValue(_currentVersion, PropertyIds.RecordCurrentVersion);return _currentVersion;}
			set { _currentVersion = value;}
		} 
		[DataMember(Name="RecordDateAssigned")]
		[ApiMember(Name="RecordDateAssigned", DataType="object",  
				IsRequired=false, Verb="GET")]
		public TrimDateTime DateAssigned
		{
			get {_dateAssigned = setPropertyValue(_dateAssigned, PropertyIds.RecordDateAssigned);return _dateAssigned;}
			set { _dateAssigned = value;}
		} 
		[DataMember(Name="RecordDateClosed")]
		[ApiMember(Name="RecordDateClosed", DataType="object",  
				IsRequired=false)]
		public TrimDateTime DateClosed
		{
			get {_dateClosed = setPropertyValue(_dateClosed, PropertyIds.RecordDateClosed);return _dateClosed;}
			set { _dateClosed = value;}
		} 
		[DataMember(Name="RecordDateCreated")]
		[ApiMember(Name="RecordDateCreated", DataType="object",  
				IsRequired=false)]
		public TrimDateTime DateCreated
		{
			get {_dateCreated = setPropertyValue(_dateCreated, PropertyIds.RecordDateCreated);return _dateCreated;}
			set { _dateCreated = value;}
		} 
		[DataMember(Name="RecordDateDue")]
		[ApiMember(Name="RecordDateDue", DataType="object",  
				IsRequired=false)]
		public TrimDateTime DateDue
		{
			get {_dateDue = setPropertyValue(_dateDue, PropertyIds.RecordDateDue);return _dateDue;}
			set { _dateDue = value;}
		} 
		[DataMember(Name="RecordDateFinalized")]
		[ApiMember(Name="RecordDateFinalized", DataType="object",  
				IsRequired=false)]
		public TrimDateTime DateFinalized
		{
			get {_dateFinalized = setPropertyValue(_dateFinalized, PropertyIds.RecordDateFinalized);return _dateFinalized;}
			set { _dateFinalized = value;}
		} 
		[DataMember(Name="RecordDateImported")]
		[ApiMember(Name="RecordDateImported", DataType="object",  
				IsRequired=false)]
		public TrimDateTime DateImported
		{
			get {_dateImported = setPropertyValue(_dateImported, PropertyIds.RecordDateImported);return _dateImported;}
			set { _dateImported = value;}
		} 
		[DataMember(Name="RecordDateInactive")]
		[ApiMember(Name="RecordDateInactive", DataType="object",  
				IsRequired=false)]
		public TrimDateTime DateInactive
		{
			get {_dateInactive = setPropertyValue(_dateInactive, PropertyIds.RecordDateInactive);return _dateInactive;}
			set { _dateInactive = value;}
		} 
		[DataMember(Name="RecordDateModified")]
		[ApiMember(Name="RecordDateModified", DataType="object",  
				IsRequired=false, Verb="GET")]
		public TrimDateTime DateModified
		{
			get {_dateModified = setPropertyValue(_dateModified, PropertyIds.RecordDateModified);return _dateModified;}
			set { _dateModified = value;}
		} 
		[DataMember(Name="RecordDatePublished")]
		[ApiMember(Name="RecordDatePublished", DataType="object",  
				IsRequired=false)]
		public TrimDateTime DatePublished
		{
			get {_datePublished = setPropertyValue(_datePublished, PropertyIds.RecordDatePublished);return _datePublished;}
			set { _datePublished = value;}
		} 
		[DataMember(Name="RecordDateReceived")]
		[ApiMember(Name="RecordDateReceived", DataType="object",  
				IsRequired=false)]
		public TrimDateTime DateReceived
		{
			get {_dateReceived = setPropertyValue(_dateReceived, PropertyIds.RecordDateReceived);return _dateReceived;}
			set { _dateReceived = value;}
		} 
		[DataMember(Name="RecordDateRecycled")]
		[ApiMember(Name="RecordDateRecycled", DataType="object",  
				IsRequired=false, Verb="GET")]
		public TrimDateTime DateRecycled
		{
			get {_dateRecycled = setPropertyValue(_dateRecycled, PropertyIds.RecordDateRecycled);return _dateRecycled;}
			set { _dateRecycled = value;}
		} 
		[DataMember(Name="RecordDateRegistered")]
		[ApiMember(Name="RecordDateRegistered", DataType="object",  
				IsRequired=false)]
		public TrimDateTime DateRegistered
		{
			get {_dateRegistered = setPropertyValue(_dateRegistered, PropertyIds.RecordDateRegistered);return _dateRegistered;}
			set { _dateRegistered = value;}
		} 
		[DataMember(Name="RecordDateSuperseded")]
		[ApiMember(Name="RecordDateSuperseded", DataType="object",  
				IsRequired=false, Verb="GET")]
		public TrimDateTime DateSuperseded
		{
			get {_dateSuperseded = setPropertyValue(_dateSuperseded, PropertyIds.RecordDateSuperseded);return _dateSuperseded;}
			set { _dateSuperseded = value;}
		} 
		[DataMember(Name="RecordDestructionDate")]
		[ApiMember(Name="RecordDestructionDate", DataType="object",  
				IsRequired=false, Verb="GET")]
		public TrimDateTime DestructionDate
		{
			get {_destructionDate = setPropertyValue(_destructionDate, PropertyIds.RecordDestructionDate);return _destructionDate;}
			set { _destructionDate = value;}
		} 
		[DataMember(Name="RecordDisposalDate")]
		[ApiMember(Name="RecordDisposalDate", DataType="object",  
				IsRequired=false, Verb="GET")]
		public TrimDateTime DisposalDate
		{
			get {_disposalDate = setPropertyValue(_disposalDate, PropertyIds.RecordDisposalDate);return _disposalDate;}
			set { _disposalDate = value;}
		} 
		 [ApiAllowableValues("RecordDisposalMethod", typeof(DisposalType))]
		[ApiMember(Name="RecordDisposalMethod", DataType="string",  
				IsRequired=false, Verb="GET")]
		[DataMember(Name="RecordDisposalMethod")]
		public TrimProperty<DisposalType> DisposalMethod
		{
			get {_disposalMethod = setPropertyValue(_disposalMethod, PropertyIds.RecordDisposalMethod);return _disposalMethod;}
			set { _disposalMethod = value;}
		} 
		 [ApiAllowableValues("RecordDisposition", typeof(RecordDisp))]
		[ApiMember(Name="RecordDisposition", DataType="string",  
				IsRequired=false, Verb="GET")]
		[DataMember(Name="RecordDisposition")]
		public TrimProperty<RecordDisp> Disposition
		{
			get {_disposition = setPropertyValue(_disposition, PropertyIds.RecordDisposition);return _disposition;}
			set { _disposition = value;}
		} 
		[DataMember(Name="RecordDispositionChangedDate")]
		[ApiMember(Name="RecordDispositionChangedDate", DataType="object",  
				IsRequired=false, Verb="GET")]
		public TrimDateTime DispositionChangedDate
		{
			get {_dispositionChangedDate = setPropertyValue(_dispositionChangedDate, PropertyIds.RecordDispositionChangedDate);return _dispositionChangedDate;}
			set { _dispositionChangedDate = value;}
		} 
		[DataMember(Name="RecordDispositionSchedule")]
		[ApiMember(Name="RecordDispositionSchedule", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty DispositionSchedule
		{
			get {_dispositionSchedule = setPropertyValue(_dispositionSchedule, PropertyIds.RecordDispositionSchedule);return _dispositionSchedule;}
			set { _dispositionSchedule = value;}
		} 
		[DataMember(Name="RecordDocumentAttachPending")]
		[ApiMember(Name="RecordDocumentAttachPending", DataType="boolean",  
				IsRequired=false)]
		public TrimProperty<bool> DocumentAttachPending
		{
			get {_documentAttachPending = setPropertyValue(_documentAttachPending, PropertyIds.RecordDocumentAttachPending);return _documentAttachPending;}
			set { _documentAttachPending = value;}
		} 
		[DataMember(Name="RecordDocumentDetails")]
		[ApiMember(Name="RecordDocumentDetails", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty DocumentDetails
		{
			get {_documentDetails = setPropertyValue(_documentDetails, PropertyIds.RecordDocumentDetails);return _documentDetails;}
			set { _documentDetails = value;}
		} 
		[DataMember(Name="RecordDocumentHash")]
		[ApiMember(Name="RecordDocumentHash", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty DocumentHash
		{
			get {_documentHash = setPropertyValue(_documentHash, PropertyIds.RecordDocumentHash);return _documentHash;}
			set { _documentHash = value;}
		} 
		[DataMember(Name="RecordDocumentLastAccessedDate")]
		[ApiMember(Name="RecordDocumentLastAccessedDate", DataType="object",  
				IsRequired=false, Verb="GET")]
		public TrimDateTime DocumentLastAccessedDate
		{
			get {_documentLastAccessedDate = setPropertyValue(_documentLastAccessedDate, PropertyIds.RecordDocumentLastAccessedDate);return _documentLastAccessedDate;}
			set { _documentLastAccessedDate = value;}
		} 
		[DataMember(Name="RecordDocumentMissing")]
		[ApiMember(Name="RecordDocumentMissing", DataType="boolean",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<bool> DocumentMissing
		{
			get {_documentMissing = setPropertyValue(_documentMissing, PropertyIds.RecordDocumentMissing);return _documentMissing;}
			set { _documentMissing = value;}
		} 
		[DataMember(Name="RecordDocumentSize")]
		[ApiMember(Name="RecordDocumentSize", DataType="integer",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<long> DocumentSize
		{
			get {_documentSize = setPropertyValue(_documentSize, PropertyIds.RecordDocumentSize);return _documentSize;}
			set { _documentSize = value;}
		} 
		[DataMember(Name="RecordDocumentType")]
		[ApiMember(Name="RecordDocumentType", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty DocumentType
		{
			get {_documentType = setPropertyValue(_documentType, PropertyIds.RecordDocumentType);return _documentType;}
			set { _documentType = value;}
		} 
		[DataMember(Name="RecordDocumentURL")]
		[ApiMember(Name="RecordDocumentURL", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty DocumentURL
		{
			get {_documentURL = setPropertyValue(_documentURL, PropertyIds.RecordDocumentURL);return _documentURL;}
			set { _documentURL = value;}
		} 
		[DataMember(Name="RecordDraftDueDate")]
		[ApiMember(Name="RecordDraftDueDate", DataType="object",  
				IsRequired=false)]
		public TrimDateTime DraftDueDate
		{
			get {_draftDueDate = setPropertyValue(_draftDueDate, PropertyIds.RecordDraftDueDate);return _draftDueDate;}
			set { _draftDueDate = value;}
		} 
		[DataMember(Name="RecordEditor")]
		[ApiMember(Name="RecordEditor", DataType="object",  
				IsRequired=false)]
		public LocationRef Editor
		{
			get {_editor = setPropertyValue(_editor, PropertyIds.RecordEditor);return _editor;}
			set { _editor = value;}
		} 
		 [ApiAllowableValues("RecordEditState", typeof(DocumentEditStatus))]
		[ApiMember(Name="RecordEditState", DataType="string",  
				IsRequired=false, Verb="GET")]
		[DataMember(Name="RecordEditState")]
		public TrimProperty<DocumentEditStatus> EditState
		{
			get {_editState = setPropertyValue(_editState, PropertyIds.RecordEditState);return _editState;}
			set { _editState = value;}
		} 
		[DataMember(Name="RecordESource")]
		[ApiMember(Name="RecordESource", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty ESource
		{
			get {_eSource = setPropertyValue(_eSource, PropertyIds.RecordESource);return _eSource;}
			set { _eSource = value;}
		} 
		[DataMember(Name="RecordEStore")]
		[ApiMember(Name="RecordEStore", DataType="object",  
				IsRequired=false, Verb="GET")]
		public ElectronicStoreRef EStore
		{
			get {_eStore = setPropertyValue(_eStore, PropertyIds.RecordEStore);return _eStore;}
			set { _eStore = value;}
		} 
		[DataMember(Name="RecordEStoreId")]
		[ApiMember(Name="RecordEStoreId", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty EStoreId
		{
			get {_eStoreId = setPropertyValue(_eStoreId, PropertyIds.RecordEStoreId);return _eStoreId;}
			set { _eStoreId = value;}
		} 
		[DataMember(Name="RecordExtension")]
		[ApiMember(Name="RecordExtension", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty Extension
		{
			get {_extension = setPropertyValue(_extension, PropertyIds.RecordExtension);return _extension;}
			set { _extension = value;}
		} 
		[DataMember(Name="RecordExternalEditingComplete")]
		[ApiMember(Name="RecordExternalEditingComplete", DataType="boolean",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<bool> ExternalEditingComplete
		{
			get {_externalEditingComplete = setPropertyValue(_externalEditingComplete, PropertyIds.RecordExternalEditingComplete);return _externalEditingComplete;}
			set { _externalEditingComplete = value;}
		} 
		[DataMember(Name="RecordExternalEditingCompletedBy")]
		[ApiMember(Name="RecordExternalEditingCompletedBy", DataType="object",  
				IsRequired=false)]
		public LocationRef ExternalEditingCompletedBy
		{
			get {_externalEditingCompletedBy = setPropertyValue(_externalEditingCompletedBy, PropertyIds.RecordExternalEditingCompletedBy);return _externalEditingCompletedBy;}
			set { _externalEditingCompletedBy = value;}
		} 
		[DataMember(Name="RecordExternalEditingFinalizeOnCheckin")]
		[ApiMember(Name="RecordExternalEditingFinalizeOnCheckin", DataType="boolean",  
				IsRequired=false)]
		public TrimProperty<bool> ExternalEditingFinalizeOnCheckin
		{
			get {_externalEditingFinalizeOnCheckin = setPropertyValue(_externalEditingFinalizeOnCheckin, PropertyIds.RecordExternalEditingFinalizeOnCheckin);return _externalEditingFinalizeOnCheckin;}
			set { _externalEditingFinalizeOnCheckin = value;}
		} 
		[DataMember(Name="RecordExternalEditorId")]
		[ApiMember(Name="RecordExternalEditorId", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty ExternalEditorId
		{
			get {_externalEditorId = setPropertyValue(_externalEditorId, PropertyIds.RecordExternalEditorId);return _externalEditorId;}
			set { _externalEditorId = value;}
		} 
		[DataMember(Name="RecordExternalReference")]
		[ApiMember(Name="RecordExternalReference", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty ExternalReference
		{
			get {_externalReference = setPropertyValue(_externalReference, PropertyIds.RecordExternalReference);return _externalReference;}
			set { _externalReference = value;}
		} 
		[DataMember(Name="RecordFilePath")]
		[ApiMember(Name="RecordFilePath", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty FilePath
		{
			get {_filePath = setPropertyValue(_filePath, PropertyIds.RecordFilePath);return _filePath;}
			set { _filePath = value;}
		} 
		[DataMember(Name="RecordFinalizeOnSave")]
		[ApiMember(Name="RecordFinalizeOnSave", DataType="boolean",  
				IsRequired=false)]
		public TrimProperty<bool> FinalizeOnSave
		{
			get {_finalizeOnSave = setPropertyValue(_finalizeOnSave, PropertyIds.RecordFinalizeOnSave);return _finalizeOnSave;}
			set { _finalizeOnSave = value;}
		} 
		[DataMember(Name="RecordFolderOrigin")]
		[ApiMember(Name="RecordFolderOrigin", DataType="object",  
				IsRequired=false, Verb="GET")]
		public OriginRef FolderOrigin
		{
			get {_folderOrigin = setPropertyValue(_folderOrigin, PropertyIds.RecordFolderOrigin);return _folderOrigin;}
			set { _folderOrigin = value;}
		} 
		[DataMember(Name="RecordForeignBarcode")]
		[ApiMember(Name="RecordForeignBarcode", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty ForeignBarcode
		{
			get {_foreignBarcode = setPropertyValue(_foreignBarcode, PropertyIds.RecordForeignBarcode);return _foreignBarcode;}
			set { _foreignBarcode = value;}
		} 
		[DataMember(Name="RecordFullClassification")]
		[ApiMember(Name="RecordFullClassification", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty FullClassification
		{
			get {_fullClassification = setPropertyValue(_fullClassification, PropertyIds.RecordFullClassification);return _fullClassification;}
			set { _fullClassification = value;}
		} 
		[DataMember(Name="RecordGeneratedTitle")]
		[ApiMember(Name="RecordGeneratedTitle", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty GeneratedTitle
		{
			get {_generatedTitle = setPropertyValue(_generatedTitle, PropertyIds.RecordGeneratedTitle);return _generatedTitle;}
			set { _generatedTitle = value;}
		} 
		[DataMember(Name="RecordGpsLocation")]
		[ApiMember(Name="RecordGpsLocation", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty GpsLocation
		{
			get {_gpsLocation = setPropertyValue(_gpsLocation, PropertyIds.RecordGpsLocation);return _gpsLocation;}
			set { _gpsLocation = value;}
		} 
		[DataMember(Name="RecordHasEmailAttachments")]
		[ApiMember(Name="RecordHasEmailAttachments", DataType="boolean",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<bool> HasEmailAttachments
		{
			get {_hasEmailAttachments = setPropertyValue(_hasEmailAttachments, PropertyIds.RecordHasEmailAttachments);return _hasEmailAttachments;}
			set { _hasEmailAttachments = value;}
		} 
		[DataMember(Name="RecordHasHold")]
		[ApiMember(Name="RecordHasHold", DataType="boolean",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<bool> HasHold
		{
			get {_hasHold = setPropertyValue(_hasHold, PropertyIds.RecordHasHold);return _hasHold;}
			set { _hasHold = value;}
		} 
		[DataMember(Name="RecordHasHoldAttached")]
		[ApiMember(Name="RecordHasHoldAttached", DataType="boolean",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<bool> HasHoldAttached
		{
			get {_hasHoldAttached = setPropertyValue(_hasHoldAttached, PropertyIds.RecordHasHoldAttached);return _hasHoldAttached;}
			set { _hasHoldAttached = value;}
		} 
		[DataMember(Name="RecordHasLinkedDocuments")]
		[ApiMember(Name="RecordHasLinkedDocuments", DataType="boolean",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<bool> HasLinkedDocuments
		{
			get {_hasLinkedDocuments = setPropertyValue(_hasLinkedDocuments, PropertyIds.RecordHasLinkedDocuments);return _hasLinkedDocuments;}
			set { _hasLinkedDocuments = value;}
		} 
		[DataMember(Name="RecordHasNotes")]
		[ApiMember(Name="RecordHasNotes", DataType="boolean",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<bool> HasNotes
		{
			get {_hasNotes = setPropertyValue(_hasNotes, PropertyIds.RecordHasNotes);return _hasNotes;}
			set { _hasNotes = value;}
		} 
		[DataMember(Name="RecordHistory")]
		[ApiMember(Name="RecordHistory", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty History
		{
			get {_history = setPropertyValue(_history, PropertyIds.RecordHistory);return _history;}
			set { _history = value;}
		} 
		[DataMember(Name="RecordHomeLocation")]
		[ApiMember(Name="RecordHomeLocation", DataType="object",  
				IsRequired=false)]
		public LocationRef HomeLocation
		{
			get {_homeLocation = setPropertyValue(_homeLocation, PropertyIds.RecordHomeLocation);return _homeLocation;}
			set { _homeLocation = value;}
		} 
		 [ApiAllowableValues("RecordHomeLocationStatus", typeof(RecLocSubTypes))]
		[ApiMember(Name="RecordHomeLocationStatus", DataType="string",  
				IsRequired=false, Verb="GET")]
		[DataMember(Name="RecordHomeLocationStatus")]
		public TrimProperty<RecLocSubTypes> HomeLocationStatus
		{
			get {_homeLocationStatus = setPropertyValue(_homeLocationStatus, PropertyIds.RecordHomeLocationStatus);return _homeLocationStatus;}
			set { _homeLocationStatus = value;}
		} 
		[DataMember(Name="RecordHomeSpace")]
		[ApiMember(Name="RecordHomeSpace", DataType="object",  
				IsRequired=false)]
		public SpaceRef HomeSpace
		{
			get {_homeSpace = setPropertyValue(_homeSpace, PropertyIds.RecordHomeSpace);return _homeSpace;}
			set { _homeSpace = value;}
		} 
		[DataMember(Name="RecordHomeSpaceNumber")]
		[ApiMember(Name="RecordHomeSpaceNumber", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty HomeSpaceNumber
		{
			get {_homeSpaceNumber = setPropertyValue(_homeSpaceNumber, PropertyIds.RecordHomeSpaceNumber);return _homeSpaceNumber;}
			set { _homeSpaceNumber = value;}
		} 
		[DataMember(Name="RecordIdolMetadataXML")]
		[ApiMember(Name="RecordIdolMetadataXML", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty IdolMetadataXML
		{
			get {_idolMetadataXML = setPropertyValue(_idolMetadataXML, PropertyIds.RecordIdolMetadataXML);return _idolMetadataXML;}
			set { _idolMetadataXML = value;}
		} 
		[DataMember(Name="RecordInitiateTemplate")]
		[ApiMember(Name="RecordInitiateTemplate", DataType="object",  
				IsRequired=false)]
		public WorkflowTemplateRef InitiateTemplate
		{
			get {_initiateTemplate = setPropertyValue(_initiateTemplate, PropertyIds.RecordInitiateTemplate);return _initiateTemplate;}
			set { _initiateTemplate = value;}
		} 
		[DataMember(Name="RecordInstructions")]
		[ApiMember(Name="RecordInstructions", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty Instructions
		{
			get {_instructions = setPropertyValue(_instructions, PropertyIds.RecordInstructions);return _instructions;}
			set { _instructions = value;}
		} 
		[DataMember(Name="RecordIsCheckedOut")]
		[ApiMember(Name="RecordIsCheckedOut", DataType="boolean",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<bool> IsCheckedOut
		{
			get {_isCheckedOut = setPropertyValue(_isCheckedOut, PropertyIds.RecordIsCheckedOut);return _isCheckedOut;}
			set { _isCheckedOut = value;}
		} 
		[DataMember(Name="RecordIsContainer")]
		[ApiMember(Name="RecordIsContainer", DataType="boolean",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<bool> IsContainer
		{
			get {_isContainer = setPropertyValue(_isContainer, PropertyIds.RecordIsContainer);return _isContainer;}
			set { _isContainer = value;}
		} 
		[DataMember(Name="RecordIsElectronic")]
		[ApiMember(Name="RecordIsElectronic", DataType="boolean",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<bool> IsElectronic
		{
			get {_isElectronic = setPropertyValue(_isElectronic, PropertyIds.RecordIsElectronic);return _isElectronic;}
			set { _isElectronic = value;}
		} 
		[DataMember(Name="RecordIsEnclosed")]
		[ApiMember(Name="RecordIsEnclosed", DataType="boolean",  
				IsRequired=false)]
		public TrimProperty<bool> IsEnclosed
		{
			get {_isEnclosed = setPropertyValue(_isEnclosed, PropertyIds.RecordIsEnclosed);return _isEnclosed;}
			set { _isEnclosed = value;}
		} 
		[DataMember(Name="RecordIsInPartSeries")]
		[ApiMember(Name="RecordIsInPartSeries", DataType="boolean",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<bool> IsInPartSeries
		{
			get {_isInPartSeries = setPropertyValue(_isInPartSeries, PropertyIds.RecordIsInPartSeries);return _isInPartSeries;}
			set { _isInPartSeries = value;}
		} 
		[DataMember(Name="RecordIsRootOfPartSeries")]
		[ApiMember(Name="RecordIsRootOfPartSeries", DataType="boolean",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<bool> IsRootOfPartSeries
		{
			get {_isRootOfPartSeries = setPropertyValue(_isRootOfPartSeries, PropertyIds.RecordIsRootOfPartSeries);return _isRootOfPartSeries;}
			set { _isRootOfPartSeries = value;}
		} 
		[DataMember(Name="RecordIsShared")]
		[ApiMember(Name="RecordIsShared", DataType="boolean",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<bool> IsShared
		{
			get {_isShared = setPropertyValue(_isShared, PropertyIds.RecordIsShared);return _isShared;}
			set { _isShared = value;}
		} 
		[DataMember(Name="RecordIsSigned")]
		[ApiMember(Name="RecordIsSigned", DataType="boolean",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<bool> IsSigned
		{
			get {_isSigned = setPropertyValue(_isSigned, PropertyIds.RecordIsSigned);return _isSigned;}
			set { _isSigned = value;}
		} 
		[DataMember(Name="RecordJurisdictions")]
		[ApiMember(Name="RecordJurisdictions", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty Jurisdictions
		{
			get {_jurisdictions = setPropertyValue(_jurisdictions, PropertyIds.RecordJurisdictions);return _jurisdictions;}
			set { _jurisdictions = value;}
		} 
		[DataMember(Name="RecordKeywords")]
		[ApiMember(Name="RecordKeywords", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty Keywords
		{
			get {_keywords = setPropertyValue(_keywords, PropertyIds.RecordKeywords);return _keywords;}
			set { _keywords = value;}
		} 
		[DataMember(Name="RecordLastActionDate")]
		[ApiMember(Name="RecordLastActionDate", DataType="object",  
				IsRequired=false)]
		public TrimDateTime LastActionDate
		{
			get {_lastActionDate = setPropertyValue(_lastActionDate, PropertyIds.RecordLastActionDate);return _lastActionDate;}
			set { _lastActionDate = value;}
		} 
		[DataMember(Name="RecordLastPartRecord")]
		[ApiMember(Name="RecordLastPartRecord", DataType="object",  
				IsRequired=false, Verb="GET")]
		public RecordRef LastPartRecord
		{
			get {_lastPartRecord = setPropertyValue(_lastPartRecord, PropertyIds.RecordLastPartRecord);return _lastPartRecord;}
			set { _lastPartRecord = value;}
		} 
		[DataMember(Name="RecordLatestVersion")]
		[ApiMember(Name="RecordLatestVersion", DataType="object",  
				IsRequired=false, Verb="GET")]
		public RecordRef LatestVersion
		{
			get {_latestVersion = setPropertyValue(_latestVersion, PropertyIds.RecordLatestVersion);return _latestVersion;}
			set { _latestVersion = value;}
		} 
		[DataMember(Name="RecordLongNumber")]
		[ApiMember(Name="RecordLongNumber", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty LongNumber
		{
			get {_longNumber = setPropertyValue(_longNumber, PropertyIds.RecordLongNumber);return _longNumber;}
			set { _longNumber = value;}
		} 
		[DataMember(Name="RecordMakeInactiveDate")]
		[ApiMember(Name="RecordMakeInactiveDate", DataType="object",  
				IsRequired=false, Verb="GET")]
		public TrimDateTime MakeInactiveDate
		{
			get {_makeInactiveDate = setPropertyValue(_makeInactiveDate, PropertyIds.RecordMakeInactiveDate);return _makeInactiveDate;}
			set { _makeInactiveDate = value;}
		} 
		[DataMember(Name="RecordManualDestructionDate")]
		[ApiMember(Name="RecordManualDestructionDate", DataType="object",  
				IsRequired=false)]
		public TrimDateTime ManualDestructionDate
		{
			get {_manualDestructionDate = setPropertyValue(_manualDestructionDate, PropertyIds.RecordManualDestructionDate);return _manualDestructionDate;}
			set { _manualDestructionDate = value;}
		} 
		[DataMember(Name="RecordMatterName")]
		[ApiMember(Name="RecordMatterName", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty MatterName
		{
			get {_matterName = setPropertyValue(_matterName, PropertyIds.RecordMatterName);return _matterName;}
			set { _matterName = value;}
		} 
		[DataMember(Name="RecordMatterNumber")]
		[ApiMember(Name="RecordMatterNumber", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty MatterNumber
		{
			get {_matterNumber = setPropertyValue(_matterNumber, PropertyIds.RecordMatterNumber);return _matterNumber;}
			set { _matterNumber = value;}
		} 
		[DataMember(Name="RecordMatterRecord")]
		[ApiMember(Name="RecordMatterRecord", DataType="object",  
				IsRequired=false)]
		public RecordRef MatterRecord
		{
			get {_matterRecord = setPropertyValue(_matterRecord, PropertyIds.RecordMatterRecord);return _matterRecord;}
			set { _matterRecord = value;}
		} 
		 [ApiAllowableValues("RecordMediaType", typeof(MediaTypes))]
		[ApiMember(Name="RecordMediaType", DataType="string",  
				IsRequired=false)]
		[DataMember(Name="RecordMediaType")]
		public TrimProperty<MediaTypes> MediaType
		{
			get {_mediaType = setPropertyValue(_mediaType, PropertyIds.RecordMediaType);return _mediaType;}
			set { _mediaType = value;}
		} 
		[DataMember(Name="RecordMeeting")]
		[ApiMember(Name="RecordMeeting", DataType="object",  
				IsRequired=false, Verb="GET")]
		public MeetingRef Meeting
		{
			get {_meeting = setPropertyValue(_meeting, PropertyIds.RecordMeeting);return _meeting;}
			set { _meeting = value;}
		} 
		[DataMember(Name="RecordMessageId")]
		[ApiMember(Name="RecordMessageId", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty MessageId
		{
			get {_messageId = setPropertyValue(_messageId, PropertyIds.RecordMessageId);return _messageId;}
			set { _messageId = value;}
		} 
		[DataMember(Name="RecordMimeType")]
		[ApiMember(Name="RecordMimeType", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty MimeType
		{
			get {_mimeType = setPropertyValue(_mimeType, PropertyIds.RecordMimeType);return _mimeType;}
			set { _mimeType = value;}
		} 
		[DataMember(Name="RecordMovementHistory")]
		[ApiMember(Name="RecordMovementHistory", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty MovementHistory
		{
			get {_movementHistory = setPropertyValue(_movementHistory, PropertyIds.RecordMovementHistory);return _movementHistory;}
			set { _movementHistory = value;}
		} 
		[DataMember(Name="RecordMyAuthorizationComments")]
		[ApiMember(Name="RecordMyAuthorizationComments", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty MyAuthorizationComments
		{
			get {_myAuthorizationComments = setPropertyValue(_myAuthorizationComments, PropertyIds.RecordMyAuthorizationComments);return _myAuthorizationComments;}
			set { _myAuthorizationComments = value;}
		} 
		[DataMember(Name="RecordMyAuthorizationComplete")]
		[ApiMember(Name="RecordMyAuthorizationComplete", DataType="boolean",  
				IsRequired=false)]
		public TrimProperty<bool> MyAuthorizationComplete
		{
			get {_myAuthorizationComplete = setPropertyValue(_myAuthorizationComplete, PropertyIds.RecordMyAuthorizationComplete);return _myAuthorizationComplete;}
			set { _myAuthorizationComplete = value;}
		} 
		[DataMember(Name="RecordMyReviewComments")]
		[ApiMember(Name="RecordMyReviewComments", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty MyReviewComments
		{
			get {_myReviewComments = setPropertyValue(_myReviewComments, PropertyIds.RecordMyReviewComments);return _myReviewComments;}
			set { _myReviewComments = value;}
		} 
		[DataMember(Name="RecordMyReviewComplete")]
		[ApiMember(Name="RecordMyReviewComplete", DataType="boolean",  
				IsRequired=false)]
		public TrimProperty<bool> MyReviewComplete
		{
			get {_myReviewComplete = setPropertyValue(_myReviewComplete, PropertyIds.RecordMyReviewComplete);return _myReviewComplete;}
			set { _myReviewComplete = value;}
		} 
		[DataMember(Name="RecordNbrPages")]
		[ApiMember(Name="RecordNbrPages", DataType="integer",  
				IsRequired=false)]
		public TrimProperty<int> NbrPages
		{
			get {_nbrPages = setPropertyValue(_nbrPages, PropertyIds.RecordNbrPages);return _nbrPages;}
			set { _nbrPages = value;}
		} 
		[DataMember(Name="RecordNeedsAuthorization")]
		[ApiMember(Name="RecordNeedsAuthorization", DataType="boolean",  
				IsRequired=false)]
		public TrimProperty<bool> NeedsAuthorization
		{
			get {_needsAuthorization = setPropertyValue(_needsAuthorization, PropertyIds.RecordNeedsAuthorization);return _needsAuthorization;}
			set { _needsAuthorization = value;}
		} 
		[DataMember(Name="RecordNeedsDataEntryForm")]
		[ApiMember(Name="RecordNeedsDataEntryForm", DataType="boolean",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<bool> NeedsDataEntryForm
		{
			get {_needsDataEntryForm = setPropertyValue(_needsDataEntryForm, PropertyIds.RecordNeedsDataEntryForm);return _needsDataEntryForm;}
			set { _needsDataEntryForm = value;}
		} 
		[DataMember(Name="RecordNeedsReview")]
		[ApiMember(Name="RecordNeedsReview", DataType="boolean",  
				IsRequired=false)]
		public TrimProperty<bool> NeedsReview
		{
			get {_needsReview = setPropertyValue(_needsReview, PropertyIds.RecordNeedsReview);return _needsReview;}
			set { _needsReview = value;}
		} 
		[DataMember(Name="RecordNewPartCreationRule")]
		[ApiMember(Name="RecordNewPartCreationRule", DataType="object",  
				IsRequired=false)]
		public AutoPartRuleRef NewPartCreationRule
		{
			get {_newPartCreationRule = setPropertyValue(_newPartCreationRule, PropertyIds.RecordNewPartCreationRule);return _newPartCreationRule;}
			set { _newPartCreationRule = value;}
		} 
		[DataMember(Name="RecordNextPartRecord")]
		[ApiMember(Name="RecordNextPartRecord", DataType="object",  
				IsRequired=false, Verb="GET")]
		public RecordRef NextPartRecord
		{
			get {_nextPartRecord = setPropertyValue(_nextPartRecord, PropertyIds.RecordNextPartRecord);return _nextPartRecord;}
			set { _nextPartRecord = value;}
		} 
		[DataMember(Name="RecordNextTaskDue")]
		[ApiMember(Name="RecordNextTaskDue", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty NextTaskDue
		{
			get {_nextTaskDue = setPropertyValue(_nextTaskDue, PropertyIds.RecordNextTaskDue);return _nextTaskDue;}
			set { _nextTaskDue = value;}
		} 
		/// <summary>
		/// An auto-property with no backing field, so setPropertyValue never touches it. It is the
		/// only TrimProperty here that is not read through.
		/// </summary>
		[ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
		[ApiMember(Name="NotesUpdateType", DataType="string",  
				IsRequired=false)]
		[DataMember(Name="NotesUpdateType")]
		public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }
		[DataMember(Name="RecordNotes")]
		[ApiMember(Name="RecordNotes", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty Notes
		{
			// How Notes are applied can depend on NotesUpdateType, which travels in the same
			// request.
			get {_notes = setPropertyValue(_notes, PropertyIds.RecordNotes);return _notes;}
			set { _notes = value;}
		} 
		[DataMember(Name="RecordNumber")]
		[ApiMember(Name="RecordNumber", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty Number
		{
			get {_number = setPropertyValue(_number, PropertyIds.RecordNumber);return _number;}
			set { _number = value;}
		} 
		[DataMember(Name="RecordOriginatedFrom")]
		[ApiMember(Name="RecordOriginatedFrom", DataType="object",  
				IsRequired=false, Verb="GET")]
		public OriginRef OriginatedFrom
		{
			get {_originatedFrom = setPropertyValue(_originatedFrom, PropertyIds.RecordOriginatedFrom);return _originatedFrom;}
			set { _originatedFrom = value;}
		} 
		[DataMember(Name="RecordOriginatedFromRun")]
		[ApiMember(Name="RecordOriginatedFromRun", DataType="object",  
				IsRequired=false, Verb="GET")]
		public OriginHistoryRef OriginatedFromRun
		{
			get {_originatedFromRun = setPropertyValue(_originatedFromRun, PropertyIds.RecordOriginatedFromRun);return _originatedFromRun;}
			set { _originatedFromRun = value;}
		} 
		[DataMember(Name="RecordOtherContact")]
		[ApiMember(Name="RecordOtherContact", DataType="object",  
				IsRequired=false)]
		public LocationRef OtherContact
		{
			get {_otherContact = setPropertyValue(_otherContact, PropertyIds.RecordOtherContact);return _otherContact;}
			set { _otherContact = value;}
		} 
		[DataMember(Name="RecordOverdueActions")]
		[ApiMember(Name="RecordOverdueActions", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty OverdueActions
		{
			get {_overdueActions = setPropertyValue(_overdueActions, PropertyIds.RecordOverdueActions);return _overdueActions;}
			set { _overdueActions = value;}
		} 
		[DataMember(Name="RecordOwnerLocation")]
		[ApiMember(Name="RecordOwnerLocation", DataType="object",  
				IsRequired=false)]
		public LocationRef OwnerLocation
		{
			get {_ownerLocation = setPropertyValue(_ownerLocation, PropertyIds.RecordOwnerLocation);return _ownerLocation;}
			set { _ownerLocation = value;}
		} 
		[DataMember(Name="RecordPreserveHierarchyOnDataEntry")]
		[ApiMember(Name="RecordPreserveHierarchyOnDataEntry", DataType="boolean",  
				IsRequired=false)]
		public TrimProperty<bool> PreserveHierarchyOnDataEntry
		{
			get {_preserveHierarchyOnDataEntry = setPropertyValue(_preserveHierarchyOnDataEntry, PropertyIds.RecordPreserveHierarchyOnDataEntry);return _preserveHierarchyOnDataEntry;}
			set { _preserveHierarchyOnDataEntry = value;}
		} 
		[DataMember(Name="RecordPrevPartRecord")]
		[ApiMember(Name="RecordPrevPartRecord", DataType="object",  
				IsRequired=false, Verb="GET")]
		public RecordRef PrevPartRecord
		{
			get {_prevPartRecord = setPropertyValue(_prevPartRecord, PropertyIds.RecordPrevPartRecord);return _prevPartRecord;}
			set { _prevPartRecord = value;}
		} 
		[DataMember(Name="RecordPrimaryContact")]
		[ApiMember(Name="RecordPrimaryContact", DataType="object",  
				IsRequired=false, Verb="GET")]
		public LocationRef PrimaryContact
		{
			get {_primaryContact = setPropertyValue(_primaryContact, PropertyIds.RecordPrimaryContact);return _primaryContact;}
			set { _primaryContact = value;}
		} 
		[DataMember(Name="RecordPriority")]
		[ApiMember(Name="RecordPriority", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty Priority
		{
			get {_priority = setPropertyValue(_priority, PropertyIds.RecordPriority);return _priority;}
			set { _priority = value;}
		} 
		 [ApiAllowableValues("RecordReasonRecycled", typeof(RecycleReasons))]
		[ApiMember(Name="RecordReasonRecycled", DataType="string",  
				IsRequired=false, Verb="GET")]
		[DataMember(Name="RecordReasonRecycled")]
		public TrimProperty<RecycleReasons> ReasonRecycled
		{
			get {_reasonRecycled = setPropertyValue(_reasonRecycled, PropertyIds.RecordReasonRecycled);return _reasonRecycled;}
			set { _reasonRecycled = value;}
		} 
		[DataMember(Name="RecordRecordType")]
		[ApiMember(Name="RecordRecordType", DataType="object",  
				IsRequired=true)]
		public RecordTypeRef RecordType
		{
			// IsRequired=true in the API docs, like Creator and Title. A create request is
			// documented as needing all three.
			get {_recordType = setPropertyValue(_recordType, PropertyIds.RecordRecordType);return _recordType;}
			set { _recordType = value;}
		} 
		[DataMember(Name="RecordRedactedFrom")]
		[ApiMember(Name="RecordRedactedFrom", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty RedactedFrom
		{
			get {_redactedFrom = setPropertyValue(_redactedFrom, PropertyIds.RecordRedactedFrom);return _redactedFrom;}
			set { _redactedFrom = value;}
		} 
		[DataMember(Name="RecordRedactionsOf")]
		[ApiMember(Name="RecordRedactionsOf", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty RedactionsOf
		{
			get {_redactionsOf = setPropertyValue(_redactionsOf, PropertyIds.RecordRedactionsOf);return _redactionsOf;}
			set { _redactionsOf = value;}
		} 
		[DataMember(Name="RecordRelatedRecord")]
		[ApiMember(Name="RecordRelatedRecord", DataType="object",  
				IsRequired=false)]
		public RecordRef RelatedRecord
		{
			get {_relatedRecord = setPropertyValue(_relatedRecord, PropertyIds.RecordRelatedRecord);return _relatedRecord;}
			set { _relatedRecord = value;}
		} 
		[DataMember(Name="RecordRelatedRecs")]
		[ApiMember(Name="RecordRelatedRecs", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty RelatedRecs
		{
			get {_relatedRecs = setPropertyValue(_relatedRecs, PropertyIds.RecordRelatedRecs);return _relatedRecs;}
			set { _relatedRecs = value;}
		} 
		[DataMember(Name="RecordRenditionCount")]
		[ApiMember(Name="RecordRenditionCount", DataType="integer",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<int> RenditionCount
		{
			get {_renditionCount = setPropertyValue(_renditionCount, PropertyIds.RecordRenditionCount);return _renditionCount;}
			set { _renditionCount = value;}
		} 
		[DataMember(Name="RecordRepresentative")]
		[ApiMember(Name="RecordRepresentative", DataType="object",  
				IsRequired=false)]
		public LocationRef Representative
		{
			get {_representative = setPropertyValue(_representative, PropertyIds.RecordRepresentative);return _representative;}
			set { _representative = value;}
		} 
		[DataMember(Name="RecordRequests")]
		[ApiMember(Name="RecordRequests", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty Requests
		{
			get {_requests = setPropertyValue(_requests, PropertyIds.RecordRequests);return _requests;}
			set { _requests = value;}
		} 
		[DataMember(Name="RecordRetentionSchedule")]
		[ApiMember(Name="RecordRetentionSchedule", DataType="object",  
				IsRequired=false)]
		public ScheduleRef RetentionSchedule
		{
			get {_retentionSchedule = setPropertyValue(_retentionSchedule, PropertyIds.RecordRetentionSchedule);return _retentionSchedule;}
			set { _retentionSchedule = value;}
		} 
		[DataMember(Name="RecordReturnDueDateTime")]
		[ApiMember(Name="RecordReturnDueDateTime", DataType="object",  
				IsRequired=false, Verb="GET")]
		public TrimDateTime ReturnDueDateTime
		{
			get {_returnDueDateTime = setPropertyValue(_returnDueDateTime, PropertyIds.RecordReturnDueDateTime);return _returnDueDateTime;}
			set { _returnDueDateTime = value;}
		} 
		[DataMember(Name="RecordReviewDate")]
		[ApiMember(Name="RecordReviewDate", DataType="object",  
				IsRequired=false)]
		public TrimDateTime ReviewDate
		{
			get {_reviewDate = setPropertyValue(_reviewDate, PropertyIds.RecordReviewDate);return _reviewDate;}
			set { _reviewDate = value;}
		} 
		[DataMember(Name="RecordReviewDueDate")]
		[ApiMember(Name="RecordReviewDueDate", DataType="object",  
				IsRequired=false)]
		public TrimDateTime ReviewDueDate
		{
			get {_reviewDueDate = setPropertyValue(_reviewDueDate, PropertyIds.RecordReviewDueDate);return _reviewDueDate;}
			set { _reviewDueDate = value;}
		} 
		[DataMember(Name="RecordReviewersCanEdit")]
		[ApiMember(Name="RecordReviewersCanEdit", DataType="boolean",  
				IsRequired=false)]
		public TrimProperty<bool> ReviewersCanEdit
		{
			get {_reviewersCanEdit = setPropertyValue(_reviewersCanEdit, PropertyIds.RecordReviewersCanEdit);return _reviewersCanEdit;}
			set { _reviewersCanEdit = value;}
		} 
		 [ApiAllowableValues("RecordReviewState", typeof(DocumentReviewStates))]
		[ApiMember(Name="RecordReviewState", DataType="string",  
				IsRequired=false)]
		[DataMember(Name="RecordReviewState")]
		public TrimProperty<DocumentReviewStates> ReviewState
		{
			get {_reviewState = setPropertyValue(_reviewState, PropertyIds.RecordReviewState);return _reviewState;}
			set { _reviewState = value;}
		} 
		[DataMember(Name="RecordReviewStateDate")]
		[ApiMember(Name="RecordReviewStateDate", DataType="object",  
				IsRequired=false, Verb="GET")]
		public TrimDateTime ReviewStateDate
		{
			get {_reviewStateDate = setPropertyValue(_reviewStateDate, PropertyIds.RecordReviewStateDate);return _reviewStateDate;}
			set { _reviewStateDate = value;}
		} 
		[DataMember(Name="RecordRevisionCount")]
		[ApiMember(Name="RecordRevisionCount", DataType="integer",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<int> RevisionCount
		{
			get {_revisionCount = setPropertyValue(_revisionCount, PropertyIds.RecordRevisionCount);return _revisionCount;}
			set { _revisionCount = value;}
		} 
		[DataMember(Name="RecordRevisionNumber")]
		[ApiMember(Name="RecordRevisionNumber", DataType="integer",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<int> RevisionNumber
		{
			get {_revisionNumber = setPropertyValue(_revisionNumber, PropertyIds.RecordRevisionNumber);return _revisionNumber;}
			set { _revisionNumber = value;}
		} 
		[DataMember(Name="RecordRootPartRecord")]
		[ApiMember(Name="RecordRootPartRecord", DataType="object",  
				IsRequired=false, Verb="GET")]
		public RecordRef RootPartRecord
		{
			get {_rootPartRecord = setPropertyValue(_rootPartRecord, PropertyIds.RecordRootPartRecord);return _rootPartRecord;}
			set { _rootPartRecord = value;}
		} 
		[DataMember(Name="RecordSapArchiveDate")]
		[ApiMember(Name="RecordSapArchiveDate", DataType="object",  
				IsRequired=false)]
		public TrimDateTime SapArchiveDate
		{
			get {_sapArchiveDate = setPropertyValue(_sapArchiveDate, PropertyIds.RecordSapArchiveDate);return _sapArchiveDate;}
			set { _sapArchiveDate = value;}
		} 
		[DataMember(Name="RecordSapArchiveLinkVsn")]
		[ApiMember(Name="RecordSapArchiveLinkVsn", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty SapArchiveLinkVsn
		{
			get {_sapArchiveLinkVsn = setPropertyValue(_sapArchiveLinkVsn, PropertyIds.RecordSapArchiveLinkVsn);return _sapArchiveLinkVsn;}
			set { _sapArchiveLinkVsn = value;}
		} 
		[DataMember(Name="RecordSapBusinessId")]
		[ApiMember(Name="RecordSapBusinessId", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty SapBusinessId
		{
			get {_sapBusinessId = setPropertyValue(_sapBusinessId, PropertyIds.RecordSapBusinessId);return _sapBusinessId;}
			set { _sapBusinessId = value;}
		} 
		[DataMember(Name="RecordSapBusinessObject")]
		[ApiMember(Name="RecordSapBusinessObject", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty SapBusinessObject
		{
			get {_sapBusinessObject = setPropertyValue(_sapBusinessObject, PropertyIds.RecordSapBusinessObject);return _sapBusinessObject;}
			set { _sapBusinessObject = value;}
		} 
		[DataMember(Name="RecordSapCreatorLocUri")]
		[ApiMember(Name="RecordSapCreatorLocUri", DataType="object",  
				IsRequired=false)]
		public LocationRef SapCreatorLocUri
		{
			get {_sapCreatorLocUri = setPropertyValue(_sapCreatorLocUri, PropertyIds.RecordSapCreatorLocUri);return _sapCreatorLocUri;}
			set { _sapCreatorLocUri = value;}
		} 
		[DataMember(Name="RecordSapCreatorName")]
		[ApiMember(Name="RecordSapCreatorName", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty SapCreatorName
		{
			get {_sapCreatorName = setPropertyValue(_sapCreatorName, PropertyIds.RecordSapCreatorName);return _sapCreatorName;}
			set { _sapCreatorName = value;}
		} 
		[DataMember(Name="RecordSapCustomerName")]
		[ApiMember(Name="RecordSapCustomerName", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty SapCustomerName
		{
			get {_sapCustomerName = setPropertyValue(_sapCustomerName, PropertyIds.RecordSapCustomerName);return _sapCustomerName;}
			set { _sapCustomerName = value;}
		} 
		[DataMember(Name="RecordSapCustomerNumber")]
		[ApiMember(Name="RecordSapCustomerNumber", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty SapCustomerNumber
		{
			get {_sapCustomerNumber = setPropertyValue(_sapCustomerNumber, PropertyIds.RecordSapCustomerNumber);return _sapCustomerNumber;}
			set { _sapCustomerNumber = value;}
		} 
		[DataMember(Name="RecordSapDocumentId")]
		[ApiMember(Name="RecordSapDocumentId", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty SapDocumentId
		{
			get {_sapDocumentId = setPropertyValue(_sapDocumentId, PropertyIds.RecordSapDocumentId);return _sapDocumentId;}
			set { _sapDocumentId = value;}
		} 
		[DataMember(Name="RecordSapDocumentProtection")]
		[ApiMember(Name="RecordSapDocumentProtection", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty SapDocumentProtection
		{
			get {_sapDocumentProtection = setPropertyValue(_sapDocumentProtection, PropertyIds.RecordSapDocumentProtection);return _sapDocumentProtection;}
			set { _sapDocumentProtection = value;}
		} 
		[DataMember(Name="RecordSapDocumentType")]
		[ApiMember(Name="RecordSapDocumentType", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty SapDocumentType
		{
			get {_sapDocumentType = setPropertyValue(_sapDocumentType, PropertyIds.RecordSapDocumentType);return _sapDocumentType;}
			set { _sapDocumentType = value;}
		} 
		[DataMember(Name="RecordSapModifiedDate")]
		[ApiMember(Name="RecordSapModifiedDate", DataType="object",  
				IsRequired=false)]
		public TrimDateTime SapModifiedDate
		{
			get {_sapModifiedDate = setPropertyValue(_sapModifiedDate, PropertyIds.RecordSapModifiedDate);return _sapModifiedDate;}
			set { _sapModifiedDate = value;}
		} 
		[DataMember(Name="RecordSapReposId")]
		[ApiMember(Name="RecordSapReposId", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty SapReposId
		{
			get {_sapReposId = setPropertyValue(_sapReposId, PropertyIds.RecordSapReposId);return _sapReposId;}
			set { _sapReposId = value;}
		} 
		[DataMember(Name="RecordScheduledDisposalDate")]
		[ApiMember(Name="RecordScheduledDisposalDate", DataType="object",  
				IsRequired=false, Verb="GET")]
		public TrimDateTime ScheduledDisposalDate
		{
			get {_scheduledDisposalDate = setPropertyValue(_scheduledDisposalDate, PropertyIds.RecordScheduledDisposalDate);return _scheduledDisposalDate;}
			set { _scheduledDisposalDate = value;}
		} 
		 [ApiAllowableValues("RecordScheduledDisposalMethod", typeof(DisposalType))]
		[ApiMember(Name="RecordScheduledDisposalMethod", DataType="string",  
				IsRequired=false, Verb="GET")]
		[DataMember(Name="RecordScheduledDisposalMethod")]
		public TrimProperty<DisposalType> ScheduledDisposalMethod
		{
			get {_scheduledDisposalMethod = setPropertyValue(_scheduledDisposalMethod, PropertyIds.RecordScheduledDisposalMethod);return _scheduledDisposalMethod;}
			set { _scheduledDisposalMethod = value;}
		} 
		 [ApiAllowableValues("RecordScheduledDisposalStatus", typeof(DisposalScheduleStatus))]
		[ApiMember(Name="RecordScheduledDisposalStatus", DataType="string",  
				IsRequired=false, Verb="GET")]
		[DataMember(Name="RecordScheduledDisposalStatus")]
		public TrimProperty<DisposalScheduleStatus> ScheduledDisposalStatus
		{
			get {_scheduledDisposalStatus = setPropertyValue(_scheduledDisposalStatus, PropertyIds.RecordScheduledDisposalStatus);return _scheduledDisposalStatus;}
			set { _scheduledDisposalStatus = value;}
		} 
		 [ApiAllowableValues("RecordScheduledInactiveStatus", typeof(DisposalScheduleStatus))]
		[ApiMember(Name="RecordScheduledInactiveStatus", DataType="string",  
				IsRequired=false, Verb="GET")]
		[DataMember(Name="RecordScheduledInactiveStatus")]
		public TrimProperty<DisposalScheduleStatus> ScheduledInactiveStatus
		{
			get {_scheduledInactiveStatus = setPropertyValue(_scheduledInactiveStatus, PropertyIds.RecordScheduledInactiveStatus);return _scheduledInactiveStatus;}
			set { _scheduledInactiveStatus = value;}
		} 
		[DataMember(Name="RecordSdmEnvironmentID")]
		[ApiMember(Name="RecordSdmEnvironmentID", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty SdmEnvironmentID
		{
			get {_sdmEnvironmentID = setPropertyValue(_sdmEnvironmentID, PropertyIds.RecordSdmEnvironmentID);return _sdmEnvironmentID;}
			set { _sdmEnvironmentID = value;}
		} 
		[DataMember(Name="RecordSdmFileName")]
		[ApiMember(Name="RecordSdmFileName", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty SdmFileName
		{
			get {_sdmFileName = setPropertyValue(_sdmFileName, PropertyIds.RecordSdmFileName);return _sdmFileName;}
			set { _sdmFileName = value;}
		} 
		[DataMember(Name="RecordSdmFolderName")]
		[ApiMember(Name="RecordSdmFolderName", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty SdmFolderName
		{
			get {_sdmFolderName = setPropertyValue(_sdmFolderName, PropertyIds.RecordSdmFolderName);return _sdmFolderName;}
			set { _sdmFolderName = value;}
		} 
		[DataMember(Name="RecordSdmRunID")]
		[ApiMember(Name="RecordSdmRunID", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty SdmRunID
		{
			get {_sdmRunID = setPropertyValue(_sdmRunID, PropertyIds.RecordSdmRunID);return _sdmRunID;}
			set { _sdmRunID = value;}
		} 
		[DataMember(Name="RecordSecCompliant")]
		[ApiMember(Name="RecordSecCompliant", DataType="boolean",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<bool> SecCompliant
		{
			get {_secCompliant = setPropertyValue(_secCompliant, PropertyIds.RecordSecCompliant);return _secCompliant;}
			set { _secCompliant = value;}
		} 
		[DataMember(Name="RecordSecurity")]
		[ApiMember(Name="RecordSecurity", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty Security
		{
			get {_security = setPropertyValue(_security, PropertyIds.RecordSecurity);return _security;}
			set { _security = value;}
		} 
		[DataMember(Name="RecordSecurityLocks")]
		[ApiMember(Name="RecordSecurityLocks", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty SecurityLocks
		{
			get {_securityLocks = setPropertyValue(_securityLocks, PropertyIds.RecordSecurityLocks);return _securityLocks;}
			set { _securityLocks = value;}
		} 
		[DataMember(Name="RecordSeriesRecord")]
		[ApiMember(Name="RecordSeriesRecord", DataType="object",  
				IsRequired=false)]
		public RecordRef SeriesRecord
		{
			get {_seriesRecord = setPropertyValue(_seriesRecord, PropertyIds.RecordSeriesRecord);return _seriesRecord;}
			set { _seriesRecord = value;}
		} 
		[DataMember(Name="RecordSpFarmGUID")]
		[ApiMember(Name="RecordSpFarmGUID", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty SpFarmGUID
		{
			get {_spFarmGUID = setPropertyValue(_spFarmGUID, PropertyIds.RecordSpFarmGUID);return _spFarmGUID;}
			set { _spFarmGUID = value;}
		} 
		[DataMember(Name="RecordSpGUID")]
		[ApiMember(Name="RecordSpGUID", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty SpGUID
		{
			get {_spGUID = setPropertyValue(_spGUID, PropertyIds.RecordSpGUID);return _spGUID;}
			set { _spGUID = value;}
		} 
		[DataMember(Name="RecordSpListItemCount")]
		[ApiMember(Name="RecordSpListItemCount", DataType="integer",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<int> SpListItemCount
		{
			get {_spListItemCount = setPropertyValue(_spListItemCount, PropertyIds.RecordSpListItemCount);return _spListItemCount;}
			set { _spListItemCount = value;}
		} 
		[DataMember(Name="RecordSpListType")]
		[ApiMember(Name="RecordSpListType", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty SpListType
		{
			get {_spListType = setPropertyValue(_spListType, PropertyIds.RecordSpListType);return _spListType;}
			set { _spListType = value;}
		} 
		[DataMember(Name="RecordSpSiteCollectionGUID")]
		[ApiMember(Name="RecordSpSiteCollectionGUID", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty SpSiteCollectionGUID
		{
			get {_spSiteCollectionGUID = setPropertyValue(_spSiteCollectionGUID, PropertyIds.RecordSpSiteCollectionGUID);return _spSiteCollectionGUID;}
			set { _spSiteCollectionGUID = value;}
		} 
		 [ApiAllowableValues("RecordSpType", typeof(SpElementType))]
		[ApiMember(Name="RecordSpType", DataType="string",  
				IsRequired=false, Verb="GET")]
		[DataMember(Name="RecordSpType")]
		public TrimProperty<SpElementType> SpType
		{
			get {_spType = setPropertyValue(_spType, PropertyIds.RecordSpType);return _spType;}
			set { _spType = value;}
		} 
		[DataMember(Name="RecordSpURL")]
		[ApiMember(Name="RecordSpURL", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty SpURL
		{
			get {_spURL = setPropertyValue(_spURL, PropertyIds.RecordSpURL);return _spURL;}
			set { _spURL = value;}
		} 
		[DataMember(Name="RecordStorageDestructionDate")]
		[ApiMember(Name="RecordStorageDestructionDate", DataType="object",  
				IsRequired=false, Verb="GET")]
		public TrimDateTime StorageDestructionDate
		{
			get {_storageDestructionDate = setPropertyValue(_storageDestructionDate, PropertyIds.RecordStorageDestructionDate);return _storageDestructionDate;}
			set { _storageDestructionDate = value;}
		} 
		[DataMember(Name="RecordSuggestedFileName")]
		[ApiMember(Name="RecordSuggestedFileName", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty SuggestedFileName
		{
			get {_suggestedFileName = setPropertyValue(_suggestedFileName, PropertyIds.RecordSuggestedFileName);return _suggestedFileName;}
			set { _suggestedFileName = value;}
		} 
		[DataMember(Name="RecordTitle")]
		[ApiMember(Name="RecordTitle", DataType="string",  
				IsRequired=true)]
		public TrimStringProperty Title
		{
			// Documented as required. TypedTitle and GeneratedTitle are separate fields.
			get {_title = setPropertyValue(_title, PropertyIds.RecordTitle);return _title;}
			set { _title = value;}
		} 
		[DataMember(Name="RecordTopLevelActions")]
		[ApiMember(Name="RecordTopLevelActions", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty TopLevelActions
		{
			get {_topLevelActions = setPropertyValue(_topLevelActions, PropertyIds.RecordTopLevelActions);return _topLevelActions;}
			set { _topLevelActions = value;}
		} 
		[DataMember(Name="RecordTypedTitle")]
		[ApiMember(Name="RecordTypedTitle", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty TypedTitle
		{
			get {_typedTitle = setPropertyValue(_typedTitle, PropertyIds.RecordTypedTitle);return _typedTitle;}
			set { _typedTitle = value;}
		} 
		[DataMember(Name="RecordViewCounter")]
		[ApiMember(Name="RecordViewCounter", DataType="integer",  
				IsRequired=false, Verb="GET")]
		public TrimProperty<long> ViewCounter
		{
			get {_viewCounter = setPropertyValue(_viewCounter, PropertyIds.RecordViewCounter);return _viewCounter;}
			set { _viewCounter = value;}
		} 
		[DataMember(Name="RecordViewPaneId")]
		[ApiMember(Name="RecordViewPaneId", DataType="string",  
				IsRequired=false, Verb="GET")]
		public TrimStringProperty ViewPaneId
		{
			get {_viewPaneId = setPropertyValue(_viewPaneId, PropertyIds.RecordViewPaneId);return _viewPaneId;}
			set { _viewPaneId = value;}
		} 
		[DataMember(Name="RecordXdmsId")]
		[ApiMember(Name="RecordXdmsId", DataType="string",  
				IsRequired=false)]
		public TrimStringProperty XdmsId
		{
			get {_xdmsId = setPropertyValue(_xdmsId, PropertyIds.RecordXdmsId);return _xdmsId;}
			set { _xdmsId = value;}
		} 
		#endregion
		
		// Property backing variables
		#region Member Variables
		private BooleanWithReason _runHashCheck;
		/// <summary>
		/// The backing fields are only written by the setters and by the read-through in the
		/// getters. NewType and NotesUpdateType have no entry here.
		/// </summary>
		private LocationRef[] _exclusions;
		private RecordChildActions _childActions;
		private RecordChildAction _currentChildAction;
		private DisposalTypesDictionary _canDispose;
		private bool? _hasPDF;
		private bool? _isImage;
		private bool? _isVideo;
		private bool? _isText;
		private bool? _isMobileOfficeEditable;
		private BooleanWithReason _canUndispose;
		private BooleanWithReason _canMakeActive;
		private TextPage _textPage;
		private long[] _contentRemovals;
		private BooleanWithReason _canMakeInactive;
		private Request _currentRequest;
		private CommandIds[] _enabledActionCommandIds;
		private ManageInPlaceProfile _manageInPlaceProfile;
		private string _suggestedNumber;
		private string _logMessage;
		private bool? _makeNewRevision;
		private bool? _keepBookedOut;
		private string _comments;
		private string _checkinAs;
		private long? _copyDocumentFromRecord;
		private long? _createFromCheckinStyle;
		private bool? _delayAnyContainerCreation;
		private OneDriveDocument _setAsOneDriveDocument;
		private long? _allocateContainerForCheckinStyle;
		private string _html;
		private TrimSecurityProfile _securityProfile;
		private TrimStringProperty _recordSecurityLevel;
		private TrimStringProperty _recordSecurityCaveats;
		private BooleanWithReason _hasValidHtml;
		private CopyRecordOptions _copyRecordOptions;
		private List<RecordClientMatterParty> _childClientMatterParties;
		private List<RecordClientMatterRole> _childClientMatterRoles;
		private List<RecordHold> _childHolds;
		private List<RecordJurisdiction> _childJurisdictions;
		private List<RecordKeyword> _childKeywords;
		private List<RecordLinkedDocument> _childLinkedDocuments;
		private List<RecordLocation> _childLocations;
		private List<RecordRelationship> _childRelationships;
		private List<RecordRendition> _childRenditions;
		private List<RecordSapComponent> _childSapComponents;
		private TrimAccessControlList _accessControlList;
		private string [] _allowedAccessControls;
		private TrimStringProperty _accessControl;
		private TrimStringProperty _accessExclusions;
		private TrimProperty<int> _accessionNumber;
		private TrimStringProperty _actions;
		private LocationRef _addressee;
		private TrimStringProperty _aggregatedDisposal;
		private TrimStringProperty _allContacts;
		private TrimStringProperty _allHolds;
		private TrimStringProperty _allMeetings;
		private TrimStringProperty _allParts;
		private TrimStringProperty _allRenditions;
		private TrimStringProperty _allTodoItems;
		private TrimStringProperty _allVersions;
		private TrimProperty<long> _alternateContentsCount;
		private RecordRef _alternativeContainer;
		private TrimStringProperty _alternativeContainers;
		private TrimStringProperty _alternativeContents;
		private TrimDateTime _archivePermDate;
		private TrimDateTime _archiveTransferDate;
		private LocationRef _assignee;
		private TrimProperty<RecLocSubTypes> _assigneeStatus;
		private TrimStringProperty _attachedKeywords;
		private LocationRef _author;
		private TrimDateTime _authorizationDueDate;
		private TrimProperty<AuthorizationMethods> _authorizationMethod;
		private TrimProperty<int> _autoClassificationConfidenceLevel;
		private TrimProperty<AutoRenditionStatus> _autoRenderStatus;
		private TrimProperty<bool> _autoRenderToPDFOnSave;
		private TrimStringProperty _barcode;
		private TrimProperty<bool> _basicMetadataOnly;
		private TrimStringProperty _bccdTo;
		private RecordRef _blueprintTitle;
		private TrimProperty<bool> _bypassRecordTypeAccessControls;
		private TrimProperty<bool> _canUseClassification;
		private TrimStringProperty _ccdTo;
		private LocationRef _checkedInBy;
		private TrimDateTime _checkedInOn;
		private TrimDateTime _checkedOutOn;
		private TrimStringProperty _checkedOutPath;
		private LocationRef _checkedOutTo;
		private TrimProperty<CheckOutStyles> _checkOutType;
		private ClassificationRef _classification;
		private TrimProperty<RecordClass> _classOfRecord;
		private LocationRef _client;
		private TrimStringProperty _clientName;
		private TrimStringProperty _clientNumber;
		private RecordRef _clientRecord;
		private TrimStringProperty _consignment;
		private ConsignmentRef _consignmentObject;
		private RecordRef _container;
		private TrimStringProperty _containerHierarchy;
		private TrimStringProperty _contentId;
		private TrimStringProperty _contents;
		private TrimStringProperty _conversationId;
		private LocationRef _creator;
		private TrimStringProperty _cSdeclassifyDetails;
		private TrimDateTime _cSdeclassifyOn;
		private TrimStringProperty _cSdowngradeDetails;
		private TrimDateTime _cSdowngradeOn;
		private TrimStringProperty _cSguideEntries;
		private TrimStringProperty _cSinitialSecurity;
		private TrimStringProperty _cSlastReviewed;
		private TrimStringProperty _cSlastUpdateDetails;
		private TrimStringProperty _cSsecurityDetails;
		private TrimStringProperty _currentAction;
		private LocationRef _currentActionAssignee;
		private TrimStringProperty _currentActivities;
		private RecordRef _currentVersion;
		private TrimDateTime _dateAssigned;
		private TrimDateTime _dateClosed;
		private TrimDateTime _dateCreated;
		private TrimDateTime _dateDue;
		private TrimDateTime _dateFinalized;
		private TrimDateTime _dateImported;
		private TrimDateTime _dateInactive;
		private TrimDateTime _dateModified;
		private TrimDateTime _datePublished;
		private TrimDateTime _dateReceived;
		private TrimDateTime _dateRecycled;
		private TrimDateTime _dateRegistered;
		private TrimDateTime _dateSuperseded;
		private TrimDateTime _destructionDate;
		private TrimDateTime _disposalDate;
		private TrimProperty<DisposalType> _disposalMethod;
		private TrimProperty<RecordDisp> _disposition;
		private TrimDateTime _dispositionChangedDate;
		private TrimStringProperty _dispositionSchedule;
		private TrimProperty<bool> _documentAttachPending;
		private TrimStringProperty _documentDetails;
		private TrimStringProperty _documentHash;
		private TrimDateTime _documentLastAccessedDate;
		private TrimProperty<bool> _documentMissing;
		private TrimProperty<long> _documentSize;
		private TrimStringProperty _documentType;
		private TrimStringProperty _documentURL;
		private TrimDateTime _draftDueDate;
		private LocationRef _editor;
		private TrimProperty<DocumentEditStatus> _editState;
		private TrimStringProperty _eSource;
		private ElectronicStoreRef _eStore;
		private TrimStringProperty _eStoreId;
		private TrimStringProperty _extension;
		private TrimProperty<bool> _externalEditingComplete;
		private LocationRef _externalEditingCompletedBy;
		private TrimProperty<bool> _externalEditingFinalizeOnCheckin;
		private TrimStringProperty _externalEditorId;
		private TrimStringProperty _externalReference;
		private TrimStringProperty _filePath;
		private TrimProperty<bool> _finalizeOnSave;
		private OriginRef _folderOrigin;
		private TrimStringProperty _foreignBarcode;
		private TrimStringProperty _fullClassification;
		private TrimStringProperty _generatedTitle;
		private TrimStringProperty _gpsLocation;
		private TrimProperty<bool> _hasEmailAttachments;
		private TrimProperty<bool> _hasHold;
		private TrimProperty<bool> _hasHoldAttached;
		private TrimProperty<bool> _hasLinkedDocuments;
		private TrimProperty<bool> _hasNotes;
		private TrimStringProperty _history;
		private LocationRef _homeLocation;
		private TrimProperty<RecLocSubTypes> _homeLocationStatus;
		private SpaceRef _homeSpace;
		private TrimStringProperty _homeSpaceNumber;
		private TrimStringProperty _idolMetadataXML;
		private WorkflowTemplateRef _initiateTemplate;
		private TrimStringProperty _instructions;
		private TrimProperty<bool> _isCheckedOut;
		private TrimProperty<bool> _isContainer;
		private TrimProperty<bool> _isElectronic;
		private TrimProperty<bool> _isEnclosed;
		private TrimProperty<bool> _isInPartSeries;
		private TrimProperty<bool> _isRootOfPartSeries;
		private TrimProperty<bool> _isShared;
		private TrimProperty<bool> _isSigned;
		private TrimStringProperty _jurisdictions;
		private TrimStringProperty _keywords;
		private TrimDateTime _lastActionDate;
		private RecordRef _lastPartRecord;
		private RecordRef _latestVersion;
		private TrimStringProperty _longNumber;
		private TrimDateTime _makeInactiveDate;
		private TrimDateTime _manualDestructionDate;
		private TrimStringProperty _matterName;
		private TrimStringProperty _matterNumber;
		private RecordRef _matterRecord;
		private TrimProperty<MediaTypes> _mediaType;
		private MeetingRef _meeting;
		private TrimStringProperty _messageId;
		private TrimStringProperty _mimeType;
		private TrimStringProperty _movementHistory;
		private TrimStringProperty _myAuthorizationComments;
		private TrimProperty<bool> _myAuthorizationComplete;
		private TrimStringProperty _myReviewComments;
		private TrimProperty<bool> _myReviewComplete;
		private TrimProperty<int> _nbrPages;
		private TrimProperty<bool> _needsAuthorization;
		private TrimProperty<bool> _needsDataEntryForm;
		private TrimProperty<bool> _needsReview;
		private AutoPartRuleRef _newPartCreationRule;
		private RecordRef _nextPartRecord;
		private TrimStringProperty _nextTaskDue;
		private TrimStringProperty _notes;
		private TrimStringProperty _number;
		private OriginRef _originatedFrom;
		private OriginHistoryRef _originatedFromRun;
		private LocationRef _otherContact;
		private TrimStringProperty _overdueActions;
		private LocationRef _ownerLocation;
		private TrimProperty<bool> _preserveHierarchyOnDataEntry;
		private RecordRef _prevPartRecord;
		private LocationRef _primaryContact;
		private TrimStringProperty _priority;
		private TrimProperty<RecycleReasons> _reasonRecycled;
		private RecordTypeRef _recordType;
		private TrimStringProperty _redactedFrom;
		private TrimStringProperty _redactionsOf;
		private RecordRef _relatedRecord;
		private TrimStringProperty _relatedRecs;
		private TrimProperty<int> _renditionCount;
		private LocationRef _representative;
		private TrimStringProperty _requests;
		private ScheduleRef _retentionSchedule;
		private TrimDateTime _returnDueDateTime;
		private TrimDateTime _reviewDate;
		private TrimDateTime _reviewDueDate;
		private TrimProperty<bool> _reviewersCanEdit;
		private TrimProperty<DocumentReviewStates> _reviewState;
		private TrimDateTime _reviewStateDate;
		private TrimProperty<int> _revisionCount;
		private TrimProperty<int> _revisionNumber;
		private RecordRef _rootPartRecord;
		private TrimDateTime _sapArchiveDate;
		private TrimStringProperty _sapArchiveLinkVsn;
		private TrimStringProperty _sapBusinessId;
		private TrimStringProperty _sapBusinessObject;
		private LocationRef _sapCreatorLocUri;
		private TrimStringProperty _sapCreatorName;
		private TrimStringProperty _sapCustomerName;
		private TrimStringProperty _sapCustomerNumber;
		private TrimStringProperty _sapDocumentId;
		private TrimStringProperty _sapDocumentProtection;
		private TrimStringProperty _sapDocumentType;
		private TrimDateTime _sapModifiedDate;
		private TrimStringProperty _sapReposId;
		private TrimDateTime _scheduledDisposalDate;
		private TrimProperty<DisposalType> _scheduledDisposalMethod;
		private TrimProperty<DisposalScheduleStatus> _scheduledDisposalStatus;
		private TrimProperty<DisposalScheduleStatus> _scheduledInactiveStatus;
		private TrimStringProperty _sdmEnvironmentID;
		private TrimStringProperty _sdmFileName;
		private TrimStringProperty _sdmFolderName;
		private TrimStringProperty _sdmRunID;
		private TrimProperty<bool> _secCompliant;
		private TrimStringProperty _security;
		private TrimStringProperty _securityLocks;
		private RecordRef _seriesRecord;
		private TrimStringProperty _spFarmGUID;
		private TrimStringProperty _spGUID;
		private TrimProperty<int> _spListItemCount;
		private TrimStringProperty _spListType;
		private TrimStringProperty _spSiteCollectionGUID;
		private TrimProperty<SpElementType> _spType;
		private TrimStringProperty _spURL;
		private TrimDateTime _storageDestructionDate;
		private TrimStringProperty _suggestedFileName;
		private TrimStringProperty _title;
		private TrimStringProperty _topLevelActions;
		private TrimStringProperty _typedTitle;
		private TrimProperty<long> _viewCounter;
		private TrimStringProperty _viewPaneId;
		private TrimStringProperty _xdmsId;
		#endregion
	}

	
}
