/*
 * Describes a record location as a serializable child object for a ServiceStack API and tags it as
 * the RecordLocation object type. Every property is backed by a private field and exposed under a
 * "RecordLocation"-prefixed wire name. Each getter passes its field and a matching PropertyIds
 * value to setPropertyValue and stores the result back in the field before returning it, so
 * reading a property can replace what the field held. Setters assign the field directly without
 * that call.
 */
using System.Runtime.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;
using IXVEVO.GARROLOR.ServiceModel.Adaptor;


namespace IXVEVO.GARROLOR.ServiceModel {
   /// <summary>
   /// With DataContract, the data contract serializer includes only members marked DataMember and
   /// uses each one's Name as the wire name, so the field names are not serialized.
   /// </summary>
   [DataContract]
	public class RecordLocationRef : TrimChildObject
	{
		/// <summary>
		/// The base class reads the object type from this override, so changing the returned value
		/// changes which kind of object this reference is treated as.
		/// </summary>
		protected override BaseObjectTypes getTrimType()
		{
		    return BaseObjectTypes.RecordLocation;
		}


		/// <summary>
		/// Backing field for Comments; it is null until something assigns it, either the setter or
		/// the getter's setPropertyValue call.
		/// </summary>
		private TrimStringProperty _comments;
		[DataMember(Name="RecordLocationComments")]
	  [ApiMember(Name="RecordLocationComments", DataType="string", IsRequired=false)]
		public TrimStringProperty Comments
		{
			get 
			{
				// The current field value goes in together with the property id, and the return
				// value overwrites the field, so the field always holds whatever the last read
				// produced.
				_comments = this.setPropertyValue(_comments, PropertyIds.RecordLocationComments);

				return _comments;
			}
		    // A value assigned here is kept only until the next read, because the getter writes
		    // the setPropertyValue result back over this field.
		    set { _comments = value; }
		}

		private TrimDateTime _dueDate;
		/// <summary>
		/// The wire name differs from the C# name (DueDate), so clients must send and read
		/// RecordLocationDueDate. DataType "object" in the API metadata reflects that TrimDateTime
		/// is a wrapper type, not a plain string.
		/// </summary>
		[DataMember(Name="RecordLocationDueDate")]
	  [ApiMember(Name="RecordLocationDueDate", DataType="object", IsRequired=false)]
		public TrimDateTime DueDate
		{
			get 
			{
				_dueDate = this.setPropertyValue(_dueDate, PropertyIds.RecordLocationDueDate);

				return _dueDate;
			}
		    set { _dueDate = value; }
		}

		private TrimStringProperty _email;
		/// <summary>
		/// Verb="GET" ties this member's API documentation to GET requests, unlike Comments and
		/// DueDate, which carry no verb.
		/// </summary>
		[DataMember(Name="RecordLocationEmail")]
	  [ApiMember(Name="RecordLocationEmail", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty Email
		{
			get 
			{
				_email = this.setPropertyValue(_email, PropertyIds.RecordLocationEmail);

				return _email;
			}
		    set { _email = value; }
		}

		private TrimStringProperty _faxNo;
		[DataMember(Name="RecordLocationFaxNo")]
	  [ApiMember(Name="RecordLocationFaxNo", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty FaxNo
		{
			get 
			{
				_faxNo = this.setPropertyValue(_faxNo, PropertyIds.RecordLocationFaxNo);

				return _faxNo;
			}
		    set { _faxNo = value; }
		}

		private TrimDateTime _fromDateTime;
		[DataMember(Name="RecordLocationFromDateTime")]
	  [ApiMember(Name="RecordLocationFromDateTime", DataType="object", IsRequired=false)]
		public TrimDateTime FromDateTime
		{
			get 
			{
				_fromDateTime = this.setPropertyValue(_fromDateTime, PropertyIds.RecordLocationFromDateTime);

				return _fromDateTime;
			}
		    set { _fromDateTime = value; }
		}

		private TrimStringProperty _idNumber;
		[DataMember(Name="RecordLocationIdNumber")]
	  [ApiMember(Name="RecordLocationIdNumber", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty IdNumber
		{
			get 
			{
				_idNumber = this.setPropertyValue(_idNumber, PropertyIds.RecordLocationIdNumber);

				return _idNumber;
			}
		    set { _idNumber = value; }
		}

		/// <summary>
		/// Flags use TrimProperty&lt;bool&gt; with DataType "boolean", while text fields use
		/// TrimStringProperty with DataType "string".
		/// </summary>
		private TrimProperty<bool> _isComplete;
		[DataMember(Name="RecordLocationIsComplete")]
	  [ApiMember(Name="RecordLocationIsComplete", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> IsComplete
		{
			get 
			{
				_isComplete = this.setPropertyValue(_isComplete, PropertyIds.RecordLocationIsComplete);

				return _isComplete;
			}
		    set { _isComplete = value; }
		}

		/// <summary>
		/// Same read pattern as IsComplete: the field is refreshed through setPropertyValue with
		/// the RecordLocationIsOverdue id on every get.
		/// </summary>
		private TrimProperty<bool> _isOverdue;
		[DataMember(Name="RecordLocationIsOverdue")]
	  [ApiMember(Name="RecordLocationIsOverdue", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> IsOverdue
		{
			get 
			{
				_isOverdue = this.setPropertyValue(_isOverdue, PropertyIds.RecordLocationIsOverdue);

				return _isOverdue;
			}
		    set { _isOverdue = value; }
		}

		private TrimProperty<bool> _isPrimaryContact;
		[DataMember(Name="RecordLocationIsPrimaryContact")]
	  [ApiMember(Name="RecordLocationIsPrimaryContact", DataType="boolean", IsRequired=false)]
		public TrimProperty<bool> IsPrimaryContact
		{
			get 
			{
				_isPrimaryContact = this.setPropertyValue(_isPrimaryContact, PropertyIds.RecordLocationIsPrimaryContact);

				return _isPrimaryContact;
			}
		    set { _isPrimaryContact = value; }
		}

		/// <summary>
		/// Date-time fields such as this one, DueDate, FromDateTime and ReturnDateTime all use
		/// TrimDateTime and report DataType "object".
		/// </summary>
		private TrimDateTime _latestDateTime;
		[DataMember(Name="RecordLocationLatestDateTime")]
	  [ApiMember(Name="RecordLocationLatestDateTime", DataType="object", IsRequired=false)]
		public TrimDateTime LatestDateTime
		{
			get 
			{
				_latestDateTime = this.setPropertyValue(_latestDateTime, PropertyIds.RecordLocationLatestDateTime);

				return _latestDateTime;
			}
		    set { _latestDateTime = value; }
		}

		private TrimStringProperty _mobileNo;
		[DataMember(Name="RecordLocationMobileNo")]
	  [ApiMember(Name="RecordLocationMobileNo", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty MobileNo
		{
			get 
			{
				_mobileNo = this.setPropertyValue(_mobileNo, PropertyIds.RecordLocationMobileNo);

				return _mobileNo;
			}
		    set { _mobileNo = value; }
		}

		private TrimStringProperty _name;
		[DataMember(Name="RecordLocationName")]
	  [ApiMember(Name="RecordLocationName", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty Name
		{
			get 
			{
				_name = this.setPropertyValue(_name, PropertyIds.RecordLocationName);

				return _name;
			}
		    set { _name = value; }
		}

		/// <summary>
		/// OriginalName uses its own id, RecordLocationOriginalName, separate from Name, so the two
		/// fields are filled independently.
		/// </summary>
		private TrimStringProperty _originalName;
		[DataMember(Name="RecordLocationOriginalName")]
	  [ApiMember(Name="RecordLocationOriginalName", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty OriginalName
		{
			get 
			{
				_originalName = this.setPropertyValue(_originalName, PropertyIds.RecordLocationOriginalName);

				return _originalName;
			}
		    set { _originalName = value; }
		}

		private TrimStringProperty _pAddress;
		[DataMember(Name="RecordLocationPAddress")]
	  [ApiMember(Name="RecordLocationPAddress", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty PAddress
		{
			get 
			{
				_pAddress = this.setPropertyValue(_pAddress, PropertyIds.RecordLocationPAddress);

				return _pAddress;
			}
		    set { _pAddress = value; }
		}

		private TrimStringProperty _phoneNumber;
		[DataMember(Name="RecordLocationPhoneNumber")]
	  [ApiMember(Name="RecordLocationPhoneNumber", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty PhoneNumber
		{
			get 
			{
				_phoneNumber = this.setPropertyValue(_phoneNumber, PropertyIds.RecordLocationPhoneNumber);

				return _phoneNumber;
			}
		    set { _phoneNumber = value; }
		}

		private TrimDateTime _returnDateTime;
		[DataMember(Name="RecordLocationReturnDateTime")]
	  [ApiMember(Name="RecordLocationReturnDateTime", DataType="object", IsRequired=false)]
		public TrimDateTime ReturnDateTime
		{
			get 
			{
				_returnDateTime = this.setPropertyValue(_returnDateTime, PropertyIds.RecordLocationReturnDateTime);

				return _returnDateTime;
			}
		    set { _returnDateTime = value; }
		}

		private TrimStringProperty _sAddress;
		[DataMember(Name="RecordLocationSAddress")]
	  [ApiMember(Name="RecordLocationSAddress", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty SAddress
		{
			get 
			{
				_sAddress = this.setPropertyValue(_sAddress, PropertyIds.RecordLocationSAddress);

				return _sAddress;
			}
		    set { _sAddress = value; }
		}

		/// <summary>
		/// Enum-valued properties wrap the enum in TrimProperty&lt;T&gt;, and their API metadata
		/// reports DataType "string".
		/// </summary>
		private TrimProperty<RecLocSubTypes> _status;
		[DataMember(Name="RecordLocationStatus")]
	  [ApiMember(Name="RecordLocationStatus", DataType="string", IsRequired=false, Verb="GET")]
	  [ApiAllowableValues("RecordLocationStatus", typeof(RecLocSubTypes))]
		public TrimProperty<RecLocSubTypes> Status
		{
			get 
			{
				_status = this.setPropertyValue(_status, PropertyIds.RecordLocationStatus);

				return _status;
			}
		    set { _status = value; }
		}

		private TrimProperty<ContactType> _typeOfContact;
		/// <summary>
		/// Unlike Status and TypeOfRecordLocation, this enum member's ApiMember has no Verb, so it
		/// is documented without a GET restriction.
		/// </summary>
		[DataMember(Name="RecordLocationTypeOfContact")]
	  [ApiMember(Name="RecordLocationTypeOfContact", DataType="string", IsRequired=false)]
	  [ApiAllowableValues("RecordLocationTypeOfContact", typeof(ContactType))]
		public TrimProperty<ContactType> TypeOfContact
		{
			get 
			{
				_typeOfContact = this.setPropertyValue(_typeOfContact, PropertyIds.RecordLocationTypeOfContact);

				return _typeOfContact;
			}
		    set { _typeOfContact = value; }
		}

		private TrimProperty<RecordLocationType> _typeOfRecordLocation;
		[DataMember(Name="RecordLocationTypeOfRecordLocation")]
	  [ApiMember(Name="RecordLocationTypeOfRecordLocation", DataType="string", IsRequired=false, Verb="GET")]
	  [ApiAllowableValues("RecordLocationTypeOfRecordLocation", typeof(RecordLocationType))]
		public TrimProperty<RecordLocationType> TypeOfRecordLocation
		{
			get 
			{
				_typeOfRecordLocation = this.setPropertyValue(_typeOfRecordLocation, PropertyIds.RecordLocationTypeOfRecordLocation);

				return _typeOfRecordLocation;
			}
		    set { _typeOfRecordLocation = value; }
		}

		/// <summary>
		/// WebPage follows the same field, getter and setter shape as every other string property
		/// here, so a new property only needs a field, matching DataMember and ApiMember names, and
		/// its PropertyIds value.
		/// </summary>
		private TrimStringProperty _webPage;
		[DataMember(Name="RecordLocationWebPage")]
	  [ApiMember(Name="RecordLocationWebPage", DataType="string", IsRequired=false, Verb="GET")]
		public TrimStringProperty WebPage
		{
			get 
			{
				// If a PropertyIds value passed here does not match its property, the getter
				// overwrites the field with data for a different property, so each id must stay
				// paired with its field.
				_webPage = this.setPropertyValue(_webPage, PropertyIds.RecordLocationWebPage);

				return _webPage;
			}
		    set { _webPage = value; }
		}



		// ----- Constructors --------

		public RecordLocationRef() {}

	}
}
