/*
 * Models a security caveat reference that can also carry a removal flag, through the IRemoveAble
 * interface it declares. Most properties wrap one caveat attribute and read it through the
 * inherited setPropertyValue, storing the result back before returning it; setters only assign.
 * The four Active/IsActive members use plain string keys and no ApiMember attribute, while the
 * rest use PropertyIds keys with ServiceStack metadata. Remove sits outside that pattern as a
 * plain nullable auto-property.
 */
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [DataContract]
    public class SecurityCaveatRef : TrimMainObjectRef, IRemoveAble
    {
        /// <summary>
        /// Returns the constant BaseObjectTypes.SecurityCaveat.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.SecurityCaveat;
        }

        #region Properties

        /// <summary>
        /// ActiveFrom, ActiveTo, ActiveDescription and IsActive use string keys matching their
        /// property names. Their wire names keep the SecurityCaveat prefix, and no code here checks
        /// that ActiveFrom precedes ActiveTo.
        /// </summary>
        private TrimDateTime _activeFrom;        
        [DataMember(Name = "SecurityCaveatActiveFrom")]
        public TrimDateTime ActiveFrom 
        {
            get {  
                _activeFrom = setPropertyValue(_activeFrom, "ActiveFrom");
                return _activeFrom; 
            }
            set { _activeFrom = value; }
        }

        private TrimDateTime _activeTo;        
        [DataMember(Name = "SecurityCaveatActiveTo")]
        public TrimDateTime ActiveTo 
        {
            get {  
                _activeTo = setPropertyValue(_activeTo, "ActiveTo");
                return _activeTo; 
            }
            set { _activeTo = value; }
        }

        private TrimStringProperty _activeDescription;        
        [DataMember(Name = "SecurityCaveatActiveDescription")]
        public TrimStringProperty ActiveDescription 
        {
            get {  
                _activeDescription = setPropertyValue(_activeDescription, "ActiveDescription");
                return _activeDescription; 
            }
            set { _activeDescription = value; }
        }

        private TrimProperty<bool> _isActive;        
        [DataMember(Name = "SecurityCaveatIsActive")]
        public TrimProperty<bool> IsActive 
        {
            get {  
                _isActive = setPropertyValue(_isActive, "IsActive");
                return _isActive; 
            }
            set { _isActive = value; }
        }

        private TrimStringProperty _abbreviation;        
        [DataMember(Name = "SecurityCaveatAbbreviation")]
        [ServiceStack.ApiMember(Name = "SecurityCaveatAbbreviation", IsRequired = true, DataType = "string")]
        public TrimStringProperty Abbreviation 
        {
            get {  
                _abbreviation = setPropertyValue(_abbreviation, PropertyIds.SecurityCaveatAbbreviation);
                return _abbreviation; 
            }
            set { _abbreviation = value; }
        }

        private TrimProperty<int> _caveatNumber;        
        [DataMember(Name = "SecurityCaveatCaveatNumber")]
        [ServiceStack.ApiMember(Name = "SecurityCaveatCaveatNumber", IsRequired = false, DataType = "integer", Verb = "GET")]
        public TrimProperty<int> CaveatNumber 
        {
            get {  
                _caveatNumber = setPropertyValue(_caveatNumber, PropertyIds.SecurityCaveatCaveatNumber);
                return _caveatNumber; 
            }
            set { _caveatNumber = value; }
        }

        private TrimStringProperty _name;        
        [DataMember(Name = "SecurityCaveatName")]
        [ServiceStack.ApiMember(Name = "SecurityCaveatName", IsRequired = true, DataType = "string")]
        public TrimStringProperty Name 
        {
            get {  
                _name = setPropertyValue(_name, PropertyIds.SecurityCaveatName);
                return _name; 
            }
            set { _name = value; }
        }

        private TrimStringProperty _notes;        
        [DataMember(Name = "SecurityCaveatNotes")]
        [ServiceStack.ApiMember(Name = "SecurityCaveatNotes", IsRequired = false, DataType = "string")]
        public TrimStringProperty Notes 
        {
            get {  
                _notes = setPropertyValue(_notes, PropertyIds.SecurityCaveatNotes);
                return _notes; 
            }
            set { _notes = value; }
        }

		/// <summary>
		/// DataMember without a Name serializes this member as "Remove". Because the type is bool?,
		/// a request that omits it leaves null, which differs from an explicit false. It does not
		/// pass through setPropertyValue.
		/// </summary>
		[DataMember]
        [ServiceStack.ApiMember(Name = "Remove", IsRequired = false, DataType = "boolean")]
        public bool? Remove { get; set; }
        #endregion
    }
}
