/*
 * Wraps a free-text custom-field value, copying Text from the stored value on load and back onto
 * it in UpdateRPMValue. Text starts as an empty string and raises a "Text" property change only
 * when it is set to a different string.
 */
using System;
using ConveyanceLink.Core.Communications;
using ConveyanceLink.Core.CustomProperties.Values.Text;
using ConveyanceLink.Core.StoredObjectClasses;

namespace BriteVex.CustomFields.CustomFieldValues
{
    public class TextValue : BaseValue
    {
        public string Text
        {
            get { return this.FText; }
            set
            {
                // String != compares contents, so assigning an equal string raises no change
                // notification.
                if (value != this.FText)
                {
                    this.FText = value;
                    base.OnPropertyChanged("Text");
                }
            }
        }

        private string FText = string.Empty;

        public TextValue()
            : base()
        {
        }

        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.CustomProperties.Values.Text.Value);
        }

        internal override void LoadRPMStoredObject(ConveyanceLink.Core.BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
        {
            base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);
            {
                this.Text = ((ConveyanceLink.Core.CustomProperties.Values.Text.Value)rpmObject).Text;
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
                // The stored text is assigned only when it differs, so an unchanged value leaves
                // the stored object untouched.
                if(((ConveyanceLink.Core.CustomProperties.Values.Text.Value)rpmValue).Text != this.Text)
                    ((ConveyanceLink.Core.CustomProperties.Values.Text.Value)rpmValue).Text = this.Text;
            }
        }

        public override string ToString()
        {
            // Returns the text itself, which is the empty string for a new instance.
            return this.Text;
        }
    }
}
