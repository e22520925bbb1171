/*
 * Holds a custom field value that is a number which may be empty, copying it to and from the
 * stored numeric value. A null number is a valid state that is carried through both directions.
 */
using System;

using BriteVex.CustomFields.CustomFieldValues;
using BriteVex.Helpers;
using ConveyanceLink.Core.CustomProperties.Values.Numeric;
using ConveyanceLink.Core;

namespace BriteVex.CustomFields.CustomFieldValues
{
	public class NumericValue : BaseValue
	{
		/// <summary>
		/// Nullable, so "no number" is distinct from zero.
		/// </summary>
		private decimal? FNumber;

        public NumericValue()
			: base()
		{
		}

		public decimal? Number
		{
			get { return FNumber; }
			set
			{
				if (value != FNumber)
				{
					FNumber = value;

					OnPropertyChanged("Number");
				}
			}
		}

		internal override Type GetRPMObjectType()
		{
			return typeof(ConveyanceLink.Core.CustomProperties.Values.Numeric.Value);
		}

		internal override void LoadRPMStoredObject(BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
		{
			base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);

			this.Number = ((ConveyanceLink.Core.CustomProperties.Values.Numeric.Value)rpmObject).Number;
		}

		internal override void Save(Connection connection)
		{
            base.Save(connection);
		}

		internal override void UpdateRPMValue(ConveyanceLink.Core.CustomProperties.Values.Value rpmValue, Connection connection)
		{
			base.UpdateRPMValue(rpmValue, connection);

			// Lifted comparison: null against 5 differs and is written, while null against null is
			// equal and is skipped.
			if (((ConveyanceLink.Core.CustomProperties.Values.Numeric.Value)rpmValue).Number != this.Number)
			{
				((ConveyanceLink.Core.CustomProperties.Values.Numeric.Value)rpmValue).Number = this.Number;
			}
		}

        public override string ToString()
        {
            // Returns fixed text for null instead of an empty string.
            return (this.Number == null) ? "Number is null" : this.Number.ToString();
        }
	}
}
