/*
 * Wraps a yes/no custom-field value as a bool. IsYes is copied from the stored value on load and
 * back onto it in UpdateRPMValue, and it is shown as "Yes" or "No". The IsYes setter raises a
 * property change only when the value actually flips.
 */
using System;
using ConveyanceLink.Core.Communications;
using ConveyanceLink.Core.CustomProperties.Values.YesNo;
using ConveyanceLink.Core.StoredObjectClasses;

namespace BriteVex.CustomFields.CustomFieldValues
{
    public class YesNoValue : BaseValue
    {
        public bool IsYes
        {
            get { return this.FIsYes; }
            set
            {
                if (value != this.FIsYes)
                {
                    this.FIsYes = value;
                    base.OnPropertyChanged("IsYes");
                }
            }
        }
        /// <summary>
        /// Defaults to false, so a new instance that has not been loaded reads as "No".
        /// </summary>
        private bool FIsYes;
                
        public YesNoValue()
            : base()
        {           
        }

        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.CustomProperties.Values.YesNo.Value);
        }

        internal override void LoadRPMStoredObject(ConveyanceLink.Core.BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
        {
            base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);
            {
                this.IsYes = ((ConveyanceLink.Core.CustomProperties.Values.YesNo.Value)rpmObject).IsYes;
            }
        }

        internal override void Save(Connection connection)
        {
            base.Save(connection);
        }

        internal override void UpdateRPMValue(ConveyanceLink.Core.CustomProperties.Values.Value rpmValue, Connection connection)
        {
            base.UpdateRPMValue(rpmValue, connection);
            {
                // The flag is written only when the two values differ, leaving an unchanged stored
                // value untouched.
                if(((ConveyanceLink.Core.CustomProperties.Values.YesNo.Value)rpmValue).IsYes != this.IsYes)
                    ((ConveyanceLink.Core.CustomProperties.Values.YesNo.Value)rpmValue).IsYes = this.IsYes;
            }
        }

        public override string ToString()
        {
            // Maps false to "No" and true to "Yes"; no other text is produced.
            if(!this.IsYes)
                return "No";
            else
                return "Yes";
        }
    }
}
