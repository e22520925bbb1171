using System.Runtime.Serialization;
using ServiceStack;
namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// This client side TRIM object represents the record rendition entity. 
	/// </summary>
	[ DataContract ]
	public class RecordRenditionRef : TrimChildObject
	{
		/// <summary>
		/// Gets the TRIM base object type.
		/// </summary>
		/// <returns>TRIM object type(s).</returns>
		protected override BaseObjectTypes getTrimType () 
		{
			// The object type has to match the rendition entity so that the PropertyIds values
			// used below resolve against the right schema.
			return BaseObjectTypes.RecordRendition;
		}

		/// <summary>
		/// TrimDateTime is published as DataType "object" because it is a wrapper type and not a
		/// plain date string.
		/// </summary>
		TrimDateTime _addedOn;

		/// <summary>
		///		Gets or sets the value of the dat added to trim.
		/// </summary>
		[ApiMember ( Name = "RecordRenditionAddedOn", Verb = "GET", DataType = "object", IsRequired = false ) ]
		[ DataMember ( Name = "RecordRenditionAddedOn" ) ]
		public TrimDateTime AddedOn {
			get { _addedOn = setPropertyValue < TrimDateTime > ( _addedOn, PropertyIds.RecordRenditionAddedOn); return _addedOn; }
			set { _addedOn = value; }
		}

		TrimProperty<long> _bytes;

		/// <summary>
		///		Gets the number of bytes in the record rendition.
		/// </summary>
		/// <remarks>This property is read-only.</remarks>
		[ApiMember ( Name = "RecordRenditionBytes", Verb = "GET", DataType = "integer", IsRequired = false ) ]
		[ DataMember ( Name = "RecordRenditionBytes" ) ]
		public TrimProperty<long> Bytes {
			// Bytes is a long so that rendition sizes above 2 GB (int.MaxValue, about 2.1 billion
			// bytes) still fit.
			get { _bytes = setPropertyValue < TrimProperty<long> > ( _bytes, PropertyIds.RecordRenditionBytes); return _bytes; }
			set { _bytes = value; }
		}

		TrimDateTime _checkedInOn;

		/// <summary>
		///		Gets or sets the modified date and time that the record rendition to check-in.
		/// </summary>
		[ApiMember ( Name = "RecordRenditionCheckedInOn", Verb = "GET", DataType = "object", IsRequired = false ) ]
		[ DataMember ( Name = "RecordRenditionCheckedInOn" ) ]
		public TrimDateTime CheckedInOn {
			get { _checkedInOn = setPropertyValue < TrimDateTime > ( _checkedInOn, PropertyIds.RecordRenditionCheckedInOn); return _checkedInOn; }
			set { _checkedInOn = value; }
		}

		TrimProperty<int> _confidenceLevel;

		/// <summary>
		///		Gets or sets the indexing confidence level for the record rendition.
		/// </summary>
		/// <remarks>The initial default value of this property is 0.</remarks>
		[ApiMember ( Name = "RecordRenditionConfidenceLevel", DataType = "integer", IsRequired = false ) ]
		[ DataMember ( Name = "RecordRenditionConfidenceLevel" ) ]
		public TrimProperty<int> ConfidenceLevel {
			// This member has no Verb on ApiMember, unlike the GET-only members, which matches the
			// "Gets or sets" wording in its documentation.
			get { _confidenceLevel = setPropertyValue < TrimProperty<int> > ( _confidenceLevel, PropertyIds.RecordRenditionConfidenceLevel); return _confidenceLevel; }
			set { _confidenceLevel = value; }
		}

		TrimDateTime _dateModified;

		/// <summary>
		///		• Gets the date that the record rendition was last modified.
		/// </summary>
		/// <remarks>This property is read-only.</remarks>
		[ApiMember ( Name = "RecordRenditionDateModified", Verb = "GET", DataType = "object", IsRequired = false ) ]
		[ DataMember ( Name = "RecordRenditionDateModified" ) ]
		public TrimDateTime DateModified {
			get { _dateModified = setPropertyValue < TrimDateTime > ( _dateModified, PropertyIds.RecordRenditionDateModified); return _dateModified; }
			set { _dateModified = value; }
		}

		TrimStringProperty _description;

		/// <summary>
		///		Gets or sets the optional description of the record rendition.
		/// </summary>
		/// <remarks>The initial default value of this property is empty.</remarks>
		[ApiMember ( Name = "RecordRenditionDescription", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "RecordRenditionDescription" ) ]
		public TrimStringProperty Description {
			get { _description = setPropertyValue < TrimStringProperty > ( _description, PropertyIds.RecordRenditionDescription); return _description; }
			set { _description = value; }
		}

		TrimStringProperty _eStoreId;

		/// <summary>
		///		Gets the eStore Id of the associated attachment.
		/// </summary>
		/// <remarks>This property is read-only.</remarks>
		/// <remarks>The initial default value of this property is empty.</remarks>
		[ApiMember ( Name = "RecordRenditionEStoreId", Verb = "GET", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "RecordRenditionEStoreId" ) ]
		public TrimStringProperty EStoreId {
			// The setter stays public even for read-only members; whatever is written here is kept
			// only on this client object.
			get { _eStoreId = setPropertyValue < TrimStringProperty > ( _eStoreId, PropertyIds.RecordRenditionEStoreId); return _eStoreId; }
			set { _eStoreId = value; }
		}

		TrimStringProperty _extension;

		/// <summary>
		///		Gets the extension of the TRIM alternative or the file type of the native file.
		/// </summary>
		/// <remarks>This property is read-only.</remarks>
		[ApiMember ( Name = "RecordRenditionExtension", Verb = "GET", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "RecordRenditionExtension" ) ]
		public TrimStringProperty Extension {
			get { _extension = setPropertyValue < TrimStringProperty > ( _extension, PropertyIds.RecordRenditionExtension); return _extension; }
			set { _extension = value; }
		}

		TrimStringProperty _mimeType;

		/// <summary>
		///		Gets or sets the mime type of the record rendition.
		/// </summary>
		/// <remarks>The initial default value of this property is empty.</remarks>
		[ApiMember ( Name = "RecordRenditionMimeType", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "RecordRenditionMimeType" ) ]
		public TrimStringProperty MimeType {
			get { _mimeType = setPropertyValue < TrimStringProperty > ( _mimeType, PropertyIds.RecordRenditionMimeType); return _mimeType; }
			set { _mimeType = value; }
		}

		TrimProperty<int> _nbrPages;

		/// <summary>
		///		Gets or sets the number of pages for the associated record.
		/// </summary>
		/// <remarks>The initial default value of this property is 1.</remarks>
		[ApiMember ( Name = "RecordRenditionNbrPages", DataType = "integer", IsRequired = false ) ]
		[ DataMember ( Name = "RecordRenditionNbrPages" ) ]
		public TrimProperty<int> NbrPages {
			// NbrPages and PageNumber both default to 1, so a single-page attachment has NbrPages
			// 1 and PageNumber 1.
			get { _nbrPages = setPropertyValue < TrimProperty<int> > ( _nbrPages, PropertyIds.RecordRenditionNbrPages); return _nbrPages; }
			set { _nbrPages = value; }
		}

		TrimStringProperty _notes;

		/// <summary>
		///		Gets or sets additional comments or notes on the record rendition.
		/// </summary>
		/// <remarks>You can set this property to null.</remarks>
		/// <remarks>The initial default value of this property is empty.</remarks>
		[ApiMember ( Name = "RecordRenditionNotes", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "RecordRenditionNotes" ) ]
		public TrimStringProperty Notes {
			get { _notes = setPropertyValue < TrimStringProperty > ( _notes, PropertyIds.RecordRenditionNotes); return _notes; }
			set { _notes = value; }
		}

		TrimProperty<int> _pageNumber;

		/// <summary>
		///		Gets or sets the page number of the attachment in the record.
		/// </summary>
		/// <remarks>The initial default value of this property is 1.</remarks>
		[ApiMember ( Name = "RecordRenditionPageNumber", DataType = "integer", IsRequired = false ) ]
		[ DataMember ( Name = "RecordRenditionPageNumber" ) ]
		public TrimProperty<int> PageNumber {
			get { _pageNumber = setPropertyValue < TrimProperty<int> > ( _pageNumber, PropertyIds.RecordRenditionPageNumber); return _pageNumber; }
			set { _pageNumber = value; }
		}

		TrimProperty<RenditionType> _typeOfRendition;

		/// <summary>
		///		Gets or sets the type of the rendition.
		/// </summary>
		/// <remarks>The initial default value of this property is "Document (1)".</remarks>
		[ApiMember ( Name = "RecordRenditionTypeOfRendition", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "RecordRenditionTypeOfRendition" ) ]
		[ApiAllowableValues ( "RecordRenditionTypeOfRendition", typeof(RenditionType))]
		public TrimProperty<RenditionType> TypeOfRendition {
			// The value is sent by enum name; renaming a RenditionType member changes the wire
			// value.
			get { _typeOfRendition = setPropertyValue < TrimProperty<RenditionType> > ( _typeOfRendition, PropertyIds.RecordRenditionTypeOfRendition); return _typeOfRendition; }
			set { _typeOfRendition = value; }
		}
	}
}
