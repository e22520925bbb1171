/*
 * Holds a custom field value that is a gender. It converts between the API's Gender option and the
 * stored value's GenderValue enum in both directions. Loading maps three named values, and saving
 * maps four. The two enums are first compared by their member names, so no mapping runs when the
 * names already match.
 */
using System;

using BriteVex.CustomFields.CustomFieldValues;
using BriteVex.Helpers;
using ConveyanceLink.Core.CustomProperties.Values.Gender;
using ConveyanceLink.Core;

namespace BriteVex.CustomFields.CustomFieldValues
{
    public class GenderValue : BaseValue
    {
        /// <summary>
        /// Holds the enum's default value until a load or assignment sets it.
        /// </summary>
        private BriteVex.Helpers.Options.Gender FGender;

        public GenderValue()
            : base()
        {
        }

        public BriteVex.Helpers.Options.Gender Gender
        {
            get { return FGender; }
            set
            {
                if (value != FGender)
                {
                    FGender = value;

                    OnPropertyChanged("Gender");
                }
            }
        }

        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.CustomProperties.Values.Gender.Value);
        }

        internal override void LoadRPMStoredObject(BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
        {
            base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);

            // The three separate checks below are exclusive. A stored value that is not Female,
            // Male or Other, such as None, leaves Gender unchanged.
            ConveyanceLink.Core.CustomProperties.Values.Gender.Value.GenderValue gender = ((ConveyanceLink.Core.CustomProperties.Values.Gender.Value)rpmObject).Gender;

            if (gender == ConveyanceLink.Core.CustomProperties.Values.Gender.Value.GenderValue.Female)
            {
                this.Gender = BriteVex.Helpers.Options.Gender.Female;
            }

            if (gender == ConveyanceLink.Core.CustomProperties.Values.Gender.Value.GenderValue.Male)
            {
                this.Gender = BriteVex.Helpers.Options.Gender.Male;
            }

            if (gender == ConveyanceLink.Core.CustomProperties.Values.Gender.Value.GenderValue.Other)
            {
                this.Gender = BriteVex.Helpers.Options.Gender.Other;
            }
        }

        internal override void Save(Connection connection)
        {
            base.Save(connection);
        }

        internal override void UpdateRPMValue(ConveyanceLink.Core.CustomProperties.Values.Value rpmValue, Connection connection)
        {
            base.UpdateRPMValue(rpmValue, connection);

            ConveyanceLink.Core.CustomProperties.Values.Gender.Value.GenderValue rpmGenderValue = ((ConveyanceLink.Core.CustomProperties.Values.Gender.Value)rpmValue).Gender;

            // The enums are compared by name, not by number: a stored Male and an API Male give
            // the same text, so nothing is written.
            if (rpmGenderValue.ToString() != this.Gender.ToString())
            {
                // For a value outside these four names, rpmGenderValue keeps what was read, and
                // the same value is written back.
                if (this.Gender == BriteVex.Helpers.Options.Gender.Female)
                {
                    rpmGenderValue = ConveyanceLink.Core.CustomProperties.Values.Gender.Value.GenderValue.Female;
                }

                if (this.Gender == BriteVex.Helpers.Options.Gender.Male)
                {
                    rpmGenderValue = ConveyanceLink.Core.CustomProperties.Values.Gender.Value.GenderValue.Male;
                }

                if (this.Gender == BriteVex.Helpers.Options.Gender.Other)
                {
                    rpmGenderValue = ConveyanceLink.Core.CustomProperties.Values.Gender.Value.GenderValue.Other;
                }

                if (this.Gender == BriteVex.Helpers.Options.Gender.None)
                {
                    rpmGenderValue = ConveyanceLink.Core.CustomProperties.Values.Gender.Value.GenderValue.None;
                }

                ((ConveyanceLink.Core.CustomProperties.Values.Gender.Value)rpmValue).Gender = rpmGenderValue;
            }
        }

        /// <summary>
        /// Shows the API enum's member name.
        /// </summary>
        public override string ToString()
        {
            return this.Gender.ToString();
        }
	}
}
