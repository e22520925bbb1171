/*
 * Holds a phone number, fax number and email address as plain strings, and raises a
 * property-changed notification whenever one of them changes. Each setter compares with an ordinal
 * string check, so a notification fires only for a real change. The three-argument constructor
 * assigns through those setters, so each argument that differs from the empty default fires its
 * own notification.
 */
using ConveyanceLink.Core;
using ConveyanceLink.Core.CustomProperties;
using Evosquare.Core.Database;
using Evosquare.Core.Model;
using BriteVex.Command;
using BriteVex.Helpers;
using BriteVex.Helpers.Options;
using System;
using ContactRPM = ConveyanceLink.Core.User;
using AddressRPM = ConveyanceLink.Core.VisibleAddress.Address;
using MatterRPM = ConveyanceLink.Core.Matter.Matter;
using MatterPartyRoleRPM = ConveyanceLink.Core.MatterPartyRole.MatterPartyRole;
using QueryRPM = Evosquare.Core.Database.Query;
using ClientRPM = ConveyanceLink.Core.Client.Client;
using CountyRPM = ConveyanceLink.Core.County;
using ConveyanceLink.Core.Email;
using ConveyanceLink.Core.Fax;
using ConveyanceLink.Core.Telephone;
using ElectronicDetail = BriteVex.Command.ContactDetailsCommand.ElectronicDetail;
using ConveyanceLink.Core.Address;

namespace BriteVex
{
    public class ContactDetailsSimple : BaseObject
    {
        /// <summary>
        /// Empty strings, not null, are the defaults, so reading a property of a new instance never
        /// gives null.
        /// </summary>
        private String FPhone = String.Empty;
        private String FFax = String.Empty;
        private String FEmail = String.Empty;

        public String Phone
        {
            get { return FPhone; }
            set
            {
                // Assigning null to an empty value counts as a change, so the property is set to
                // null and raises a notification.
                if (FPhone != value)
                {
                    FPhone = value;

                    OnPropertyChanged("Phone");
                }
            }
        }

        public String Fax
        {
            get { return FFax; }
            set
            {
                if (FFax != value)
                {
                    FFax = value;

                    OnPropertyChanged("Fax");
                }
            }
        }

        public String Email
        {
            get { return FEmail; }
            set
            {
                if (FEmail != value)
                {
                    FEmail = value;

                    OnPropertyChanged("Email");
                }
            }
        }

        public ContactDetailsSimple() { }

        /// <summary>
        /// Arguments are not checked, so null or empty strings are stored exactly as given.
        /// </summary>
        public ContactDetailsSimple(String phone, String fax, String email)
        {
            this.Phone = phone;
            this.Fax = fax;
            this.Email = email;
        }
    }
}
