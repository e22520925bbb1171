/*
 * Base class for typed custom field values. It carries the definition ID, the ID of the owning
 * object and the use-default flag read from any stored value. APIValues maps each stored value
 * type to the subclass that handles it, and CustomField uses this map to choose which class to
 * create on load. Each subclass calls the base load and the base UpdateRPMValue first, so these
 * shared fields and UseDefaultValue are always handled before the subclass's own field.
 */
using System;
using System.Collections.Generic;

using BriteVex.Helpers;
using ConveyanceLink.Core;
using DateTimeValue = BriteVex.CustomFields.CustomFieldValues.DateTimeValue;
using AddressValue = BriteVex.CustomFields.CustomFieldValues.AddressValue;
using GenderValue = BriteVex.CustomFields.CustomFieldValues.GenderValue;
using LabelValue = BriteVex.CustomFields.CustomFieldValues.LabelValue;
using NumericValue = BriteVex.CustomFields.CustomFieldValues.NumericValue;
using ConveyanceLink.Core.CustomProperties;
using NorraTo;
using BriteVex.Helpers.Options;

namespace BriteVex.CustomFields.CustomFieldValues
{
	public class BaseValue : BaseRPMObject
	{
		private Guid FDefinitionID = Guid.Empty;
		private String FObjectID = String.Empty;

        Boolean FUseDefaultValue = false;

		/// <summary>
		/// Built once on first access to APIValues and kept for the life of the process.
		/// </summary>
		private static Dictionary<Type, Type> FAPIValues;

        public BaseValue()
		{
		}

		internal Guid DefinitionID
		{
			get { return FDefinitionID; }
			private set
			{
				if (value != FDefinitionID)
				{
					FDefinitionID = value;
					OnPropertyChanged("DefinitionID");
				}
			}
		}

		internal String ObjectID
		{
			get { return FObjectID; }
			private set
			{
				if (value != FObjectID)
				{
					FObjectID = value;
					OnPropertyChanged("ObjectID");
				}
			}
		}

		public Boolean UseDefaultValue
		{
			get { return FUseDefaultValue; }
			set
			{
				if (value != FUseDefaultValue)
				{
					FUseDefaultValue = value;
					OnPropertyChanged("UseDefaultValue");
				}
			}
		}

		/// <summary>
		/// Creates an instance of each child type to ask for its stored type. Dictionary.Add throws
		/// if two subclasses report the same type, and every child type needs a public
		/// parameterless constructor.
		/// </summary>
		internal static Dictionary<Type, Type> APIValues
		{
			get
			{
				if (FAPIValues == null)
				{
					FAPIValues = new Dictionary<Type, Type>();

					List<Type> childTypes = LANREROReflection.GetChildTypes(typeof(BaseValue), false);

					foreach (Type childType in childTypes)
					{
						BaseValue instance = (BaseValue)Activator.CreateInstance(childType);

						FAPIValues.Add(instance.GetRPMObjectType(), instance.GetType());
					}
				}

				return FAPIValues;
			}
		}

		/// <summary>
		/// Under lockObj, this connects, then resolves the definition by DefinitionID and the
		/// property for ObjectID; it returns whatever the lookup gives, which may be null.
		/// </summary>
		protected CustomProperty GetCustomProperty(Connection connection)
		{
			CustomProperty customProperty = null;
			CustomPropertyDefinition property;

			lock (lockObj)
			{
				connection.Connect();

				property = CustomPropertyDefinitionFactory.Default.GetInstance(this.DefinitionID);
				customProperty = CustomProperty.GetCustomProperty(property, this.ObjectID, true, false);
			}

			return customProperty;
		}

		internal override Type GetRPMObjectType()
		{
			return typeof(ConveyanceLink.Core.CustomProperties.Values.Value);
		}

		internal override void LoadRPMStoredObject(BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
		{
			base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);

			this.DefinitionID = ((ConveyanceLink.Core.CustomProperties.Values.Value)rpmObject).DefinitionID;
			this.ObjectID = ((ConveyanceLink.Core.CustomProperties.Values.Value)rpmObject).ObjectID;
			this.UseDefaultValue = ((ConveyanceLink.Core.CustomProperties.Values.Value)rpmObject).UseDefaultValue;
		}

		internal override void Save (Connection connection)
		{
            base.Save(connection);
		}

		/// <summary>
		/// Only the use-default flag is shared by all value kinds; subclasses copy their own field
		/// after calling this.
		/// </summary>
		internal virtual void UpdateRPMValue(ConveyanceLink.Core.CustomProperties.Values.Value rpmValue, Connection connection)
		{
			rpmValue.UseDefaultValue = this.UseDefaultValue;
		}

        /// <summary>
        /// Subclasses that hold a real value override this text.
        /// </summary>
        public override string ToString()
        {
            return "No value defined";
        }
    }
}
