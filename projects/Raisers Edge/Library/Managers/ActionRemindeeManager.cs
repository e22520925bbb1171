/*
 * Adds, finds, updates and removes remindees within one action's remindee collection, translating
 * ActionRemindeeFields to EActionRemindeeFields whenever a field is read or written. ActionManager
 * builds it from the action's Remindees and runs the remindee operations through ExecuteAll. It
 * never calls Validate or Save itself; ActionManager calls Save on the parent action after
 * ExecuteAll returns.
 */
using BBREAPI7;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [Obfuscation(Exclude = true)]
    internal class ActionRemindeeManager : ManagerBase<CActionRemindee, ActionRemindeeOperationData, ActionRemindeeFields>
    {
        private readonly CActionRemindees _remindees;

        public ActionRemindeeManager(ILogger logger, RESession session, CActionRemindees remindees)
           : base(logger, session)
        {
            _remindees = remindees;
        }

        public override CActionRemindee Add(ActionRemindeeOperationData operation)
        {
            Logger.LogInformation("Adding remindee");

            // The new remindee comes from the collection passed in, so it belongs to whichever
            // action supplied that collection.
            CActionRemindee remindee = _remindees.Add();

            UpdateFields(remindee, operation.FieldValues);

            return remindee;
        }

        public override CActionRemindee Find(System.Collections.Generic.Dictionary<ActionRemindeeFields, object> search_fields)
        {
            Logger.LogInformation("Searching for remindee");
            return FindMatchIn(_remindees.Cast<CActionRemindee>(), search_fields);
        }

        public override void Update(CActionRemindee item, ActionRemindeeOperationData operation)
        {
            Logger.LogInformation("Updating remindee");

            UpdateFields(item, operation.FieldValues);
        }

        public override void Delete(CActionRemindee item)
        {
            Logger.LogInformation("Deleting remindee");
            // Removes the item from the collection only; nothing here saves the change, and
            // ActionManager calls Save on the action after ExecuteAll.
            _remindees.Remove(item);
        }

        protected override void SetFieldValue(CActionRemindee item, ActionRemindeeFields field, object value)
        {
            Logger.LogInformation("Setting remindee field: Name='{0}' Value='{1}'", field, value);
            item[ConvertFieldEnum(field)] = value;
        }

        protected override object GetFieldValue(CActionRemindee item, ActionRemindeeFields field)
        {
            Logger.LogDebug("Getting remindee field: Name='{0}'", field);
            return item[ConvertFieldEnum(field)];
        }

        /// <summary>
        /// Convert the ActionRemindeeFields enum value to the matching EActionRemindeeFields value
        /// </summary>
        private static EActionRemindeeFields ConvertFieldEnum(ActionRemindeeFields enum_value)
        {
            // Mapping is one to one; for example, ActionRemindeeFields.Name gives
            // ActionRemindee_fld_NAME.
            switch (enum_value)
            {
                case ActionRemindeeFields.UserId:
                    return EActionRemindeeFields.ActionRemindee_fld_USER_ID;
                case ActionRemindeeFields.Name:
                    return EActionRemindeeFields.ActionRemindee_fld_NAME;
                case ActionRemindeeFields.OutlookName:
                    return EActionRemindeeFields.ActionRemindee_fld_OUTLOOKNAME;
                // Any other value, including an out-of-range cast integer, throws
                // InvalidEnumArgumentException carrying that number.
                default:
                    throw new InvalidEnumArgumentException("enum_value", (int)enum_value, typeof(ActionRemindeeFields));
            }
        }
    }
}
