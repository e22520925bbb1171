// Stands in for the IRecord interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
using System;

namespace Interop.TRIMSDK
{
    public interface IRecord : IBaseObject
    {
        int Uri { get; }
        string Number { get; }
        string LongNumber { get; set; }
        string Title { get; set; }
        string TypedTitle { get; set; }
        string GeneratedTitle { get; set; }
        string ExternalId { get; set; }
        string Notes { get; set; }
        string Extension { get; }
        string CheckedOutPath { get; }
        bool IsCheckedOut { get; }
        bool IsContainer { get; }
        bool IsElectronic { get; }
        DateTime DateCreated { get; set; }
        DateTime DateModified { get; }
        DateTime DateClosed { get; set; }
        DateTime DateDue { get; set; }
        RecordType RecordType { get; }
        Classification Classification { get; set; }
        Record Container { get; set; }
        Record AltContainer { get; set; }
        Record CurrentVersion { get; }
        Location AuthorLoc { get; set; }
        Location AddresseeLoc { get; set; }
        Location ClientLoc { get; set; }
        Location OtherLoc { get; set; }
        Schedule RetSchedule { get; set; }
        SecurityLevel SecLevel { get; set; }
        RecLocations RecLocations { get; }
        RecRenditions RecRenditions { get; }
        void AddCaveat(SecurityCaveat caveat);
        void AttachAction(ActionDef action, Location responsible_location);
        void AttachContact(Location location, ctContactType contact_type, bool is_primary, DateTime date);
        void AttachRelationship(Record related_record, rrRecordRelationship relationship);
        void Delete();
        string GetDocument(string output_path, bool fetchRevision = false, string comments = "", string extension = "");
        string MakeReference(string output_path);
        bool PropertiesUI(int parent_window);
        void SetAccessControlDetails(dxRecordAccess access_type, asAccessControlSettings setting, object locations);
        void SetAccessControlDetailsEx(dxRecordAccess access_type, asAccessControlSettings setting, string location_names);
        void SetAsFinal(bool markedElectronicsAsPaper);
        void SetContainer(Record container, bool is_enclosed);
        void SetCurrentLocation(Location location, DateTime date);
        bool SetDocument(InputDocument document, bool retainRevisions, bool lookForRed, string comments = "");
        void SetHomeLocation(Location location);
        void SetNotes(string notes, nuNotesUpdateType update_type);
        void SetOwnerLocation(Location location);
        void SetProperty(int property_id, object value);
        void SetUserField(FieldDefinition field, object value);
    }
}
