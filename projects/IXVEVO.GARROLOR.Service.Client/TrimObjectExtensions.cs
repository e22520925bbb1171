/*
 * Extension methods that write custom field values into a TrimObject's Fields dictionary, creating
 * that dictionary on first use. Numeric, bool and DateTime values are wrapped as TrimProperty<T>,
 * strings as TrimStringProperty, and LocationRef values are stored as given.
 */
using System;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.Service.Client
{
    /// <summary>
    /// TrimRecordExtensions
    /// </summary>
    public static class TrimObjectExtensions
    {
        /// <summary>
        /// Every setter calls this first, so Fields is never null when the indexer is used.
        /// </summary>
        private static void initialiseFields(TrimObject trimObject)
        {
            if (trimObject.Fields == null)
                trimObject.Fields = new FieldDictionary();
        }
        /// <summary>
        /// Shared by the struct overloads; for example, SetCustomField(obj, "Amount", 5m) stores a
        /// TrimProperty&lt;decimal&gt; whose Value is 5.
        /// </summary>
        private static void addCustomField<T>(TrimObject trimObject, string name, T value) where T : struct
        {
            initialiseFields(trimObject);
            // Assigning through the indexer overwrites an existing entry with the same name
            // instead of throwing on a duplicate.
            trimObject.Fields[name] = new TrimProperty<T> { Value = value };
        }

        public static void SetCustomField(this TrimObject trimObject, string name, decimal value)
        {
            addCustomField(trimObject, name, value);
        }

        public static void SetCustomField(this TrimObject trimObject, string name, int value)
        {
            addCustomField(trimObject, name, value);
        }

        public static void SetCustomField(this TrimObject trimObject, string name, long value)
        {
            addCustomField(trimObject, name, value);
        }

        public static void SetCustomField(this TrimObject trimObject, string name, bool value)
        {
            addCustomField(trimObject, name, value);
        }

        public static void SetCustomField(this TrimObject trimObject, string name, DateTime value)
        {
            addCustomField(trimObject, name, value);
        }

        public static void SetCustomField(this TrimObject trimObject, string name, string value)
        {
            initialiseFields(trimObject);
            trimObject.Fields[name] = new TrimStringProperty { Value = value };
        }

        public static void SetCustomField(this TrimObject trimObject, string name, LocationRef value)
        {
            initialiseFields(trimObject);
            // The LocationRef itself is stored, with no wrapper, unlike the other overloads.
            trimObject.Fields[name] = value;
        }
    }
}
