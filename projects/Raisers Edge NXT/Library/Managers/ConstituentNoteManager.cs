/*
 * Manages the notes of one constituent, fixed at construction, following the same add, find,
 * update and delete pattern as the other per-constituent managers. Add puts the constituent id on
 * a new note before applying field values and creating it. Find fetches the constituent's whole
 * note list and matches within it, and Update changes the passed note and posts it back. All calls
 * block on their tasks.
 */
using System.Collections.Generic;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
    /// <summary>
    /// Binds the generic operation payload to NoteFields keys and adds no members of its own.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    internal class NoteOperationData : OperationData<NoteFields>
    {
    }
    
    [System.Reflection.Obfuscation(Exclude = true)]
    internal class ConstituentNoteManager
        : ManagerBase<Note, NoteOperationData, NoteFields>
    {
        private readonly string _constituentId;

        public ConstituentNoteManager(ILogger logger, ConstituentClient client, string constituent_id)
            : base(logger, client)
        {
            _constituentId = constituent_id;
        }

        protected override void RegisterFieldMappings(Dictionary<NoteFields, string> field_mappings)
        {
            field_mappings.Add(NoteFields.Id, "Id");
            field_mappings.Add(NoteFields.Date, "Date");
            field_mappings.Add(NoteFields.Summary, "Summary");
            field_mappings.Add(NoteFields.Type, "Type");
            field_mappings.Add(NoteFields.Text, "Text");
        }

        public override Note Add(NoteOperationData operation)
        {
            var note = new Note();
            note.ConstituentId = _constituentId;

            UpdateFields(note, operation.FieldValues);
            
            Logger.LogInformation("Adding note");
            var result = client.NoteCreateAsync(note).Result;
            // Only the Id of the created note is returned.
            return new Note
            {
                Id = result.Id
            };
        }

        public override Note Find(Dictionary<NoteFields, object> search_fields)
        {
            Logger.LogInformation("Searching for note");
            var collection = client.NotelistSingleconstituentAsync(_constituentId).Result;

            // The whole list is fetched on every call, so each find for a constituent costs one
            // request.
            return FindMatchIn(collection.Value, search_fields);
        }

        public override void Update(Note item, NoteOperationData operation)
        {
            Logger.LogInformation($"Updating note {item.Id}");
            // The item is changed in place before sending, so the caller's Note shows the new
            // values even if the edit call then throws.
            UpdateFields(item, operation.FieldValues);
            client.NoteEditMethodAsync(item.Id, item).GetAwaiter().GetResult();
        }

        public override void Delete(Note item)
        {
            Logger.LogInformation($"Deleting note {item.Id}");
            client.NoteDeleteAsync(item.Id).GetAwaiter().GetResult();
        }
    }
}
