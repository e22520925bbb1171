using IXVEVO.GARROLOR.ServiceModel.Adapters;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Only members marked DataMember are serialized. Each wire name carries the "MinuteItem"
    /// prefix, so renaming one breaks clients that bind to it.
    /// </summary>
    [DataContract]
    public class MinuteItemRef : TrimMainObjectRef
    {
        /// <summary>
        /// Each backing field caches a property wrapper. The matching getter passes it to
        /// setPropertyValue together with the property id.
        /// </summary>
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _description;
        private IXVEVO.GARROLOR.ServiceModel.TrimDateTime _docDateModified;
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _docExtension;
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<long> _docSize;
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _docStoreId;
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> _isMotion;
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<int> _minuteItemOrderNumber;
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<IXVEVO.GARROLOR.ServiceModel.MotionOutcome> _outcome;

        /// <summary>
        /// Gets the object's TRIM base object type.
        /// </summary>
        /// <value>
        /// The type of the base object as defined by the appropriate BaseObjectTypes enumeration.
        /// </value>
        protected override global::IXVEVO.GARROLOR.ServiceModel.BaseObjectTypes getTrimType()
        {
            // Identifies this contract as a minute item. The base class relies on this override,
            // so changing it makes the reference stand for a different kind of object.
            return global::IXVEVO.GARROLOR.ServiceModel.BaseObjectTypes.MinuteItem;
        }

		/// <summary>
        /// Gets or sets the description of a vote.
        /// </summary>
        /// <value>
        /// The 'Description' property of the MinuteItem RecordType instance.
        /// </value>
		[DataMember(Name="MinuteItemDescription")]
        [ApiMember(Name="MinuteItemDescription", DataType="string", IsRequired=true)]
		public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty Description 
		{ 
			// Reading has a side effect: whatever setPropertyValue returns replaces the cached
			// field before it is returned.
			get 
			{
				// The field and the MinuteItemDescription id go in together, so the result depends
				// on both the cached value and the id.
				this._description = base.setPropertyValue(this._description, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MinuteItemDescription);
				return this._description;
			}
			// The setter stores the value directly and does not pass it through setPropertyValue;
			// any adjustment happens on the next read.
			set { this._description = value; }
		}

		/// <summary>
        /// Gets or sets the date and time of last file modification of the minute item within the document store.
        /// </summary>
        /// <value>
        /// The 'DocDateModified' property of the MinuteItem RecordType instance.
        /// </value>
		[DataMember(Name="MinuteItemDocDateModified")]
        [ApiMember(Name="MinuteItemDocDateModified", DataType="object", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimDateTime DocDateModified 
		{ 
			// Verb="GET" documents this member for GET only, so the API docs show it as read-only
			// even though a public setter exists.
			get 
			{
				this._docDateModified = base.setPropertyValue(this._docDateModified, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MinuteItemDocDateModified);
				return this._docDateModified;
			}
			set { this._docDateModified = value; }
		}

		/// <summary>
        /// Gets or sets the file extension of the minute item within the document store.
        /// </summary>
        /// <value>
        /// The 'DocExtension' property of the MinuteItem RecordType instance.
        /// </value>
		[DataMember(Name="MinuteItemDocExtension")]
        [ApiMember(Name="MinuteItemDocExtension", DataType="string", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty DocExtension 
		{ 
			get 
			{
				this._docExtension = base.setPropertyValue(this._docExtension, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MinuteItemDocExtension);
				return this._docExtension;
			}
			set { this._docExtension = value; }
		}

		/// <summary>
        /// Gets or sets the size (in bytes) of the item within the document store.
        /// </summary>
        /// <value>
        /// The 'DocSize' property of the MinuteItem RecordType instance.
        /// </value>
		[DataMember(Name="MinuteItemDocSize")]
        [ApiMember(Name="MinuteItemDocSize", DataType="integer", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimProperty<long> DocSize 
		{ 
			get 
			{
				// Size is held as long, while the API docs report it as "integer".
				this._docSize = base.setPropertyValue(this._docSize, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MinuteItemDocSize);
				return this._docSize;
			}
			set { this._docSize = value; }
		}

		/// <summary>
        /// Gets or sets the file ID of the file in the document store.
        /// </summary>
        /// <value>
        /// The 'DocStoreId' property of the MinuteItem RecordType instance.
        /// </value>
		[DataMember(Name="MinuteItemDocStoreId")]
        [ApiMember(Name="MinuteItemDocStoreId", DataType="string", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty DocStoreId 
		{ 
			get 
			{
				this._docStoreId = base.setPropertyValue(this._docStoreId, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MinuteItemDocStoreId);
				return this._docStoreId;
			}
			set { this._docStoreId = value; }
		}

		/// <summary>
        /// Returns whether the minut item is a motion (and not a discussion item)
        /// </summary>
        /// <value>
        /// The 'IsMotion' property of the MinuteItem RecordType instance.
        /// </value>
		[DataMember(Name="MinuteItemIsMotion")]
        [ApiMember(Name="MinuteItemIsMotion", DataType="boolean", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimProperty<bool> IsMotion 
		{ 
			get 
			{
				// The same lazy pattern applies: the getter can replace a value assigned through
				// the setter with whatever setPropertyValue returns.
				this._isMotion = base.setPropertyValue(this._isMotion, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MinuteItemIsMotion);
				return this._isMotion;
			}
			set { this._isMotion = value; }
		}

		/// <summary>
        /// Gets or sets the order number of the minute item.
        /// </summary>
        /// <value>
        /// The 'MinuteItemOrderNumber' property of the MinuteItem RecordType instance.
        /// </value>
		[DataMember(Name="MinuteItemMinuteItemOrderNumber")]
        [ApiMember(Name="MinuteItemMinuteItemOrderNumber", DataType="integer", IsRequired=false)]
		public IXVEVO.GARROLOR.ServiceModel.TrimProperty<int> MinuteItemOrderNumber 
		{ 
			// The wire name repeats the prefix ("MinuteItemMinuteItemOrderNumber"). Clients bind
			// to that exact string, so it must stay as written.
			get 
			{
				this._minuteItemOrderNumber = base.setPropertyValue(this._minuteItemOrderNumber, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MinuteItemMinuteItemOrderNumber);
				return this._minuteItemOrderNumber;
			}
			set { this._minuteItemOrderNumber = value; }
		}

		/// <summary>
        /// Gets or sets the outcome of a motion.
        /// </summary>
        /// <value>
        /// The 'Outcome' property of the MinuteItem RecordType instance.
        /// </value>
		[DataMember(Name="MinuteItemOutcome")]
		[global::ServiceStack.ApiAllowableValuesAttribute("MinuteItemOutcome", typeof(IXVEVO.GARROLOR.ServiceModel.MotionOutcome))]
        [ApiMember(Name="MinuteItemOutcome", DataType="string", IsRequired=false)]
		public IXVEVO.GARROLOR.ServiceModel.TrimProperty<IXVEVO.GARROLOR.ServiceModel.MotionOutcome> Outcome 
		{ 
			// The docs advertise this as a string limited to the MotionOutcome names listed by
			// ApiAllowableValues.
			get 
			{
				this._outcome = base.setPropertyValue(this._outcome, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MinuteItemOutcome);
				return this._outcome;
			}
			set { this._outcome = value; }
		}
    }
}
