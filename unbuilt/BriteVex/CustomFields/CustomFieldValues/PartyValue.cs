/*
 * Wraps a custom-field value that refers to a party. Loading looks the party up again by ID
 * through a PartyCommand, and UpdateRPMValue writes the party's ID back onto the stored value, or
 * Guid.Empty when there is none. Setting Party raises a "Party" property change only when the new
 * reference differs from the current one.
 */
using System;
using ConveyanceLink.Core.Communications;
using ConveyanceLink.Core.CustomProperties.Values.PartyReference;
using ConveyanceLink.Core.StoredObjectClasses;
using BriteVex.Parties;

namespace BriteVex.CustomFields.CustomFieldValues
{
    public class PartyValue : BaseValue
    {
        public Party Party
        {
            get { return this.FParty; }
            set
            {
                if (value != this.FParty)
                {
                    this.FParty = value;
                    base.OnPropertyChanged("Party");
                }
            }
        }
        private Party FParty;
                
        public PartyValue()
            : base()
        {           
        }

        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.CustomProperties.Values.PartyReference.Value);
        }

        internal override void LoadRPMStoredObject(ConveyanceLink.Core.BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
        {
            base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);
            {
                // A null stored party leaves the current Party untouched; otherwise only the
                // stored party's ID is used, and the full party is fetched again through the
                // command.
                if (((ConveyanceLink.Core.CustomProperties.Values.PartyReference.Value)rpmObject).Party != null)
                {
                    BriteVex.Command.PartyCommand pc = new Command.PartyCommand(connection);
                    this.Party = pc.GetParty(((ConveyanceLink.Core.CustomProperties.Values.PartyReference.Value)rpmObject).Party.ID, true);
                }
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
                // A null Party is written as Guid.Empty; otherwise the ID is assigned only when it
                // differs from what is already stored.
                if(this.Party == null)
                {
                    ((ConveyanceLink.Core.CustomProperties.Values.PartyReference.Value)rpmValue).PartyID = Guid.Empty;
                }
                else if (((ConveyanceLink.Core.CustomProperties.Values.PartyReference.Value)rpmValue).PartyID != this.Party.ID)
                {
                    ((ConveyanceLink.Core.CustomProperties.Values.PartyReference.Value)rpmValue).PartyID = this.Party.ID;
                }
            }
        }

        /// <summary>
        /// Falls back to the placeholder text when no party is set, otherwise shows the party's
        /// DisplayName.
        /// </summary>
        public override string ToString()
        {
            if(this.Party == null)
            {
                return "Party is null";
            }
            else
            {
                return this.Party.DisplayName;
            }
        }
    }
}
