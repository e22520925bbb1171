/*
 * Request DTO that a ServiceStack client POSTs to /UserOptions/Dropzone to update Dropzone user
 * options, with UserOptionsResponse as the typed reply. Each option is a private backing field
 * paired with a public property, and only the properties carry DataMember attributes. The wire
 * names are therefore the prefixed names such as DropzoneUserOptionsOnMinimise, not the C# member
 * names. Every getter hands its field and a matching PropertyIds entry to the setPropertyValue
 * extension, writes the result back into the field and then returns it, so a read can change what
 * the field holds. A setter stores the value as given, and all nine options are marked optional in
 * the API metadata.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Container for Dropzone options
    /// </summary>
    [DataContract]
    [Route("/UserOptions/Dropzone", "POST")]
    [ApiAttribute("Update Dropzone", BodyParameter = 0)]
    public class DropzoneUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
        /// <summary>
        /// Backing field for OnMinimise; it has no DataMember attribute, so under DataContract
        /// serialization it is never written to or read from the payload on its own and is reached
        /// only through the property.
        /// </summary>
        TrimProperty<bool> _onMinimise;

        /// <summary>
        /// The ApiMember name matches the DataMember name, so the documented parameter and the
        /// serialized key are the same string; renaming one without the other would make the
        /// published metadata disagree with the payload.
        /// </summary>
        [ApiMemberAttribute(Name = "DropzoneUserOptionsOnMinimise", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "DropzoneUserOptionsOnMinimise")]
        public TrimProperty<bool> OnMinimise
        {
            get
            {
                // The PropertyIds entry must be the one belonging to this option; a getter copied
                // with an old id would tie this property to another option's id. The returned
                // object replaces the field, so later reads start from it.
                _onMinimise = this.setPropertyValue(_onMinimise, PropertyIds.DropzoneUserOptionsOnMinimise);
                return _onMinimise;
            }
            set
            {
                // Plain assignment with no id handling or null check; whatever is stored here is
                // passed, with the id, to setPropertyValue on the next read.
                _onMinimise = value;
            }
        }

        TrimProperty<bool> _showAllSavedSearch;

        [ApiMemberAttribute(Name = "DropzoneUserOptionsShowAllSavedSearch", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "DropzoneUserOptionsShowAllSavedSearch")]
        public TrimProperty<bool> ShowAllSavedSearch
        {
            get
            {
                _showAllSavedSearch = this.setPropertyValue(_showAllSavedSearch, PropertyIds.DropzoneUserOptionsShowAllSavedSearch);
                return _showAllSavedSearch;
            }
            set
            {
                _showAllSavedSearch = value;
            }
        }

        TrimProperty<bool> _showClassifications;

        [ApiMemberAttribute(Name = "DropzoneUserOptionsShowClassifications", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "DropzoneUserOptionsShowClassifications")]
        public TrimProperty<bool> ShowClassifications
        {
            get
            {
                _showClassifications = this.setPropertyValue(_showClassifications, PropertyIds.DropzoneUserOptionsShowClassifications);
                return _showClassifications;
            }
            set
            {
                _showClassifications = value;
            }
        }

        TrimProperty<bool> _showFavRecords;

        [ApiMemberAttribute(Name = "DropzoneUserOptionsShowFavRecords", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "DropzoneUserOptionsShowFavRecords")]
        public TrimProperty<bool> ShowFavRecords
        {
            get
            {
                _showFavRecords = this.setPropertyValue(_showFavRecords, PropertyIds.DropzoneUserOptionsShowFavRecords);
                return _showFavRecords;
            }
            set
            {
                _showFavRecords = value;
            }
        }

        TrimProperty<bool> _showFreeTitleOnly;

        [ApiMemberAttribute(Name = "DropzoneUserOptionsShowFreeTitleOnly", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "DropzoneUserOptionsShowFreeTitleOnly")]
        public TrimProperty<bool> ShowFreeTitleOnly
        {
            get
            {
                _showFreeTitleOnly = this.setPropertyValue(_showFreeTitleOnly, PropertyIds.DropzoneUserOptionsShowFreeTitleOnly);
                return _showFreeTitleOnly;
            }
            set
            {
                _showFreeTitleOnly = value;
            }
        }

        TrimProperty<bool> _showMyClassifications;

        [ApiMemberAttribute(Name = "DropzoneUserOptionsShowMyClassifications", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "DropzoneUserOptionsShowMyClassifications")]
        public TrimProperty<bool> ShowMyClassifications
        {
            get
            {
                _showMyClassifications = this.setPropertyValue(_showMyClassifications, PropertyIds.DropzoneUserOptionsShowMyClassifications);
                return _showMyClassifications;
            }
            set
            {
                _showMyClassifications = value;
            }
        }

        TrimProperty<bool> _showMyContainers;

        [ApiMemberAttribute(Name = "DropzoneUserOptionsShowMyContainers", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "DropzoneUserOptionsShowMyContainers")]
        public TrimProperty<bool> ShowMyContainers
        {
            get
            {
                _showMyContainers = this.setPropertyValue(_showMyContainers, PropertyIds.DropzoneUserOptionsShowMyContainers);
                return _showMyContainers;
            }
            set
            {
                _showMyContainers = value;
            }
        }

        TrimProperty<bool> _showMyDocuments;

        [ApiMemberAttribute(Name = "DropzoneUserOptionsShowMyDocuments", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "DropzoneUserOptionsShowMyDocuments")]
        public TrimProperty<bool> ShowMyDocuments
        {
            get
            {
                _showMyDocuments = this.setPropertyValue(_showMyDocuments, PropertyIds.DropzoneUserOptionsShowMyDocuments);
                return _showMyDocuments;
            }
            set
            {
                _showMyDocuments = value;
            }
        }

        /// <summary>
        /// Unlike the eight boolean options above, this field holds a SavedSearchRef object, which
        /// is why its metadata declares DataType "object" instead of "boolean".
        /// </summary>
        SavedSearchRef _showSavedSearch;

        [ApiMemberAttribute(Name = "DropzoneUserOptionsShowSavedSearch", DataType = "object", IsRequired = false)]
        [DataMemberAttribute(Name = "DropzoneUserOptionsShowSavedSearch")]
        public SavedSearchRef ShowSavedSearch
        {
            get
            {
                // Same write-back step as the boolean getters; the call compiles for a
                // SavedSearchRef field as well as for TrimProperty<bool> fields, so
                // setPropertyValue has a form that accepts each.
                _showSavedSearch = this.setPropertyValue(_showSavedSearch, PropertyIds.DropzoneUserOptionsShowSavedSearch);
                return _showSavedSearch;
            }
            set
            {
                _showSavedSearch = value;
            }
        }
      }
}
