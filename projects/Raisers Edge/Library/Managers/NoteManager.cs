/*
 * Applies note operations to a notepad collection from the BBREAPI7 API. NoteOperationData only
 * fixes the field type to NoteFields. NoteManager fills in the base class's hooks: Add creates a
 * notepad through the collection and writes the operation's field values, Find scans the
 * collection with FindMatchIn, and Delete removes the item from it. Field reads and writes map
 * NoteFields to ENotepadFields through ConvertFieldEnum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [System.Reflection.Obfuscation(Exclude = true)]
    class NoteOperationData : OperationData<NoteFields>
    {
        public NoteOperationData() { }
    }

    [System.Reflection.Obfuscation(Exclude = true)]
    class NoteManager : ManagerBase<BBREAPI7.IBBNotepad, NoteOperationData, NoteFields>
    {
        /// <summary>
        /// The notepad collection that every add, search and removal works on.
        /// </summary>
        private readonly BBREAPI7.IBBNotepadsAPI _notepads;

        public NoteManager(ILogger logger, RESession session, BBREAPI7.IBBNotepadsAPI notepads)
            : base(logger, session)
        {
            _notepads = notepads;
        }

        public override BBREAPI7.IBBNotepad Add(NoteOperationData operation)
        {
            Logger.LogInformation("Adding note");
            var item = _notepads.Add();
            UpdateFields(item, operation.FieldValues);
            return item;
        }

        public override BBREAPI7.IBBNotepad Find(Dictionary<NoteFields, object> search_fields)
        {
            Logger.LogInformation("Searching for note");
            // The collection is enumerated through the non-generic IEnumerable and cast to
            // IBBNotepad so that FindMatchIn can scan it.
            return FindMatchIn(((System.Collections.IEnumerable)_notepads).Cast<BBREAPI7.IBBNotepad>(), search_fields);
        }

        public override void Update(BBREAPI7.IBBNotepad item, NoteOperationData operation)
        {
            Logger.LogInformation("Updating note");
            UpdateFields(item, operation.FieldValues);
        }

        public override void Delete(BBREAPI7.IBBNotepad item)
        {
            Logger.LogInformation("Deleting note");
            _notepads.Remove(item);
        }

        protected override void SetFieldValue(BBREAPI7.IBBNotepad item, NoteFields field, object value)
        {
            Logger.LogInformation(string.Format("Setting note field: Name='{0}' Value='{1}'", field, value));
            // ConvertFieldEnum throws for an unmapped field before anything is written.
            item[ConvertFieldEnum(field)] = value;

            // Two fields hold the text of a note entry; copy what is set to "NOTEPAD_fld_ActualNotes" as well
            if (field == NoteFields.Notes)
            {
                Logger.LogDebug("Copying value to NOTEPAD_fld_ActualNotes");
                item[BBREAPI7.ENotepadFields.NOTEPAD_fld_ActualNotes] = value;
            }
        }

        protected override object GetFieldValue(BBREAPI7.IBBNotepad item, NoteFields field)
        {
            Logger.LogDebug(string.Format("Getting note field: Name='{0}'", field));
            // The base class's IsMatch uses this, so search fields are compared against the mapped
            // notepad fields.
            return item[ConvertFieldEnum(field)];
        }

        /// <summary>
        /// Maps each of the six NoteFields cases to one notepad field; any other value throws
        /// InvalidEnumArgumentException.
        /// </summary>
        private static BBREAPI7.ENotepadFields ConvertFieldEnum(NoteFields enum_value)
        {
            switch (enum_value)
            {
                case NoteFields.Author:
                    return BBREAPI7.ENotepadFields.NOTEPAD_fld_Author;
                case NoteFields.Date:
                    return BBREAPI7.ENotepadFields.NOTEPAD_fld_NotepadDate;
                case NoteFields.Description:
                    return BBREAPI7.ENotepadFields.NOTEPAD_fld_Description;
                case NoteFields.Title:
                    return BBREAPI7.ENotepadFields.NOTEPAD_fld_Title;
                case NoteFields.Type:
                    return BBREAPI7.ENotepadFields.NOTEPAD_fld_NotepadType;
                case NoteFields.Notes:
                    return BBREAPI7.ENotepadFields.NOTEPAD_fld_Notes;
                default:
                    throw new InvalidEnumArgumentException(nameof(enum_value), (int)enum_value, typeof(NoteFields));
            }
        }
    }
}
