/*
 * Models an offline record as a data contract with twenty-one properties, each backed by one
 * private field. Every getter passes its field and a PropertyIds key to the inherited
 * setPropertyValue, stores the returned object back into that same field, then returns it, so a
 * read can replace the field's contents. Every setter only assigns the field, and that value is
 * handed to setPropertyValue on the next read. The getTrimType override ties the object to the
 * OfflineRecord base object type. The attributes give each property an OfflineRecord-prefixed wire
 * name and ServiceStack metadata.
 */
using IXVEVO.GARROLOR.ServiceModel.Adapters;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// With DataContract serialization only members marked DataMember are written or read, so the
    /// unmarked private fields below travel only through their properties and under the names given
    /// there.
    /// </summary>
    [DataContract]
    public class OfflineRecordRef : TrimMainObjectRef
    {
        /// <summary>
        /// Each field holds only what its own setter or its getter's setPropertyValue call last
        /// stored; no other member of this class writes to it.
        /// </summary>
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _authorName;
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> _autoCheckin;
        /// <summary>
        /// Held as TrimProperty&lt;int&gt; and advertised with DataType "integer", like
        /// NextRevision.
        /// </summary>
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<int> _containedItemsCount;
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _containerTitle;
        /// <summary>
        /// The four TrimDateTime fields from here on are advertised with DataType "object" rather
        /// than as strings, so clients should expect a structured value.
        /// </summary>
        private IXVEVO.GARROLOR.ServiceModel.TrimDateTime _dateCheckedOut;
        private IXVEVO.GARROLOR.ServiceModel.TrimDateTime _dateCreated;
        private IXVEVO.GARROLOR.ServiceModel.TrimDateTime _dateModified;
        private IXVEVO.GARROLOR.ServiceModel.TrimDateTime _dateModifiedAtCheckout;
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _extension;
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _fileName;
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _fileType;
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _fullFileName;
        /// <summary>
        /// Three boolean flags follow; each is advertised with DataType "boolean" and, like most
        /// properties here, limited to GET in the metadata.
        /// </summary>
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> _isADocument;
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> _isAFolder;
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> _isEmptyContainer;
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<int> _nextRevision;
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _recordNumber;
        /// <summary>
        /// RecordUri and Size are backed by long, yet both are advertised as "integer", so the
        /// metadata does not separate them from the int-backed ContainedItemsCount and
        /// NextRevision.
        /// </summary>
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<long> _recordUri;
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<long> _size;
        /// <summary>
        /// Holds an OfflineStatus enum value; the Status property lists that enum as its allowable
        /// values while declaring DataType "string".
        /// </summary>
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<IXVEVO.GARROLOR.ServiceModel.OfflineStatus> _status;
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _title;

        /// <summary>
        /// Gets the object's TRIM base object type.
        /// </summary>
        /// <value>
        /// The type of the base object as defined by the appropriate BaseObjectTypes enumeration.
        /// </value>
        protected override global::IXVEVO.GARROLOR.ServiceModel.BaseObjectTypes getTrimType()
        {
            // The result is a fixed enum member that reads no instance state, so every
            // OfflineRecordRef reports the same base object type whatever its field values.
            return global::IXVEVO.GARROLOR.ServiceModel.BaseObjectTypes.OfflineRecord;
        }

        /// <value>
        /// The 'AuthorName' property of the OfflineRecord RecordType instance.
        /// </value>
		[DataMember(Name="OfflineRecordAuthorName")]
        [ApiMember(Name="OfflineRecordAuthorName", DataType="string", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty AuthorName 
		{ 
			// A read is not a plain field fetch: it always goes through setPropertyValue with the
			// OfflineRecordAuthorName key before anything is returned.
			get 
			{
				this._authorName = base.setPropertyValue(this._authorName, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.OfflineRecordAuthorName);
				// Returning the field after the assignment means the caller gets the object
				// setPropertyValue produced, not the value the field held before the call.
				return this._authorName;
			}
			// Assigning here skips setPropertyValue; for example, a value set now is passed as the
			// first argument of setPropertyValue on the next read of AuthorName.
			set { this._authorName = value; }
		}

        /// <value>
        /// The 'AutoCheckin' property of the OfflineRecord RecordType instance.
        /// </value>
		[DataMember(Name="OfflineRecordAutoCheckin")]
        [ApiMember(Name="OfflineRecordAutoCheckin", DataType="boolean", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> AutoCheckin 
		{ 
			get 
			{
				// Same pattern as AuthorName with the OfflineRecordAutoCheckin key; dropping the
				// assignment would leave the field unchanged and return whatever it held before.
				this._autoCheckin = base.setPropertyValue(this._autoCheckin, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.OfflineRecordAutoCheckin);
				return this._autoCheckin;
			}
			set { this._autoCheckin = value; }
		}

        /// <value>
        /// The 'ContainedItemsCount' property of the OfflineRecord RecordType instance.
        /// </value>
		[DataMember(Name="OfflineRecordContainedItemsCount")]
        [ApiMember(Name="OfflineRecordContainedItemsCount", DataType="integer", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimProperty<int> ContainedItemsCount 
		{ 
			get 
			{
				// The key must match this property; pairing the field with another PropertyIds
				// member would route a different property's value into ContainedItemsCount.
				this._containedItemsCount = base.setPropertyValue(this._containedItemsCount, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.OfflineRecordContainedItemsCount);
				return this._containedItemsCount;
			}
			set { this._containedItemsCount = value; }
		}

        /// <value>
        /// The 'ContainerTitle' property of the OfflineRecord RecordType instance.
        /// </value>
		[DataMember(Name="OfflineRecordContainerTitle")]
        [ApiMember(Name="OfflineRecordContainerTitle", DataType="string", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty ContainerTitle 
		{ 
			get 
			{
				// The ContainerTitle getter follows the same store-then-return order so repeated
				// reads each pass the latest stored object back to setPropertyValue.
				this._containerTitle = base.setPropertyValue(this._containerTitle, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.OfflineRecordContainerTitle);
				return this._containerTitle;
			}
			set { this._containerTitle = value; }
		}

        /// <value>
        /// The 'DateCheckedOut' property of the OfflineRecord RecordType instance.
        /// </value>
		[DataMember(Name="OfflineRecordDateCheckedOut")]
        [ApiMember(Name="OfflineRecordDateCheckedOut", DataType="object", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimDateTime DateCheckedOut 
		{ 
			get 
			{
				// Reads DateCheckedOut through the OfflineRecordDateCheckedOut key and keeps the
				// returned TrimDateTime in the field.
				this._dateCheckedOut = base.setPropertyValue(this._dateCheckedOut, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.OfflineRecordDateCheckedOut);
				return this._dateCheckedOut;
			}
			set { this._dateCheckedOut = value; }
		}

        /// <value>
        /// The 'DateCreated' property of the OfflineRecord RecordType instance.
        /// </value>
		[DataMember(Name="OfflineRecordDateCreated")]
        [ApiMember(Name="OfflineRecordDateCreated", DataType="object", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimDateTime DateCreated 
		{ 
			get 
			{
				this._dateCreated = base.setPropertyValue(this._dateCreated, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.OfflineRecordDateCreated);
				return this._dateCreated;
			}
			set { this._dateCreated = value; }
		}

        /// <value>
        /// The 'DateModified' property of the OfflineRecord RecordType instance.
        /// </value>
		[DataMember(Name="OfflineRecordDateModified")]
        [ApiMember(Name="OfflineRecordDateModified", DataType="object", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimDateTime DateModified 
		{ 
			get 
			{
				// DateModified and DateModifiedAtCheckout are separate fields with separate keys,
				// so setting one never changes the other.
				this._dateModified = base.setPropertyValue(this._dateModified, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.OfflineRecordDateModified);
				return this._dateModified;
			}
			set { this._dateModified = value; }
		}

        /// <value>
        /// The 'DateModifiedAtCheckout' property of the OfflineRecord RecordType instance.
        /// </value>
		[DataMember(Name="OfflineRecordDateModifiedAtCheckout")]
        [ApiMember(Name="OfflineRecordDateModifiedAtCheckout", DataType="object", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimDateTime DateModifiedAtCheckout 
		{ 
			get 
			{
				// Uses the OfflineRecordDateModifiedAtCheckout key; its result replaces only
				// _dateModifiedAtCheckout.
				this._dateModifiedAtCheckout = base.setPropertyValue(this._dateModifiedAtCheckout, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.OfflineRecordDateModifiedAtCheckout);
				return this._dateModifiedAtCheckout;
			}
			set { this._dateModifiedAtCheckout = value; }
		}

        /// <value>
        /// The 'Extension' property of the OfflineRecord RecordType instance.
        /// </value>
		[DataMember(Name="OfflineRecordExtension")]
        [ApiMember(Name="OfflineRecordExtension", DataType="string", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty Extension 
		{ 
			get 
			{
				// Extension, FileName, FileType and FullFileName are four independent string
				// fields; nothing in this class derives one from another.
				this._extension = base.setPropertyValue(this._extension, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.OfflineRecordExtension);
				return this._extension;
			}
			set { this._extension = value; }
		}

        /// <value>
        /// The 'FileName' property of the OfflineRecord RecordType instance.
        /// </value>
		[DataMember(Name="OfflineRecordFileName")]
        [ApiMember(Name="OfflineRecordFileName", DataType="string", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty FileName 
		{ 
			get 
			{
				this._fileName = base.setPropertyValue(this._fileName, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.OfflineRecordFileName);
				return this._fileName;
			}
			set { this._fileName = value; }
		}

        /// <value>
        /// The 'FileType' property of the OfflineRecord RecordType instance.
        /// </value>
		[DataMember(Name="OfflineRecordFileType")]
        [ApiMember(Name="OfflineRecordFileType", DataType="string", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty FileType 
		{ 
			get 
			{
				// Passes _fileType with the OfflineRecordFileType key and stores the result before
				// returning it.
				this._fileType = base.setPropertyValue(this._fileType, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.OfflineRecordFileType);
				return this._fileType;
			}
			set { this._fileType = value; }
		}

        /// <value>
        /// The 'FullFileName' property of the OfflineRecord RecordType instance.
        /// </value>
		[DataMember(Name="OfflineRecordFullFileName")]
        [ApiMember(Name="OfflineRecordFullFileName", DataType="string", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty FullFileName 
		{ 
			get 
			{
				// FullFileName has its own key and field, so it is not built from FileName and
				// Extension by this class.
				this._fullFileName = base.setPropertyValue(this._fullFileName, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.OfflineRecordFullFileName);
				return this._fullFileName;
			}
			set { this._fullFileName = value; }
		}

        /// <value>
        /// The 'IsADocument' property of the OfflineRecord RecordType instance.
        /// </value>
		[DataMember(Name="OfflineRecordIsADocument")]
        [ApiMember(Name="OfflineRecordIsADocument", DataType="boolean", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> IsADocument 
		{ 
			get 
			{
				// IsADocument is read through its own key; this class sets no relation between it
				// and IsAFolder or IsEmptyContainer.
				this._isADocument = base.setPropertyValue(this._isADocument, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.OfflineRecordIsADocument);
				return this._isADocument;
			}
			set { this._isADocument = value; }
		}

		/// <summary>
        /// Return TRUE if this is a folder record attached to a file system (or file plan) position.
        /// </summary>
        /// <value>
        /// The 'IsAFolder' property of the OfflineRecord RecordType instance.
        /// </value>
		[DataMember(Name="OfflineRecordIsAFolder")]
        [ApiMember(Name="OfflineRecordIsAFolder", DataType="boolean", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> IsAFolder 
		{ 
			get 
			{
				// Same store-then-return pattern under the OfflineRecordIsAFolder key.
				this._isAFolder = base.setPropertyValue(this._isAFolder, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.OfflineRecordIsAFolder);
				return this._isAFolder;
			}
			set { this._isAFolder = value; }
		}

        /// <value>
        /// The 'IsEmptyContainer' property of the OfflineRecord RecordType instance.
        /// </value>
		[DataMember(Name="OfflineRecordIsEmptyContainer")]
        [ApiMember(Name="OfflineRecordIsEmptyContainer", DataType="boolean", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> IsEmptyContainer 
		{ 
			get 
			{
				// The IsEmptyContainer flag comes from its own key; this class does not compute it
				// from ContainedItemsCount.
				this._isEmptyContainer = base.setPropertyValue(this._isEmptyContainer, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.OfflineRecordIsEmptyContainer);
				return this._isEmptyContainer;
			}
			set { this._isEmptyContainer = value; }
		}

        /// <value>
        /// The 'NextRevision' property of the OfflineRecord RecordType instance.
        /// </value>
		[DataMember(Name="OfflineRecordNextRevision")]
        [ApiMember(Name="OfflineRecordNextRevision", DataType="integer", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimProperty<int> NextRevision 
		{ 
			get 
			{
				// The NextRevision getter passes _nextRevision with the OfflineRecordNextRevision
				// key and keeps the returned object.
				this._nextRevision = base.setPropertyValue(this._nextRevision, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.OfflineRecordNextRevision);
				return this._nextRevision;
			}
			set { this._nextRevision = value; }
		}

        /// <value>
        /// The 'RecordNumber' property of the OfflineRecord RecordType instance.
        /// </value>
		[DataMember(Name="OfflineRecordRecordNumber")]
        [ApiMember(Name="OfflineRecordRecordNumber", DataType="string", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty RecordNumber 
		{ 
			get 
			{
				// RecordNumber is a string property while RecordUri is a long one; each is read
				// through its own key.
				this._recordNumber = base.setPropertyValue(this._recordNumber, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.OfflineRecordRecordNumber);
				return this._recordNumber;
			}
			set { this._recordNumber = value; }
		}

        /// <value>
        /// The 'RecordUri' property of the OfflineRecord RecordType instance.
        /// </value>
		[DataMember(Name="OfflineRecordRecordUri")]
        [ApiMember(Name="OfflineRecordRecordUri", DataType="integer", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimProperty<long> RecordUri 
		{ 
			get 
			{
				// The value returned by setPropertyValue replaces _recordUri before it is handed
				// back to the caller.
				this._recordUri = base.setPropertyValue(this._recordUri, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.OfflineRecordRecordUri);
				return this._recordUri;
			}
			set { this._recordUri = value; }
		}

        /// <value>
        /// The 'Size' property of the OfflineRecord RecordType instance.
        /// </value>
		[DataMember(Name="OfflineRecordSize")]
        [ApiMember(Name="OfflineRecordSize", DataType="integer", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimProperty<long> Size 
		{ 
			get 
			{
				// The Size getter uses the OfflineRecordSize key and stores the result in _size
				// before returning it.
				this._size = base.setPropertyValue(this._size, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.OfflineRecordSize);
				return this._size;
			}
			set { this._size = value; }
		}

        /// <value>
        /// The 'Status' property of the OfflineRecord RecordType instance.
        /// </value>
		[DataMember(Name="OfflineRecordStatus")]
		[global::ServiceStack.ApiAllowableValuesAttribute("OfflineRecordStatus", typeof(IXVEVO.GARROLOR.ServiceModel.OfflineStatus))]
        [ApiMember(Name="OfflineRecordStatus", DataType="string", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimProperty<IXVEVO.GARROLOR.ServiceModel.OfflineStatus> Status 
		{ 
			get 
			{
				// Status follows the same pattern, so the enum wrapper returned here is whatever
				// setPropertyValue produced for the OfflineRecordStatus key.
				this._status = base.setPropertyValue(this._status, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.OfflineRecordStatus);
				return this._status;
			}
			set { this._status = value; }
		}

        /// <value>
        /// The 'Title' property of the OfflineRecord RecordType instance.
        /// </value>
		[DataMember(Name="OfflineRecordTitle")]
        [ApiMember(Name="OfflineRecordTitle", DataType="string", IsRequired=true)]
		public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty Title 
		{ 
			// Title is the only property here marked IsRequired and the only one whose ApiMember
			// entry is not limited to the GET verb.
			get 
			{
				this._title = base.setPropertyValue(this._title, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.OfflineRecordTitle);
				return this._title;
			}
			// As with every setter in this class, the value is stored as given and is passed to
			// setPropertyValue only on the next read.
			set { this._title = value; }
		}
    }
}
