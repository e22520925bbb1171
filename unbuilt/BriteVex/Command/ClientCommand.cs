/*
 * Turns the back end's client and user records into BriteVex Client and ClientContact objects, and
 * saves clients. Most reads take lockObj, call connection.Connect, fetch from a factory inside the
 * lock, and convert the results after releasing it. The private GetClient overload is the shared
 * converter for single results, collections and search hits. Lists keep only the first of any
 * entries that the API type's equality, used by List.Contains, treats as equal. SaveClient runs
 * ValidateClientContacts before the client's own Save, so a client that fails the checks is never
 * passed on.
 */
using System;
using System.Collections.Generic;
using ConveyanceLink.Core;
using ConveyanceLink.Core.Client;
using ConveyanceLink.Core.Notes;
using ConveyanceLink.Core.PaymentMethod;
using BriteVex.Client;

namespace BriteVex.Command
{
    using Client = BriteVex.Client.Client;

    /// <summary>
    /// Client details  
    /// </summary>
    public class ClientCommand : CommandBase
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientCommand" /> class.
        /// </summary>
        /// <param name="connection">The connection.</param>
        public ClientCommand(Connection connection)
            : base(connection)
        {

        }

        /// <summary>
        /// Gets the client.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>Client.</returns>
        public Client GetClient(Guid id)
        {
            // Guid.Empty returns a blank Client at once, without a lock, a connection or a
            // back-end call; the caller never gets null here.
            if (id == Guid.Empty)
            {
                return new Client();
            }
            // GetRPMClient does its own locking and connecting; if it finds nothing, the null it
            // returns still becomes a blank Client in the overload below.
            ConveyanceLink.Core.Client.Client rpmClient = GetRPMClient(id);
            return GetClient(rpmClient);
        }

        /// <summary>
        /// Gets the client.
        /// </summary>
        /// <param name="rpmClient">The RPM client.</param>
        /// <returns>Client.</returns>
        private Client GetClient(ConveyanceLink.Core.Client.Client rpmClient)
        {
            Client apiClient = null;
            // A null record gives an empty Client instead of null, so every GetClient caller, and
            // each list built from it, receives a usable object.
            if (rpmClient != null)
            {
                apiClient = new Client();
                apiClient.LoadRPMStoredObject(rpmClient, connection, false);
            }
            else
            {
                apiClient = new Client();
            }
            return apiClient;
        }

        /// <summary>
        /// Gets the clients with full details.
        /// </summary>
        /// <returns>List&lt;Client&gt;.</returns>
        public List<Client> GetClientsWithFullDetails()
        {
            List<Client> apiClients = new List<Client>();
            ReadOnlyUserCollection rpmUsers;
            // The lock covers only connecting and fetching; the conversion loop below calls
            // LoadRPMStoredObject on each record after the lock is released.
            lock (lockObj)
            {
                connection.Connect();
                rpmUsers = UserFactory.Static.GetClients();
            }
            if (rpmUsers != null)
            {
                foreach (User rpmUser in rpmUsers)
                {
                    // Each user returned by GetClients is converted through its ClientObject, so
                    // users that map to equal Client objects add only one entry.
                    Client newClient = GetClient(rpmUser.ClientObject);
                    if (!apiClients.Contains(newClient))
                    {
                        apiClients.Add(newClient);
                    }
                }
            }
            return apiClients;
        }

        /// <summary>
        /// Saves the client.
        /// </summary>
        /// <param name="client">The client.</param>
        /// <exception cref="System.Exception"></exception>
        public void SaveClient(Client client)
        {
            // Validation comes first, so a client with no contacts, or with a contact owned by
            // another client, throws before Save is reached.
            ValidateClientContacts(client);
            client.Save(connection);
        }

        /// <summary>
        /// Gets the client contact.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>ClientContact.</returns>
        public ClientContact GetClientContact(Guid id)
        {
            if (id == Guid.Empty)
            {
                return new ClientContact();
            }
            User rpmUser = UserFactory.Static.GetInstance(id);
            ClientContact apiContact = new ClientContact();
            apiContact.LoadRPMStoredObject(rpmUser, connection, true);
            return apiContact;
        }

        /// <summary>
        /// Gets the client contacts.
        /// </summary>
        /// <returns>List&lt;ClientContact&gt;.</returns>
        public List<ClientContact> GetClientContacts()
        {
            // Reads the same UserFactory.Static.GetClients source as GetClientsWithFullDetails,
            // but each user becomes a ClientContact itself rather than its owning Client.
            List<ClientContact> apiContacts = new List<ClientContact>();
            ReadOnlyUserCollection rpmUsers;
            lock (lockObj)
            {
                connection.Connect();
                rpmUsers = UserFactory.Static.GetClients();
            }
            if (rpmUsers != null)
            {
                foreach (User rpmUser in rpmUsers)
                {
                    ClientContact newContact = new ClientContact();
                    // Loads with the true flag, the same as GetClientContact, so single and listed
                    // contacts are built the same way.
                    newContact.LoadRPMStoredObject(rpmUser, connection, true);
                    if (!apiContacts.Contains(newContact))
                    {
                        apiContacts.Add(newContact);
                    }
                }
            }
            return apiContacts;
        }

        /// <summary>
        /// Gets the client from client contact.
        /// </summary>
        /// <param name="clientContact">The client contact.</param>
        /// <returns>Client.</returns>
        public Client GetClientFromClientContact(ClientContact clientContact)
        {
            // Creates a separate UserCommand over the same connection to resolve the contact's ID
            // to a back-end user.
            UserCommand userCommand = new UserCommand(connection);
            // Unlike GetClient, this returns null rather than a blank Client when the user is not
            // found or has no ClientObject.
            Client apiClient = null;
            User rpmUser = userCommand.GetRPMUser(clientContact.ID);
            if (rpmUser != null && rpmUser.ClientObject != null)
            {
                apiClient = new Client();
                apiClient.LoadRPMStoredObject(rpmUser.ClientObject, connection, true);
            }
            return apiClient;
        }

        /// <summary>
        /// Validates the client contacts.
        /// </summary>
        /// <param name="apiClient">The API client.</param>
        /// <exception cref="System.Exception"></exception>
        private void ValidateClientContacts(Client apiClient)
        {
            // A client needs at least one contact; an empty Contacts collection throws before the
            // ownership checks below.
            if (apiClient.Contacts.Count < 1)
            {
                throw new Exception("Client could not be created as it does not have any contacts.");
            }
            foreach (ClientContact clientContact in apiClient.Contacts)
            {
                // A contact passes when its ClientContainerID is -1 or equals the client's
                // ContainerID; for example, with ContainerID 7, contacts holding 7 or -1 pass and
                // one holding 12 throws and names that contact.
                if (clientContact.ClientContainerID != -1 && clientContact.ClientContainerID != apiClient.ContainerID)
                {
                    throw new Exception("Client contact '" + clientContact.Name + "' could not be added to this client as it already belongs to another client");
                }
            }
        }

        /// <summary>
        /// Searches the clients.
        /// </summary>
        /// <param name="searchText">The search text.</param>
        /// <returns>List&lt;Client&gt;.</returns>
        public List<Client> SearchClients(string searchText)
        {
            List<Client> results = new List<Client>();

            List<ConveyanceLink.Core.Client.Client> rpmClient = null;
            lock (lockObj)
            {
                connection.Connect();
                // Search matching is done by ClientFactory.Default.SearchClients; each hit goes
                // through GetClient and the same duplicate check as the full listing.
                rpmClient = ClientFactory.Default.SearchClients(searchText);
            }
            foreach (ConveyanceLink.Core.Client.Client rpmSearchedClient in rpmClient)
            {
                Client newClient = GetClient(rpmSearchedClient);
                if (!results.Contains(newClient))
                {
                    results.Add(newClient);
                }
            }
            return results;
        }

        /// <summary>
        /// Searches the client contacts.
        /// </summary>
        /// <param name="searchText">The search text.</param>
        /// <returns>List&lt;ClientContact&gt;.</returns>
        public List<ClientContact> SearchClientContacts(string searchText)
        {
            List<ClientContact> results = new List<ClientContact>();

            ReadOnlyUserCollection rpmUsers = null;
            lock (lockObj)
            {
                connection.Connect();
                // Contact search runs on the user factory, and each hit is loaded as a
                // ClientContact in the same way as GetClientContacts.
                rpmUsers = UserFactory.Static.SearchClientContacts(searchText);
            }
            foreach (User rpmUser in rpmUsers)
            {
                ClientContact newClient = new ClientContact();
                newClient.LoadRPMStoredObject(rpmUser, connection, true);
                if (!results.Contains(newClient))
                {
                    results.Add(newClient);
                }
            }
            return results;
        }

        /// <summary>
        /// Gets the RPM client.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>Client.</returns>
        internal ConveyanceLink.Core.Client.Client GetRPMClient(Guid id)
        {
            // Returns the raw back-end client, which may be null, for GetClient(Guid) and other
            // internal callers to convert.
            ConveyanceLink.Core.Client.Client rpmClient = null;
            lock (lockObj)
            {
                connection.Connect();
                rpmClient = ClientFactory.Default.GetInstance(id);
            }
            return rpmClient;
        }

        /// <summary>
        /// Gets the clients lookup.
        /// </summary>
        /// <returns>Dictionary&lt;System.Guid, System.String&gt;.</returns>
        public Dictionary<Guid, string> GetClientsLookup()
        {
            Dictionary<Guid, string> clientLookup = new Dictionary<Guid, string>();

            // Builds the lookup without lockObj or Connect; only records with IsActualClient are
            // kept, mapped from ID to DisplayName, and Dictionary.Add throws if one ID appears
            // twice.
            ClientCollection rpmClients = ClientFactory.Default.GetCollection();
            foreach (ConveyanceLink.Core.Client.Client rpmClient in rpmClients)
            {
                if (rpmClient.IsActualClient)
                {
                    clientLookup.Add(rpmClient.ID, rpmClient.DisplayName);
                }
            }
            return clientLookup;
        }
    }
}
