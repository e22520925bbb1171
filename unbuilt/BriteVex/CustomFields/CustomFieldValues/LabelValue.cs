/*
 * Holds a custom field value that is a text label, copying the text to and from the stored label
 * value. The load and update methods call the base versions first, so the shared fields and the
 * use-default flag are handled before the text.
 */
using System;

using BriteVex.CustomFields.CustomFieldValues;
using BriteVex.Helpers;
using ConveyanceLink.Core.CustomProperties.Values.Label;
using ConveyanceLink.Core;

namespace BriteVex.CustomFields.CustomFieldValues
{
	public class LabelValue : BaseValue
	{
		/// <summary>
		/// Defaults to empty, so ToString gives an empty string until text is loaded or set.
		/// </summary>
		private String FText = String.Empty;

        public LabelValue()
            : base()
        {
		}

		public String Text
		{
			get { return FText; }
			set
			{
				if (value != FText)
				{
					FText = value;

					OnPropertyChanged("Text");
				}
			}
		}

		internal override Type GetRPMObjectType()
		{
			return typeof(ConveyanceLink.Core.CustomProperties.Values.Label.Value);
		}

		internal override void LoadRPMStoredObject(BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
		{
			base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);

			this.Text = ((ConveyanceLink.Core.CustomProperties.Values.Label.Value)rpmObject).Text;
		}

		internal override void Save (Connection connection)
		{
            base.Save(connection);
        }

		internal override void UpdateRPMValue(ConveyanceLink.Core.CustomProperties.Values.Value rpmValue, Connection connection)
		{
			base.UpdateRPMValue(rpmValue, connection);

			// The string comparison is ordinal, and the stored text is assigned only when it
			// differs.
			if (((ConveyanceLink.Core.CustomProperties.Values.Label.Value)rpmValue).Text != this.Text)
			{
				((ConveyanceLink.Core.CustomProperties.Values.Label.Value)rpmValue).Text = this.Text;
			}
		}

        public override string ToString()
        {
            // The text is returned as it is, so CustomField.ToString leaves out an empty label.
            return this.Text;
        }
    }
}
