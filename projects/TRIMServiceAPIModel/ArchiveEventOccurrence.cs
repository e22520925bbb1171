using System;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    partial class ArchiveEventOccurrence
    {
        private Boolean? _canAddToNotes;        // Userpermission that if true, indicates that the user can add to the notes of the ArchiveEventOccurrence object
        private Boolean? _canModifyExistingNotes;        // Userpermission that if true, indicates that the user can modify existing notes of the ArchiveEventOccurrence object
        /// <summary>
        /// Marks this object as an ArchiveEventOccurrence for the shared base logic; it has to
        /// agree with the class this partial belongs to, or requests are handled as another object
        /// type.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ArchiveEventOccurrence;
        }
		/// <summary>Returns the value of the Userpermission CanAddToNotes, which is one of the permissions associated with the ArchiveEventOccurrence object accessible inside HPRM.</summary>
		[DataMember(Name = "CanAddToNotes")]
        public Boolean? CanAddToNotes
        {
            get
            {
                // The getter writes back whatever setPropertyValueByVal returns, so reading the
                // property can fill the field from the loaded property set, not only return what a
                // client posted.
                _canAddToNotes = setPropertyValueByVal<bool>(_canAddToNotes, "CanAddToNotes");
                return _canAddToNotes;
            }
            set { _canAddToNotes = value; }
        }

		/// <summary>Returns the value of the Userpermission CanModifyExistingNotes, which is one of the permissions associated with the ArchiveEventOccurrence object accessible inside HPRM.</summary>
		[DataMember(Name = "CanModifyExistingNotes")]
        public Boolean? CanModifyExistingNotes
        {
            get
            {
                // Looked up by the literal name "CanModifyExistingNotes", so renaming the property
                // without changing this string leaves the field unfilled.
                _canModifyExistingNotes = setPropertyValueByVal<bool>(_canModifyExistingNotes, "CanModifyExistingNotes");
                return _canModifyExistingNotes;
            }
            set { _canModifyExistingNotes = value; }
        }

    }
}
