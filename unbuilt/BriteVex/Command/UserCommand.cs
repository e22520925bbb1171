/*
 * Looks up users through UserFactory and wraps each one as a User, ClientContact, FeeEarner or
 * Partner, filling it with LoadRPMStoredObject and a false flag. Single lookups by ID go through
 * GetInstance, inside a lock on BaseObject.lockObj after connection.Connect(). Lists come from
 * GetInternalUsers, GetFeeEarnersCollection and GetPartnersCollection. In every public method, an
 * empty ID or a null record gives a blank object, and a null collection gives an empty list.
 */
using System;
using System.Collections.Generic;
using ConveyanceLink.Core;
using BriteVex.Helpers;
using Evosquare.Core;
using Evosquare.Core.DataAccess;

namespace BriteVex.Command
{
    public class UserCommand : CommandBase
    {
        public UserCommand(Connection connection)
            : base(connection)
        {

        }

        /// <summary>
        /// Returns a User for the ID, or a blank User if the ID is empty or the record is not
        /// found.
        /// </summary>
        public User GetUser(Guid id)
        {
            // Guid.Empty skips the database entirely.
            if (id == Guid.Empty)
                return new User();

            return GetUser(GetRPMUser(id));
        }

        private User GetUser(ConveyanceLink.Core.User rpmUser)
        {
            User user;

            // A null record is mapped to a blank User, so the public getters never return null.
            if (rpmUser != null)
            {
                user = new User();
                user.LoadRPMStoredObject(rpmUser, connection, false);
            }
            else
            {
                user = new User();
            }

            return user;
        }

        /// <summary>
        /// Gets all users.
        /// </summary>
        /// <returns>A list of users</returns>
        public List<User> GetUsers()
        {
            List<User> users = new List<User>();
            ReadOnlyUserCollection rpmUsers = null;

            // Connect rewrites static connection settings, so the connect and the fetch stay
            // together under one lock.
            lock (BaseObject.lockObj)
            {
                connection.Connect();
                rpmUsers = UserFactory.Static.GetInternalUsers();
            }

            // A null collection leaves the list empty; only the users GetInternalUsers returns are
            // wrapped.
            if (rpmUsers != null)
            {
                foreach (ConveyanceLink.Core.User rpmUser in rpmUsers)
                    users.Add(GetUser(rpmUser));
            }

            return users;
        }

        /// <summary>
        /// Builds a ClientContact from the user record with this ID, using the same null and
        /// empty-ID handling as GetUser.
        /// </summary>
        public ClientContact GetClientContact(Guid id)
        {
            if (id == Guid.Empty)
                return new ClientContact();

            ClientContact clientContact;
            
            ConveyanceLink.Core.User rpmUser = null;
            // The locked lookup is delegated, so this method itself takes no lock.
            rpmUser = GetRPMClientContact(id);


            // When no record is found, a blank ClientContact is returned instead of null.
            if (rpmUser != null)
            {
                clientContact = new ClientContact();
                clientContact.LoadRPMStoredObject(rpmUser, connection, false);
            }
            else
            {
                clientContact = new ClientContact();
            }

            return clientContact;
        }

        /// <summary>
        /// Loads the record through GetRPMUser and wraps it as a FeeEarner; an empty ID gives a
        /// blank FeeEarner.
        /// </summary>
        public FeeEarner GetFeeEarner(Guid id)
        {
            if (id == Guid.Empty)
                return new FeeEarner();

            return GetFeeEarner(GetRPMUser(id));
        }

        private FeeEarner GetFeeEarner(ConveyanceLink.Core.User rpmUser)
        {
            FeeEarner feeEarner;

            if (rpmUser != null)
            {
                feeEarner = new FeeEarner();
                feeEarner.LoadRPMStoredObject(rpmUser, connection, false);
            }
            else
            {
                feeEarner = new FeeEarner();
            }

            return feeEarner;
        }

        /// <summary>
        /// Wraps every user returned by GetFeeEarnersCollection; each wrap is loaded after the lock
        /// is released.
        /// </summary>
        public List<FeeEarner> GetFeeEarners()
        {
            List<FeeEarner> feeEarners = new List<FeeEarner>();
            ReadOnlyUserCollection rpmFeeEarners = null;

            lock (BaseObject.lockObj)
            {
                connection.Connect();
                rpmFeeEarners = UserFactory.Static.GetFeeEarnersCollection();
            }

            if (rpmFeeEarners != null)
            {
                foreach (ConveyanceLink.Core.User rpmUser in rpmFeeEarners)
                    feeEarners.Add(GetFeeEarner(rpmUser));
            }

            return feeEarners;
        }

        /// <summary>
        /// Loads the record through GetRPMUser and wraps it as a Partner; an empty ID gives a blank
        /// Partner.
        /// </summary>
        public Partner GetPartner(Guid id)
        {
            if (id == Guid.Empty)
                return new Partner();

            return GetPartner(GetRPMUser(id));
        }

        private Partner GetPartner(ConveyanceLink.Core.User rpmUser)
        {
            Partner partner;

            if (rpmUser != null)
            {
                partner = new Partner();
                partner.LoadRPMStoredObject(rpmUser, connection, false);
            }
            else
            {
                partner = new Partner();
            }

            return partner;
        }

        /// <summary>
        /// Wraps every user returned by GetPartnersCollection, giving an empty list when the
        /// factory returns null.
        /// </summary>
        public List<Partner> GetPartners()
        {
            List<Partner> partners = new List<Partner>();
            ReadOnlyUserCollection rpmPartners = null;

            lock (BaseObject.lockObj)
            {
                connection.Connect();
                rpmPartners = UserFactory.Static.GetPartnersCollection();
            }

            if (rpmPartners != null)
            {
                foreach (ConveyanceLink.Core.User rpmUser in rpmPartners)
                    partners.Add(GetPartner(rpmUser));
            }

            return partners;
        }

        /// <summary>
        /// Returns the raw user record for the ID, which may be null; the lookup runs under the
        /// shared lock.
        /// </summary>
        internal ConveyanceLink.Core.User GetRPMClientContact(Guid id)
        {
            ConveyanceLink.Core.User rpmUser = null;
            lock (BaseObject.lockObj)
            {
                connection.Connect();
                rpmUser = UserFactory.Static.GetInstance(id);
            }
            return rpmUser;
        }

        /// <summary>
        /// Same locked GetInstance lookup, used by GetUser, GetFeeEarner and GetPartner.
        /// </summary>
        internal ConveyanceLink.Core.User GetRPMUser(Guid id)
        {
            ConveyanceLink.Core.User rpmUser = null;
            lock (BaseObject.lockObj)
            {
                connection.Connect();
                rpmUser = UserFactory.Static.GetInstance(id);
            }
            return rpmUser;
        }
    }
}
