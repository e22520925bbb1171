#region Using

#if MICROSOFT_CLIENT
using System.Runtime.Serialization;
#endif
using ServiceStack;

#endregion

namespace IXVEVO.GARROLOR.ServiceModel
{
#if MICROSOFT_CLIENT
    [DataContract]
#endif
	public class ExternalWorkflowTypeRef : TrimMainObjectRef
	{
        /// <returns>The applicable TRIM Base object type</returns>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ExternalWorkflowType;
        }

		private TrimProperty<bool> _autoInitiate;
#if MICROSOFT_CLIENT
        [DataMember(Name = "ExternalWorkflowTypeAutoInitiate")]
#endif
        [ApiMember(Name = "ExternalWorkflowTypeAutoInitiate", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> AutoInitiate
		{
			get
			{
				_autoInitiate = this.setPropertyValue<TrimProperty<bool>>(_autoInitiate, PropertyIds.ExternalWorkflowTypeAutoInitiate);
				return _autoInitiate;
			}
			set { _autoInitiate = value; }
		}

		private TrimStringProperty _hostId;
#if MICROSOFT_CLIENT
        [DataMember(Name = "ExternalWorkflowTypeHostId")]
#endif
        [ApiMember(Name = "ExternalWorkflowTypeHostId", DataType = "string", IsRequired = false)]
		public TrimStringProperty HostId
		{
			get
			{
				_hostId = this.setPropertyValue<TrimStringProperty>(_hostId, PropertyIds.ExternalWorkflowTypeHostId);
				return _hostId;
			}
			set { _hostId = value; }
		}

		private TrimProperty<Icons> _iconId;
#if MICROSOFT_CLIENT
        [DataMember(Name = "ExternalWorkflowTypeIconId")]
#endif
        [ApiAllowableValues("ExternalWorkflowTypeIconId", typeof(Icons))]
        [ApiMember(Name = "ExternalWorkflowTypeIconId", DataType = "string", IsRequired = false)]
		public TrimProperty<Icons> IconId
		{
			get
			{
				_iconId = this.setPropertyValue<TrimProperty<Icons>>(_iconId, PropertyIds.ExternalWorkflowTypeIconId);
				return _iconId;
			}
			set { _iconId = value; }
		}

		private TrimStringProperty _id;
#if MICROSOFT_CLIENT
        [DataMember(Name = "ExternalWorkflowTypeId")]
#endif
        [ApiMember(Name = "ExternalWorkflowTypeId", DataType = "string", IsRequired = true)]
		public TrimStringProperty Id
		{
			get
			{
				_id = this.setPropertyValue<TrimStringProperty>(_id, PropertyIds.ExternalWorkflowTypeId);
				return _id;
			}
			set { _id = value; }
		}

		private TrimStringProperty _launchURL;
#if MICROSOFT_CLIENT
        [DataMember(Name = "ExternalWorkflowTypeLaunchURL")]
#endif
        [ApiMember(Name = "ExternalWorkflowTypeLaunchURL", DataType = "string", IsRequired = false)]
		public TrimStringProperty LaunchURL
		{
			get
			{
				_launchURL = this.setPropertyValue<TrimStringProperty>(_launchURL, PropertyIds.ExternalWorkflowTypeLaunchURL);
				return _launchURL;
			}
			set { _launchURL = value; }
		}

		private TrimStringProperty _launchURLForDetails;
#if MICROSOFT_CLIENT
        [DataMember(Name = "ExternalWorkflowTypeLaunchURLForDetails")]
#endif
        [ApiMember(Name = "ExternalWorkflowTypeLaunchURLForDetails", DataType = "string", IsRequired = false)]
		public TrimStringProperty LaunchURLForDetails
		{
			get
			{
				_launchURLForDetails = this.setPropertyValue<TrimStringProperty>(_launchURLForDetails, PropertyIds.ExternalWorkflowTypeLaunchURLForDetails);
				return _launchURLForDetails;
			}
			set { _launchURLForDetails = value; }
		}

		private TrimStringProperty _launchURLForTaskDetails;
#if MICROSOFT_CLIENT
        [DataMember(Name = "ExternalWorkflowTypeLaunchURLForTaskDetails")]
#endif
        [ApiMember(Name = "ExternalWorkflowTypeLaunchURLForTaskDetails", DataType = "string", IsRequired = false)]
		public TrimStringProperty LaunchURLForTaskDetails
		{
			get
			{
				_launchURLForTaskDetails = this.setPropertyValue<TrimStringProperty>(_launchURLForTaskDetails, PropertyIds.ExternalWorkflowTypeLaunchURLForTaskDetails);
				return _launchURLForTaskDetails;
			}
			set { _launchURLForTaskDetails = value; }
		}

		private TrimStringProperty _launchURLWithRecord;
#if MICROSOFT_CLIENT
        [DataMember(Name = "ExternalWorkflowTypeLaunchURLWithRecord")]
#endif
        [ApiMember(Name = "ExternalWorkflowTypeLaunchURLWithRecord", DataType = "string", IsRequired = false)]
		public TrimStringProperty LaunchURLWithRecord
		{
			get
			{
				_launchURLWithRecord = this.setPropertyValue<TrimStringProperty>(_launchURLWithRecord, PropertyIds.ExternalWorkflowTypeLaunchURLWithRecord);
				return _launchURLWithRecord;
			}
			set { _launchURLWithRecord = value; }
		}

		private TrimStringProperty _name;
#if MICROSOFT_CLIENT
        [DataMember(Name = "ExternalWorkflowTypeName")]
#endif
        [ApiMember(Name = "ExternalWorkflowTypeName", DataType = "string", IsRequired = true)]
		public TrimStringProperty Name
		{
			get
			{
				_name = this.setPropertyValue<TrimStringProperty>(_name, PropertyIds.ExternalWorkflowTypeName);
				return _name;
			}
			set { _name = value; }
		}

		private TrimProperty<bool> _needsInitiatingRecord;
#if MICROSOFT_CLIENT
        [DataMember(Name = "ExternalWorkflowTypeNeedsInitiatingRecord")]
#endif
        [ApiMember(Name = "ExternalWorkflowTypeNeedsInitiatingRecord", DataType = "boolean", IsRequired = false)]
		public TrimProperty<bool> NeedsInitiatingRecord
		{
			get
			{
				_needsInitiatingRecord = this.setPropertyValue<TrimProperty<bool>>(_needsInitiatingRecord, PropertyIds.ExternalWorkflowTypeNeedsInitiatingRecord);
				return _needsInitiatingRecord;
			}
			set { _needsInitiatingRecord = value; }
		}


	} // End ExternalWorkflowTypeRef

} // End Namespace
