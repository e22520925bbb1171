/*
 * Defines the MinuteItem data contract, a TrimMainObject posted to /MinuteItem that declares
 * MinuteItemsResponse as its response type through IReturn. It holds the item's description and
 * motion details, links to its meeting, parent agenda item and item type, read-only document
 * metadata, and a list of MinuteItemActionArising children. Every property reads through the
 * inherited setPropertyValue: the getter passes its backing field with a key, stores the result
 * and returns it, and the setter assigns the field directly. Keys are PropertyIds entries, except
 * for the child list, which uses a literal string.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    ///<Summary>
    ///MinuteItem
    ///</Summary>
    [Route("/MinuteItem", "POST")]
    [ApiAttribute(Description="Update a MinuteItem object.", BodyParameter=0)]
    [DataContract]
    public partial class MinuteItem
        : TrimMainObject
          , IReturn<MinuteItemsResponse>
    {
        ///<Summary>
        ///Get the TrimBaseObjectType.
        ///</Summary>
        protected override BaseObjectTypes getTrimType()
        {
            // Reports BaseObjectTypes.MinuteItem for this main object.
            return BaseObjectTypes.MinuteItem;
        }

        /// <summary>
        /// Child list of action-arising records; it carries DataMember but no ApiMember attribute,
        /// unlike the other members of this class.
        /// </summary>
        List<MinuteItemActionArising> _childActionArisings;
        ///<summary>
        /// .Child Action Arisings
        ///</summary>
        [DataMember(Name="ChildActionArisings")]
        public List<MinuteItemActionArising> ChildActionArisings
        {
            get
            {
                // Keyed by the literal string "ChildActionArisings" rather than a PropertyIds
                // entry, so renaming that string changes the key handed to setPropertyValue.
                _childActionArisings = this.setPropertyValue<List<MinuteItemActionArising>>(_childActionArisings, "ChildActionArisings");
                return _childActionArisings;
            }
            set
            {
                _childActionArisings = value;
            }           
        }

        TrimStringProperty _description;
        ///<summary>
        /// .Description  '_TI_Cmmt_1305033'
        ///</summary>
        [DataMember(Name="MinuteItemDescription")]
        [ApiMember(Name="MinuteItemDescription", IsRequired=true, DataType="string")]
        public TrimStringProperty Description
        {
            get
            {
                // Description is the only member of MinuteItem marked IsRequired=true.
                _description = this.setPropertyValue<GARROLOR.ServiceModel.TrimStringProperty>(_description, PropertyIds.MinuteItemDescription);
                return _description;
            }
            set
            {
                _description = value;
            }           
        }

        TrimDateTime _docDateModified;
        ///<summary>
        /// .Doc Date Modified  '_TI_HlbDtMd_3801018'
        ///</summary>
        [DataMember(Name="MinuteItemDocDateModified")]
        [ApiMember(Verb="GET", Name="MinuteItemDocDateModified", IsRequired=false, DataType="object")]
        public TrimDateTime DocDateModified
        {
            get
            {
                // First of five GET-only document properties (date modified, extension, size,
                // store, store id); the metadata presents them as readable, though their setters
                // still assign the fields.
                _docDateModified = this.setPropertyValue<GARROLOR.ServiceModel.TrimDateTime>(_docDateModified, PropertyIds.MinuteItemDocDateModified);
                return _docDateModified;
            }
            set
            {
                _docDateModified = value;
            }           
        }

        TrimStringProperty _docExtension;
        ///<summary>
        /// .Doc Extension  '_TI_HlbExt_3801018'
        ///</summary>
        [DataMember(Name="MinuteItemDocExtension")]
        [ApiMember(Verb="GET", Name="MinuteItemDocExtension", IsRequired=false, DataType="string")]
        public TrimStringProperty DocExtension
        {
            get
            {
                _docExtension = this.setPropertyValue<GARROLOR.ServiceModel.TrimStringProperty>(_docExtension, PropertyIds.MinuteItemDocExtension);
                return _docExtension;
            }
            set
            {
                _docExtension = value;
            }           
        }

        TrimProperty<System.Int64> _docSize;
        ///<summary>
        /// .Doc Size  '_TI_HlbSz_3801018'
        ///</summary>
        [DataMember(Name="MinuteItemDocSize")]
        [ApiMember(Verb="GET", Name="MinuteItemDocSize", IsRequired=false, DataType="integer")]
        public TrimProperty<System.Int64> DocSize
        {
            get
            {
                // Size is Int64 and documented as integer, so values above the Int32 range still
                // fit.
                _docSize = this.setPropertyValue<GARROLOR.ServiceModel.TrimProperty<System.Int64>>(_docSize, PropertyIds.MinuteItemDocSize);
                return _docSize;
            }
            set
            {
                _docSize = value;
            }           
        }

        ElectronicStoreRef _docStore;
        ///<summary>
        /// .Doc Store  '_TI_HlbStr_3801018'
        ///</summary>
        [DataMember(Name="MinuteItemDocStore")]
        [ApiMember(Verb="GET", Name="MinuteItemDocStore", IsRequired=false, DataType="object")]
        public ElectronicStoreRef DocStore
        {
            get
            {
                // The store comes back as an ElectronicStoreRef object, while DocStoreId below is
                // a plain string property.
                _docStore = this.setPropertyValue<GARROLOR.ServiceModel.ElectronicStoreRef>(_docStore, PropertyIds.MinuteItemDocStore);
                return _docStore;
            }
            set
            {
                _docStore = value;
            }           
        }

        TrimStringProperty _docStoreId;
        ///<summary>
        /// .Doc Store Id  '_TI_HlbStt_3801018'
        ///</summary>
        [DataMember(Name="MinuteItemDocStoreId")]
        [ApiMember(Verb="GET", Name="MinuteItemDocStoreId", IsRequired=false, DataType="string")]
        public TrimStringProperty DocStoreId
        {
            get
            {
                _docStoreId = this.setPropertyValue<GARROLOR.ServiceModel.TrimStringProperty>(_docStoreId, PropertyIds.MinuteItemDocStoreId);
                return _docStoreId;
            }
            set
            {
                _docStoreId = value;
            }           
        }

        TrimProperty<System.Boolean> _isMotion;
        ///<summary>
        /// .Is Motion  '_TI_Imt_1295033'
        ///</summary>
        [DataMember(Name="MinuteItemIsMotion")]
        [ApiMember(Verb="GET", Name="MinuteItemIsMotion", IsRequired=false, DataType="boolean")]
        public TrimProperty<System.Boolean> IsMotion
        {
            get
            {
                // IsMotion is GET-only, whereas Outcome, ProposedBy and SecondedBy below carry no
                // Verb restriction.
                _isMotion = this.setPropertyValue<GARROLOR.ServiceModel.TrimProperty<System.Boolean>>(_isMotion, PropertyIds.MinuteItemIsMotion);
                return _isMotion;
            }
            set
            {
                _isMotion = value;
            }           
        }

        MinuteItemTypeRef _itemType;
        ///<summary>
        /// .Item Type  '_TI_Cat_1305033'
        ///</summary>
        [DataMember(Name="MinuteItemItemType")]
        [ApiMember(Verb="GET", Name="MinuteItemItemType", IsRequired=false, DataType="object")]
        public MinuteItemTypeRef ItemType
        {
            get
            {
                // ItemType, Meeting and ParentAgendaItem are reference objects that ApiMember
                // documents for GET only.
                _itemType = this.setPropertyValue<GARROLOR.ServiceModel.MinuteItemTypeRef>(_itemType, PropertyIds.MinuteItemItemType);
                return _itemType;
            }
            set
            {
                _itemType = value;
            }           
        }

        MeetingRef _meeting;
        ///<summary>
        /// .Meeting  '_TI_RRef_1295033'
        ///</summary>
        [DataMember(Name="MinuteItemMeeting")]
        [ApiMember(Verb="GET", Name="MinuteItemMeeting", IsRequired=false, DataType="object")]
        public MeetingRef Meeting
        {
            get
            {
                _meeting = this.setPropertyValue<GARROLOR.ServiceModel.MeetingRef>(_meeting, PropertyIds.MinuteItemMeeting);
                return _meeting;
            }
            set
            {
                _meeting = value;
            }           
        }

        TrimProperty<System.Int32> _minuteItemOrderNumber;
        ///<summary>
        /// .Meeting  '_TI_Num_1295033'
        ///</summary>
        [DataMember(Name="MinuteItemMinuteItemOrderNumber")]
        [ApiMember(Name="MinuteItemMinuteItemOrderNumber", IsRequired=false, DataType="integer")]
        public TrimProperty<System.Int32> MinuteItemOrderNumber
        {
            get
            {
                // Order number has no Verb restriction, so it is documented as settable, unlike
                // the GET-only Meeting above it.
                _minuteItemOrderNumber = this.setPropertyValue<GARROLOR.ServiceModel.TrimProperty<System.Int32>>(_minuteItemOrderNumber, PropertyIds.MinuteItemMinuteItemOrderNumber);
                return _minuteItemOrderNumber;
            }
            set
            {
                _minuteItemOrderNumber = value;
            }           
        }

        TrimProperty<MotionOutcome> _outcome;
        ///<summary>
        /// .Motion Outcome  '_TI_Out_1295033'
        ///</summary>
        [DataMember(Name="MinuteItemOutcome")]
        [ApiAllowableValues("MinuteItemOutcome", typeof(MotionOutcome))]
        [ApiMember(Name="MinuteItemOutcome", IsRequired=false, DataType="string")]
        public TrimProperty<MotionOutcome> Outcome
        {
            get
            {
                // ApiAllowableValues publishes the MotionOutcome members as the strings accepted
                // for Outcome.
                _outcome = this.setPropertyValue<GARROLOR.ServiceModel.TrimProperty<MotionOutcome>>(_outcome, PropertyIds.MinuteItemOutcome);
                return _outcome;
            }
            set
            {
                _outcome = value;
            }           
        }

        AgendaItemRef _parentAgendaItem;
        ///<summary>
        /// .Parent Agenda Item  '_TI_RRef_1305033'
        ///</summary>
        [DataMember(Name="MinuteItemParentAgendaItem")]
        [ApiMember(Verb="GET", Name="MinuteItemParentAgendaItem", IsRequired=false, DataType="object")]
        public AgendaItemRef ParentAgendaItem
        {
            get
            {
                _parentAgendaItem = this.setPropertyValue<GARROLOR.ServiceModel.AgendaItemRef>(_parentAgendaItem, PropertyIds.MinuteItemParentAgendaItem);
                return _parentAgendaItem;
            }
            set
            {
                _parentAgendaItem = value;
            }           
        }

        LocationRef _proposedBy;
        ///<summary>
        /// .Proposed By  '_TI_RRef_1295033'
        ///</summary>
        [DataMember(Name="MinuteItemProposedBy")]
        [ApiMember(Name="MinuteItemProposedBy", IsRequired=false, DataType="object")]
        public LocationRef ProposedBy
        {
            get
            {
                // ProposedBy and SecondedBy are optional LocationRef values, and each reads
                // through its own PropertyIds entry.
                _proposedBy = this.setPropertyValue<GARROLOR.ServiceModel.LocationRef>(_proposedBy, PropertyIds.MinuteItemProposedBy);
                return _proposedBy;
            }
            set
            {
                _proposedBy = value;
            }           
        }

        LocationRef _secondedBy;
        ///<summary>
        /// .Seconded By  '_TI_RRef_1305033'
        ///</summary>
        [DataMember(Name="MinuteItemSecondedBy")]
        [ApiMember(Name="MinuteItemSecondedBy", IsRequired=false, DataType="object")]
        public LocationRef SecondedBy
        {
            get
            {
                // Same fetch-and-store read as ProposedBy; swapping the two ids would swap the
                // values clients see.
                _secondedBy = this.setPropertyValue<GARROLOR.ServiceModel.LocationRef>(_secondedBy, PropertyIds.MinuteItemSecondedBy);
                return _secondedBy;
            }
            set
            {
                _secondedBy = value;
            }           
        }
    }
}
