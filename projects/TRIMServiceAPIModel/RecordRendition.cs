using System;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    partial class RecordRendition
    {
        /// <summary>
        /// Filled and read by the string name "FromFileName", unlike the generated fields, which
        /// use PropertyIds.
        /// </summary>
        private String _fromFileName;        // The full (local/accessible) file path for which to make the record rendition of.
        private Boolean? _canAddToNotes;        // Userpermission that if true, indicates that the user can add to the notes of the RecordRendition object
        private string _html;        // The html for this rendition
        private Boolean? _canModifyExistingNotes;        // Userpermission that if true, indicates that the user can modify existing notes of the RecordRendition object

        /// <summary>
        /// Holds a BooleanWithReason, so it carries a reason alongside the flag.
        /// </summary>
        private BooleanWithReason _hasValidHtml;
        protected override BaseObjectTypes getTrimType()
        {
            // Must name RecordRendition, matching this class, so the base class treats the request
            // as a rendition.
            return BaseObjectTypes.RecordRendition;
        }
        /// <summary>Returns the value of the Userproperty FromFileName, which is one of the properties associated with the RecordRendition object accessible from HPRM.</summary>
        [DataMember(Name = "FromFileName")]
        public String FromFileName
        {
            // A single-line getter with the same fill-then-return step as the others; reading it
            // may replace a value a client posted.
            get { _fromFileName = setPropertyValue(_fromFileName, "FromFileName"); return _fromFileName; }
            set { _fromFileName = value; }
        }

        /// <summary>Returns the value of the Userpermission CanAddToNotes, which is one of the permissions associated with the RecordRendition object accessible from HPRM.</summary>
        [DataMember(Name = "CanAddToNotes")]
        public Boolean? CanAddToNotes
        {
            get
            {
                // setPropertyValueByVal is used for the nullable Boolean fields, while reference
                // types go through setPropertyValue.
                _canAddToNotes = setPropertyValueByVal<bool>(_canAddToNotes, "CanAddToNotes");
                return _canAddToNotes;
            }
            set { _canAddToNotes = value; }
        }
        /// <summary>Returns the value of the Userproperty HasValidHtml, which is one of the properties associated with the RecordRendition object accessible from HPRM.</summary>
        [DataMember(Name = "HasValidHtml")]
        public BooleanWithReason HasValidHtml
        {
            get { _hasValidHtml = setPropertyValue(_hasValidHtml, "HasValidHtml"); return _hasValidHtml; }
            set { _hasValidHtml = value; }
        }

        /// <summary>Returns the value of the Userproperty Html, which is one of the properties associated with the RecordRendition object accessible from HPRM.</summary>
        [DataMember(Name = "Html")]
        public string Html
        {
            // The string "Html" must match the DataMember name, or the value is never filled.
            get { _html = setPropertyValue(_html, "Html"); return _html; }
            set { _html = value; }
        }
        /// <summary>Returns the value of the Userpermission CanModifyExistingNotes, which is one of the permissions associated with the RecordRendition object accessible from HPRM.</summary>
        [DataMember(Name = "CanModifyExistingNotes")]
        public Boolean? CanModifyExistingNotes
        {
            get
            {
                _canModifyExistingNotes = setPropertyValueByVal<bool>(_canModifyExistingNotes, "CanModifyExistingNotes");
                return _canModifyExistingNotes;
            }
            set { _canModifyExistingNotes = value; }
        }

    }
}
