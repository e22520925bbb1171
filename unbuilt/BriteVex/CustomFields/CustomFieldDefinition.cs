/*
 * Holds read-only metadata for a custom field: whether it is required, plus its category and
 * grouping. It takes these values from a stored property definition on load. The setters are
 * private, so only LoadRPMStoredObject changes them, and only after the base load has run.
 */
using System;

using BriteVex.Helpers.Options;
using ConveyanceLink.Core.CustomProperties;
using ConveyanceLink.Core;

namespace BriteVex.CustomFields
{
	public class CustomFieldDefinition : BaseRPMObject
	{
		/// <summary>
		/// Defaults apply until a load runs: the field is not required, and category and grouping
		/// are empty.
		/// </summary>
		private bool FIsRequired = false;
		private String FCategory = String.Empty;
		private String FGrouping = String.Empty;

        public CustomFieldDefinition()
		{
		}

		public bool IsRequired
		{
			get { return FIsRequired; }
			private set
			{
				if (value != FIsRequired)
				{
					FIsRequired = value;

					OnPropertyChanged("IsRequired");
				}
			}
		}

		public String Category
		{
			get { return FCategory; }
			private set
			{
				if (value != FCategory)
				{
					FCategory = value;

					OnPropertyChanged("Category");
				}
			}
		}

		public String Grouping
		{
			get { return FGrouping; }
			private set
			{
				if (value != FGrouping)
				{
					FGrouping = value;

					OnPropertyChanged("Grouping");
				}
			}
		}

		internal override Type GetRPMObjectType()
		{
			return typeof(CustomPropertyDefinition);
		}

		/// <summary>
		/// The cast assumes the stored object is a CustomPropertyDefinition and throws
		/// InvalidCastException otherwise.
		/// </summary>
		internal override void LoadRPMStoredObject(BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
		{
			base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);

			this.IsRequired = ((CustomPropertyDefinition)rpmObject).IsRequired;
			this.Category = ((CustomPropertyDefinition)rpmObject).Category;
			this.Grouping = ((CustomPropertyDefinition)rpmObject).Grouping;
		}
	}
}
