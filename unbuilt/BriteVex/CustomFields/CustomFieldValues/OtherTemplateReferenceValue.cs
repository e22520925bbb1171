/*
 * Holds a custom-field value that points at another document template, mirroring a stored
 * reference value. LoadRPMStoredObject resolves the stored template through a DocumentCommand on
 * the given connection. UpdateRPMValue writes the chosen template's ID back onto a stored value,
 * and ToString shows the template's display name. LoadRPMStoredObject, Save and UpdateRPMValue
 * each call the base implementation first, so shared value state is handled before the
 * template-specific step.
 */
using System;
using System.Data.Common;
using ConveyanceLink.Core.ComponentBases;
using ConveyanceLink.Core.Communications;
using System.Xml.XPath;
using System.Security.Cryptography;
using Evosquare.Core.Base;
using ConveyanceLink.Core.StoredObjectClasses.Named;
using ConveyanceLink.Core.StoredObjectClasses;
using System.ComponentModel;
using ConveyanceLink.Core.CustomProperties.Values.PartyReference;
using ConveyanceLink.Core.CustomProperties.Values.FeeEarnerReference;
using NorraTo.Document;
using ConveyanceLink.Core.RenderingDevices;
using NorraTo.Security;
using ConveyanceLink.Core.CustomProperties.Values.Text;

namespace BriteVex.CustomFields.CustomFieldValues
{
    public class OtherTemplateReferenceValue : BaseValue
    {
        private OtherDocumentTemplate FOtherDocumentTemplate;
        public OtherDocumentTemplate OtherDocumentTemplate
        {
            get { return this.FOtherDocumentTemplate; }
            set
            {
                if (value != this.FOtherDocumentTemplate)
                {
                    this.FOtherDocumentTemplate = value;
                }
            }
        }

        public OtherTemplateReferenceValue()
            : base()
        {           
        }

        /// <summary>
        /// Tells the base class which stored value type this wrapper corresponds to; the casts in
        /// LoadRPMStoredObject and UpdateRPMValue assume objects of this type.
        /// </summary>
        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.CustomProperties.Values.OtherTemplateReference.Value);
        }

        internal override void LoadRPMStoredObject(ConveyanceLink.Core.BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
        {
            base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);
            {
                // A null stored reference leaves the current template as it was rather than
                // clearing it, so a reused instance keeps any earlier template.
                if(((ConveyanceLink.Core.CustomProperties.Values.OtherTemplateReference.Value) rpmObject).OtherTemplate != null)
                {
                    BriteVex.Command.DocumentCommand c = new Command.DocumentCommand(connection);
                    this.OtherDocumentTemplate = c.GetOtherDocumentTemplate(((ConveyanceLink.Core.CustomProperties.Values.OtherTemplateReference.Value) rpmObject).OtherTemplate);
                }
            }
        }

        internal override void Save(Connection connection)
        {
            base.Save(connection);
        }

        /// <summary>
        /// OtherTemplateID changes only when it differs: no template writes Guid.Empty, otherwise
        /// the template's ID is copied, so an unchanged reference leaves the stored value
        /// untouched.
        /// </summary>
        internal override void UpdateRPMValue(ConveyanceLink.Core.CustomProperties.Values.Value rpmValue, Connection connection)
        {
            base.UpdateRPMValue(rpmValue, connection);
            {
                if (this.OtherDocumentTemplate == null)
                {
                    ((ConveyanceLink.Core.CustomProperties.Values.OtherTemplateReference.Value)rpmValue).OtherTemplateID = Guid.Empty;
                }
                else if (((ConveyanceLink.Core.CustomProperties.Values.OtherTemplateReference.Value)rpmValue).OtherTemplateID != this.OtherDocumentTemplate.ID)
                {
                    ((ConveyanceLink.Core.CustomProperties.Values.OtherTemplateReference.Value)rpmValue).OtherTemplateID = this.OtherDocumentTemplate.ID;
                }
            }
        }

        /// <summary>
        /// Returns a fixed placeholder sentence when no template is set instead of dereferencing
        /// null; otherwise shows the template's DisplayName.
        /// </summary>
        public override string ToString()
        {
            if(this.OtherDocumentTemplate == null)
            {
                return "Other Document Template is null";
            }
            else
            {
                return this.OtherDocumentTemplate.DisplayName;
            }
        }
    }
}
