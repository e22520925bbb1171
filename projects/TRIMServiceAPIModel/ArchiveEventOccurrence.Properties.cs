/*
 * Describes the body of a POST that updates an ArchiveEventOccurrence child object, with every
 * data member serialized under a name prefixed by the class name. Each of the four backed
 * properties sends its field and a PropertyIds key through the base class's setPropertyValue on
 * every read and stores the result back, so a read can replace what a caller set. Setters write
 * the field directly. NotesUpdateType is a plain auto-property that never passes through
 * setPropertyValue. The partial part in ArchiveEventOccurrence.cs adds the type code and the two
 * notes permissions.
 */
using System.Runtime.Serialization;
using ServiceStack;
namespace IXVEVO.GARROLOR.ServiceModel
{
    [Route("/ArchiveEventOccurrence", Verbs = "POST")]
    [Api("Update a ArchiveEventOccurrence object.", BodyParameter = 0)]
    [DataContract]
    public partial class ArchiveEventOccurrence : TrimChildObject
    {

        /// <summary>
        /// Backing fields shared by each getter and setter; a getter overwrites its field with
        /// whatever setPropertyValue returns, so the field holds the last value read, not only the
        /// last value set.
        /// </summary>
        private TrimDateTime _dateAdded;
        private TrimStringProperty _notes;
        private TrimDateTime _occurrenceDate;
        private LocationRef _triggeredBy;

        /// <summary>Returns the value of the property DateAdded.</summary>
        [DataMember(Name = "ArchiveEventOccurrenceDateAdded")]
        [ApiMember(Name = "ArchiveEventOccurrenceDateAdded", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime DateAdded
        {
            // The ApiMember Verb of GET scopes this member's metadata to reads; the serialized
            // name still comes from DataMember.
            get
            {
                // The field is passed in and reassigned in one step, so the value is cached for
                // the next read, and the PropertyIds key names which server property
                // setPropertyValue resolves.
                _dateAdded = setPropertyValue(_dateAdded, PropertyIds.ArchiveEventOccurrenceDateAdded);
                return _dateAdded;
            }
            // Stores the caller's value unchanged; the next get still routes it through
            // setPropertyValue.
            set { _dateAdded = value; }
        }


		/// <summary>Determines how the NotesUpdate string and property are handled to be either appended or replace.</summary>
		[ApiMember(Name = "NotesUpdateType", DataType = "string", IsRequired = false)]
		[ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
		[DataMember(Name = "NotesUpdateType")]
        public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }
        /// <summary>Returns the value of the property Notes.</summary>
        [DataMember(Name = "ArchiveEventOccurrenceNotes")]
        [ApiMember(Name = "ArchiveEventOccurrenceNotes", DataType = "string", IsRequired = false)]
        public TrimStringProperty Notes
        {
            get
            {
                _notes = setPropertyValue(_notes, PropertyIds.ArchiveEventOccurrenceNotes);
                return _notes;
            }
            set { _notes = value; }
        }


        /// <summary>Returns the value of the property OccurrenceDate.</summary>
        [DataMember(Name = "ArchiveEventOccurrenceOccurrenceDate")]
        [ApiMember(Name = "ArchiveEventOccurrenceOccurrenceDate", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime OccurrenceDate
        {
            get
            {
                _occurrenceDate = setPropertyValue(_occurrenceDate, PropertyIds.ArchiveEventOccurrenceOccurrenceDate);
                return _occurrenceDate;
            }
            set { _occurrenceDate = value; }
        }

        /// <summary>Returns the value of the property TriggeredBy.</summary>
        [DataMember(Name = "ArchiveEventOccurrenceTriggeredBy")]
        [ApiMember(Name = "ArchiveEventOccurrenceTriggeredBy", DataType = "object", IsRequired = false, Verb = "GET")]
        public LocationRef TriggeredBy
        {
            get
            {
                _triggeredBy = setPropertyValue(_triggeredBy, PropertyIds.ArchiveEventOccurrenceTriggeredBy);
                return _triggeredBy;
            }
            set { _triggeredBy = value; }
        }
    }
}
