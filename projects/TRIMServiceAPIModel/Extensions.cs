/*
 * Adds a lookup that reads a named field from a TRIM object and, when the field is absent, asks an
 * injector to add it.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    public static class Extensions
    {
        public static ITrimProperty GetFieldValue(this ITrimObject trimObject, string fieldName, IPropertyInjector propertyInjector)
        {
            if (trimObject.Fields != null && trimObject.Fields.ContainsKey(fieldName))
            {
                return trimObject.Fields[fieldName];
            }

            if (propertyInjector != null)
            {
                // The field is then read from Fields by the key that AddField returns, which need
                // not equal fieldName.
                string fieldKey = propertyInjector.AddField(fieldName);
                if (fieldKey != null)
                {
                    return trimObject.Fields[fieldKey];
                }
            }

            return null;
        }
    }
}
