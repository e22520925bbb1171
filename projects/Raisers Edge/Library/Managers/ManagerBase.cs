/*
 * Base for managers that apply create, update and delete operations to one kind of item. Execute
 * chooses the steps from the operation's action and calls the abstract Find, Add, Update and
 * Delete that subclasses supply. In a finally block it passes whatever item the action stored to
 * CloseItem, which does nothing unless overridden. FindMatchIn and IsMatch give subclasses a
 * field-by-field search built on their GetFieldValue, and UpdateFields writes values through their
 * SetFieldValue.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [System.Reflection.Obfuscation(Exclude = true)]
    abstract class ManagerBase<TObject, TData, TField>
        where TData : OperationData<TField>
    {
        public ManagerBase(ILogger logger, RESession session)
        {
            Logger = logger;
            Session = session;
        }

        public ILogger Logger { get; }
        public RESession Session { get; }

        public abstract TObject Add(TData operation);
        public abstract TObject Find(Dictionary<TField, object> search_fields);
        public abstract void Update(TObject item, TData operation);
        public abstract void Delete(TObject item);

        /// <summary>
        /// An action with no matching case does nothing. An exception from any step still reaches
        /// the finally block before it propagates.
        /// </summary>
        public void Execute(TData operation)
        {
            // Starts as default so the finally block can test it even when Find or Add throws
            // before assigning.
            TObject item = default;

            try
            {
                switch (operation.Action)
                {
                    case ManagerActions.Create:
                        item = Add(operation);
                        return;

                    case ManagerActions.CreateIfNotExists:
                        item = Find(operation.SearchFields);
                        if (item == null) Add(operation);
                        break;

                    case ManagerActions.CreateOrUpdate:
                        item = Find(operation.SearchFields);
                        if (item == null) Add(operation);
                        else Update(item, operation);
                        return;

                    // Delete is called with whatever Find returned, found or not.
                    case ManagerActions.Delete:
                        item = Find(operation.SearchFields);
                        Delete(item);
                        return;

                    case ManagerActions.Update:
                        item = Find(operation.SearchFields);
                        if (item == null) throw new Exception("Could not find item for update");
                        Update(item, operation);
                        return;
                }
            }
            finally
            {
                // CloseItem only ever receives a non-null item.
                if (item != null)
                {
                    CloseItem(item);
                }
            }
        }

        /// <summary>
        /// Subclasses override this to release an item once its operation is done.
        /// </summary>
        protected virtual void CloseItem(TObject item)
        {
            // Do nothing by default
        }

        /// <summary>
        /// Operations run in sequence order; an exception stops the loop, and operations already
        /// run stay applied.
        /// </summary>
        public void ExecuteAll(IEnumerable<TData> operations)
        {
            foreach (var operation in operations)
            {
                Execute(operation);
            }
        }

        /// <summary>
        /// Returns the first matching item in enumeration order, or default (null for reference
        /// types) when none match.
        /// </summary>
        protected virtual TObject FindMatchIn(IEnumerable<TObject> items, Dictionary<TField, object> search_fields)
        {
            Logger.LogInformation("Searching fields = " + string.Join(", ", search_fields.Keys));
            Logger.LogInformation(string.Format("Item count = {0}", items.Count()));

            // Iterate over all items for any that match the specified fields
            foreach (var note in items)
            {
                if (IsMatch(note, search_fields))
                {
                    Logger.LogInformation("Found match");
                    return note;
                }
            }

            return default;
        }

        protected bool IsMatch(TObject item, Dictionary<TField, object> search_fields)
        {
            // An empty search is rejected, so it can never match every item.
            if (!search_fields.Any())
            {
                throw new Exception("One or more search fields are required");
            }

            // Compare all the fields' values; if they all match, the item matches the search
            foreach (var kv in search_fields)
            {
                // Null on either side becomes "", so a null value matches an empty string. Values
                // are compared as strings, so source 5 and target "5" both become "5" and match.
                var source_value = Convert.ToString(kv.Value ?? "");
                var target_value = Convert.ToString(GetFieldValue(item, kv.Key) ?? "");

                Logger.LogInformation("Comparing field value: Source='" + source_value + "' Target='" + target_value + "'");

                // Culture-aware and case-insensitive, so "SMITH" matches "smith"; the first field
                // that differs ends the check.
                if (!string.Equals(source_value, target_value, StringComparison.CurrentCultureIgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }

        protected virtual void UpdateFields(TObject item, Dictionary<TField, object> fields)
        {
            // Set all the item's field values
            foreach (var kv in fields)
            {
                // Fields are written in the dictionary's enumeration order, each through the
                // subclass's SetFieldValue.
                SetFieldValue(item, kv.Key, kv.Value);
            }
        }

        protected abstract void SetFieldValue(TObject item, TField field, object value);
        protected abstract object GetFieldValue(TObject item, TField field);
    }
}
