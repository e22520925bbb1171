/*
 * Creates, finds and updates action records belonging to one constituent through the Raiser's Edge
 * API. Add and Update write the field values, then hand any attribute, note and remindee
 * operations to their own managers, each working on the action's matching child collection, then
 * validate and save. Find looks only among that constituent's existing actions, and deletion is
 * refused.
 */
using BBREAPI7;
using PriraTor.Connectors.RaisersEdge.Library.Wrappers;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [Obfuscation(Exclude = true)]
    internal class ActionManager : ManagerBase<CAction, ActionOperationData, ActionFields>
    {
        private readonly Constituent _constituent;
        private readonly CConstituentActions _actions;

        public ActionManager(ILogger logger, RESession session, Constituent constituent, CConstituentActions actions)
            : base(logger, session)
        {
            _constituent = constituent;
            _actions = actions;
        }

        protected override void CloseItem(CAction item)
        {
            Logger.LogDebug("Closing action");
            item.CloseDown();
        }

        public override CAction Add(ActionOperationData operation)
        {
            Logger.LogInformation("Adding action");

            // The new action comes from AddAction on the constituent passed to the constructor, so
            // it is created on that record before any field is written.
            CAction action = _constituent.AddAction();

            UpdateFields(action, operation.FieldValues);

            // Each child list is run only when it has entries, through a fresh manager that works
            // on this action's own collection.
            if (operation.Attributes.Any())
            {
                var manager = new AttributeManager(this.Logger, Session, action.Attributes);
                manager.ExecuteAll(operation.Attributes);
            }

            if (operation.Notes.Any())
            {
                // Notepads is reached through the IBBAction2 interface, so the action is cast to
                // it; the cast throws InvalidCastException if the object does not implement that
                // interface.
                var manager = new NoteManager(Logger, Session, ((IBBAction2)action).Notepads);
                manager.ExecuteAll(operation.Notes);
            }

            if (operation.Remindees.Any())
            {
                var manager = new ActionRemindeeManager(Logger, Session, ((CAction)action).Remindees);
                manager.ExecuteAll(operation.Remindees);
            }

            // Validate and Save run only after the fields and every child operation are applied,
            // so the record is checked and written with all of this operation's changes in place.
            Logger.LogInformation("Validating action fields");
            action.Validate();

            Logger.LogInformation("Saving action");
            action.Save();

            return action;
        }

        /// <summary>
        /// Only actions already on this manager's constituent are searched; they are cast to
        /// CAction and matched by FindMatchIn from the base class.
        /// </summary>
        public override CAction Find(System.Collections.Generic.Dictionary<ActionFields, object> search_fields)
        {
            Logger.LogInformation("Searching for action");
            return FindMatchIn(_constituent.Actions.Cast<CAction>(), search_fields);
        }

        /// <summary>
        /// Follows the same order as Add on an existing action: fields, then child operations, then
        /// Validate and Save, but nothing new is created on the constituent.
        /// </summary>
        public override void Update(CAction item, ActionOperationData operation)
        {
            Logger.LogInformation("Updating action");

            UpdateFields(item, operation.FieldValues);

            if (operation.Attributes.Any())
            {
                var manager = new AttributeManager(Logger, Session, item.Attributes);
                manager.ExecuteAll(operation.Attributes);
            }

            if (operation.Notes.Any())
            {
                var manager = new NoteManager(Logger, Session, ((IBBAction2)item).Notepads);
                manager.ExecuteAll(operation.Notes);
            }

            if (operation.Remindees.Any())
            {
                var manager = new ActionRemindeeManager(Logger, Session, item.Remindees);
                manager.ExecuteAll(operation.Remindees);
            }

            Logger.LogInformation("Validating action fields");
            item.Validate();

            Logger.LogInformation("Saving action");
            item.Save();
        }

        /// <summary>
        /// Always throws, so a delete operation for an action fails instead of removing it.
        /// </summary>
        public override void Delete(CAction item)
        {
            throw new Exception("Deleting an Action is not supported");
        }

        /// <summary>
        /// Writes one field by indexing the API record with the mapped EACTIONFields id; an
        /// unmapped field throws before anything is written.
        /// </summary>
        protected override void SetFieldValue(CAction item, ActionFields field, object value)
        {
            this.Logger.LogInformation("Setting action field: Name='{0}' Value='{1}'", field, value);
            item[ConvertFieldEnum(field)] = value;
        }

        protected override object GetFieldValue(CAction item, ActionFields field)
        {
            this.Logger.LogDebug("Getting action field: Name='{0}'", field);
            return item[ConvertFieldEnum(field)];
        }

        /// <summary>
        /// Maps each ActionFields value one to one onto its API field; for example,
        /// ActionFields.Status gives ACTION_fld_STATUS.
        /// </summary>
        private static EACTIONFields ConvertFieldEnum(ActionFields enum_value)
        {
            switch (enum_value)
            {
                case ActionFields.Category:
                    return EACTIONFields.ACTION_fld_CATEGORY;
                case ActionFields.Type:
                    return EACTIONFields.ACTION_fld_TYPE;
                case ActionFields.Date:
                    return EACTIONFields.ACTION_fld_DATE;
                case ActionFields.Status:
                    return EACTIONFields.ACTION_fld_STATUS;
                case ActionFields.Completed:
                    return EACTIONFields.ACTION_fld_COMPLETED;
                case ActionFields.CompletedDate:
                    return EACTIONFields.ACTION_fld_COMPLETED_DATE;
                case ActionFields.AutoRemind:
                    return EACTIONFields.ACTION_fld_AUTO_REMIND;
                case ActionFields.RemindFrequency:
                    return EACTIONFields.ACTION_fld_REMIND_FREQUENCY;
                case ActionFields.RemindValue:
                    return EACTIONFields.ACTION_fld_REMIND_VALUE;
                // Any ActionFields value without a case, such as a cast integer 99, raises
                // InvalidEnumArgumentException carrying 99 and the enum type.
                default:
                    throw new InvalidEnumArgumentException("enum_value", (int)enum_value, typeof(ActionFields));
            }
        }
    }
}
