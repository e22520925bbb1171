/*
 * Reads and saves the custom fields of a BaseRPMObject. GetRPMCustomProperties gathers the back
 * end's custom properties for every object type ID that the object carries. GetCustomFields wraps
 * each property as a CustomField. SaveCustomFields first checks that the object's CustomFields
 * match that set, in count and by definition and value ID, and only then saves each field.
 */
using System;
using System.Collections.Generic;
using ConveyanceLink.Core;
using ConveyanceLink.Core.CustomProperties;
using BriteVex.CustomFields;

namespace BriteVex.Command
{
    public class CustomFieldCommand : CommandBase
    {
        GeneralCommand genCom = null;

        public CustomFieldCommand(Connection connection)
            : base(connection)
        {
            genCom = new GeneralCommand(connection);
        }

        private CustomField GetCustomField(CustomProperty rpmCustomProperty)
        {
            CustomField customField = new CustomField();
            customField.LoadRPMCustomField(rpmCustomProperty, connection);
            return customField;
        }

        public List<CustomField> GetCustomFields(BaseRPMObject obj)
        {
            List<CustomField> apiCustomFields = new List<CustomField>();
            CustomPropertyList customProperties = GetRPMCustomProperties(obj);
            CustomField apiCF;
            foreach (CustomProperty rpmCustomProperty in customProperties)
            {
                apiCF = GetCustomField(rpmCustomProperty);
                apiCustomFields.Add(apiCF);
            }
            return apiCustomFields;
        }

        internal void SaveCustomFields(BaseRPMObject obj)
        {
            // Validation throws before any field is saved, so a mismatch never leaves the object
            // partly written.
            ValidateCustomFields(obj);
            foreach (CustomField customField in obj.CustomFields)
            {
                customField.Save(connection);
            }
        }


        /// <summary>
        /// Validates the custom fields.
        /// </summary>
        /// <param name="apiObject">The API object.</param>
        /// <exception cref="System.Exception">Custom field count does not match the base RPM object
        /// or
        /// Custom fields do not match the base RPM object</exception>
        private void ValidateCustomFields(BaseRPMObject apiObject)
        {
            CustomPropertyList rpmProperties = GetRPMCustomProperties(apiObject);
            // When both sides are empty, there is nothing to match and nothing is thrown.
            if (rpmProperties.Count == 0 && apiObject.CustomFields.Count == 0)
            {
                return;
            }

            // Counts must be equal; for example, three back-end properties against two API fields
            // throws here, before any pairing is tried.
            if (rpmProperties.Count != apiObject.CustomFields.Count)
            {
                throw new Exception("Custom field count does not match the base RPM object");
            }
            bool compared;
            foreach (CustomProperty rpmProperty in rpmProperties)
            {
                compared = false;
                foreach (CustomField apiCustomField in apiObject.CustomFields)
                {
                    // A property counts as matched when any API field's Compare accepts its
                    // definition ID and value ID; one miss throws for the whole object.
                    if (apiCustomField.Compare(rpmProperty.Definition.ID, rpmProperty.Value.ID))
                    {
                        compared = true;
                        break;
                    }
                }
                if (!compared)
                {
                    throw new Exception("Custom fields do not match the base RPM object");
                }
            }
        }

        /// <summary>
        /// Gets the RPM custom properties.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>CustomPropertyList.</returns>
        private CustomPropertyList GetRPMCustomProperties(BaseRPMObject obj)
        {
            CustomPropertyList customProperties = new CustomPropertyList();
            // Properties for each type ID are appended in ObjectTypeIDs order, and the object's ID
            // is passed as a string.
            foreach (string objType in obj.ObjectTypeIDs)
            {
                customProperties.AddRange(CustomProperty.GetList(objType, obj.ID.ToString()));
            }
            return customProperties;
        }
    }
}
