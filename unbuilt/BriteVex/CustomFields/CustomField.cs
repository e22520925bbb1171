/*
 * Pairs a custom field definition with one typed value taken from a stored custom property. On
 * load, BaseValue.APIValues uses the stored value's runtime type to choose the matching BaseValue
 * subclass, which is then created and loaded. Save finds the stored property again by definition
 * ID and the value's ObjectID, lets the value write its changes into it, and stores it. Equality
 * and Compare look only at the definition ID and value ID.
 */
using System;
using System.Linq;

using BriteVex.CustomFields.CustomFieldValues;
using BriteVex.Helpers;
using ConveyanceLink.Core.CustomProperties;
using ConveyanceLink.Core.CustomProperties.Values;
using BriteVex.CustomFields.FieldCollections;
using ConveyanceLink.Core;
namespace BriteVex.CustomFields
{
	public class CustomField : BaseObject
	{
		private CustomFieldDefinition FDefinition;
		private BaseValue FValue;

        public CustomField()
        {
        }

		public CustomFieldDefinition Definition
		{
			get { return FDefinition; }
			private set
			{
				if (value != FDefinition)
				{
					FDefinition = value;
				}
			}
		}

		public BaseValue Value
		{
			get { return FValue; }
			private set
			{
				if (value != FValue)
				{
					FValue = value;
				}
			}
		}

		/// <summary>
		/// Both Definition and Value must already be loaded, or this throws a
		/// NullReferenceException.
		/// </summary>
		public bool Compare(Guid definitionId, Guid valueId)
		{
			return ((this.Definition.ID == definitionId) && (this.Value.ID == valueId));
		}

		internal void LoadRPMCustomField(CustomProperty rpmCustomProperty, Connection connection)
		{
			CustomPropertyDefinition rpmDefinition = rpmCustomProperty.Definition;
			ConveyanceLink.Core.CustomProperties.Values.Value rpmValue = rpmCustomProperty.Value;

			this.Definition = new CustomFieldDefinition();
			this.Definition.LoadRPMStoredObject(rpmDefinition, connection, true);

			// The lookup throws KeyNotFoundException when no subclass reports this stored value's
			// type from GetRPMObjectType.
			Type valueType = BriteVex.CustomFields.CustomFieldValues.BaseValue.APIValues[rpmValue.GetType()];
			this.Value = (BaseValue)Activator.CreateInstance(valueType);
			this.Value.LoadRPMStoredObject(rpmValue, connection, true);
		}
		
		internal void Save (Connection connection)
		{
            ConveyanceLink.Core.CustomProperties.CustomProperty rpmProperty = null;
            CustomPropertyDefinition rpmDefinition;

            lock (lockObj)
            {
                connection.Connect();

                rpmDefinition = CustomPropertyDefinitionFactory.Default.GetInstance(this.Definition.ID);

                // The property is looked up inside the lock, but it is updated and stored after
                // the lock is released; if none is found, nothing is saved.
                rpmProperty = CustomProperty.GetCustomProperty(rpmDefinition, this.Value.ObjectID, true, false);
            }

            if (rpmProperty != null)
            {
                this.Value.UpdateRPMValue(rpmProperty.Value, connection);

                SaveRPMStoredObject(rpmProperty.Value, false, connection, false);
            }
		}

        public override string ToString()
        {
            string result;

            string fieldName = (this.Definition != null) ? this.Definition.DisplayName : string.Empty;
            string fieldValue = (this.Value != null) ? this.Value.ToString() : string.Empty;
            string separator = " / ";
            string[] strings = new string[] { fieldName, fieldValue};

            // Empty parts are dropped before the join: "Colour" with value "Red" gives "Colour /
            // Red", while an empty value gives just "Colour".
            result = string.Join(separator, strings.Where(s => !string.IsNullOrEmpty(s)));

            return result;
        }

        public override bool Equals(object obj)
        {
            bool result = false;

            if (obj is CustomField)
            {
                result = (this.Definition.ID == ((CustomField)obj).Definition.ID) && (this.Value.ID == ((CustomField)obj).Value.ID);
            }

            return result;
        }
	}
}
