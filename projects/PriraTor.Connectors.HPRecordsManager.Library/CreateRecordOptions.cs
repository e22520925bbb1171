/*
 * A serializable bundle of settings sent with a create-record request. Every property is a data
 * member, so all of them cross the service boundary together.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>How CreateRecord makes a record: its type, title, container, parent and inherited values.</summary>
    [DataContract]
    public class CreateRecordOptions
    {
        [DataMember]
        public string RecordType { get; set; }

        [DataMember]
        public string DefaultTitle { get; set; }

        [DataMember]
        public bool DefaultTitleToFileName { get; set; }

        [DataMember]
        public string DefaultContainer { get; set; }

        [DataMember]
        public string InField { get; set; }

        [DataMember]
        public string UseValue { get; set; }

        /// <summary>
        /// Left as 0 when the sender sets no parent.
        /// </summary>
        [DataMember]
        public int ParentRecordUri { get; set; }

        /// <summary>
        /// Its enum's zero value applies when the sender does not set it.
        /// </summary>
        [DataMember]
        public RelationshipType ParentRelationship { get; set; }

        [DataMember]
        public string InheritSDFValues { get; set; }

        [DataMember]
        public string InheritUDFValues { get; set; }

        [DataMember]
        public bool MakeRecord { get; set; }

        /// <summary>
        /// Stays null unless the sender supplies notes options.
        /// </summary>
        [DataMember]
        public ApplyRecordNotesOptions RecordNotesOptions { get; set; }
    }
}
