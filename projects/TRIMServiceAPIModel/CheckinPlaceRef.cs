/*
 * Describes a check-in place as a serializable main object built on TrimMainObjectRef. getTrimType
 * names BaseObjectTypes.CheckinPlace. Each getter passes its backing field and PropertyIds key to
 * the inherited setPropertyValue, stores the result and returns it, and each setter writes the
 * field directly. The ApiMember entries mark Name as required and PlaceType as GET-only, and the
 * rest are optional for every verb.
 */
using IXVEVO.GARROLOR.Service;
using ServiceStack;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [DataContract]
    public class CheckinPlaceRef : TrimMainObjectRef
    {

        /// <summary>
        /// Tells the base class this reference is of type BaseObjectTypes.CheckinPlace.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.CheckinPlace;
        }

        TrimStringProperty _extraPlaceId;
        [DataMember(Name = "CheckinPlaceExtraPlaceId")]
        [ApiMember(Name = "CheckinPlaceExtraPlaceId", DataType = "string", IsRequired = false)]
        public TrimStringProperty ExtraPlaceId
        {
            get
            {
                _extraPlaceId = base.setPropertyValue(_extraPlaceId, PropertyIds.CheckinPlaceExtraPlaceId);
                return _extraPlaceId;
            }
            set { _extraPlaceId = value; }
        }
        TrimStringProperty _name;
        [DataMember(Name = "CheckinPlaceName")]
        [ApiMember(Name = "CheckinPlaceName", DataType = "string", IsRequired = true)]
        public TrimStringProperty Name
        {
            get
            {
                _name = base.setPropertyValue(_name, PropertyIds.CheckinPlaceName);
                return _name;
            }
            set { _name = value; }
        }
        TrimStringProperty _placeId;
        [DataMember(Name = "CheckinPlacePlaceId")]
        [ApiMember(Name = "CheckinPlacePlaceId", DataType = "string", IsRequired = false)]
        public TrimStringProperty PlaceId
        {
            get
            {
                _placeId = base.setPropertyValue(_placeId, PropertyIds.CheckinPlacePlaceId);
                return _placeId;
            }
            set { _placeId = value; }
        }
        TrimProperty<CheckinPlaceTypes> _placeType;
        [DataMember(Name = "CheckinPlacePlaceType")]
        [ApiAllowableValues("CheckinPlacePlaceType", typeof(CheckinPlaceTypes))]
        [ApiMember(Name = "CheckinPlacePlaceType", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimProperty<CheckinPlaceTypes> PlaceType
        {
            get
            {
                _placeType = base.setPropertyValue(_placeType, PropertyIds.CheckinPlacePlaceType);
                return _placeType;
            }
            set { _placeType = value; }
        }
        TrimStringProperty _syncState;
        /// <summary>
        /// SyncState is held as a plain string property with no allowable-values list, so the
        /// metadata places no limit on its content.
        /// </summary>
        [DataMember(Name = "CheckinPlaceSyncState")]
        [ApiMember(Name = "CheckinPlaceSyncState", DataType = "string", IsRequired = false)]
        public TrimStringProperty SyncState
        {
            get
            {
                _syncState = base.setPropertyValue(_syncState, PropertyIds.CheckinPlaceSyncState);
                return _syncState;
            }
            set { _syncState = value; }
        }

    }


}
