/*
 * Finds, creates and updates constituents, then passes nested changes to per-constituent
 * sub-managers. ConstituentOperationData carries the constituent's own field values along with
 * lists of child operations. Add and Update write the constituent record and then call
 * ApplySubOperations, which builds one manager for each non-empty list, scoped to the constituent
 * id. Find tries its criteria in a fixed order: the record id, then the lookup id, then a name
 * search narrowed by email address or postal code. Delete is refused, and all API calls block on
 * their tasks.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Api;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Virtualisation;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
    [System.Reflection.Obfuscation(Exclude = true)]
    internal class ConstituentOperationData : OperationData<ConstituentFields>
    {
        public AddressOperationData PreferredAddress { get; set; }

        public PrimaryNameFormatEdit PrimaryAddressee { get; set; }

        public PrimaryNameFormatEdit PrimarySaluation { get; set; }

        /// <summary>
        /// These lists are get-only and created up front, so they are never null and
        /// ApplySubOperations can test them with Any alone; callers add to them rather than replace
        /// them.
        /// </summary>
        public List<CustomFieldOperationData> CustomFields { get; } = new List<CustomFieldOperationData>();

        public List<ActionOperationData> Actions { get; } = new List<ActionOperationData>();

        public List<AddressOperationData> Addresses { get; } = new List<AddressOperationData>();

        public List<AliasOperationData> Aliases { get; } = new List<AliasOperationData>();

        public List<ConstituentCodeOperationData> ConstituentCodes { get; } = new List<ConstituentCodeOperationData>();

        public List<NoteOperationData> Notes { get; } = new List<NoteOperationData>();

        public List<EmailAddressOperationData> EmailAddresses { get; } = new List<EmailAddressOperationData>();

        public List<PhoneOperationData> Phones { get; } = new List<PhoneOperationData>();

        public List<RelationshipOperationData> Relationships { get; } = new List<RelationshipOperationData>();
    }

    [System.Reflection.Obfuscation(Exclude = true)]
    internal class ConstituentManager
        : ManagerBase<PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models.Constituent, ConstituentOperationData, ConstituentFields>
    {
        public ConstituentManager(ILogger logger, ConstituentClient client)
            : base(logger, client)
        {
        }

        /// <summary>
        /// EmailAddress and PostalCode get no entry here: they serve only as Find criteria and are
        /// stripped out by UpdateFields.
        /// </summary>
        protected override void RegisterFieldMappings(Dictionary<ConstituentFields, string> field_mappings)
        {
            field_mappings.Add(ConstituentFields.Id, "Id");
            field_mappings.Add(ConstituentFields.LookupId, "LookupId");
            field_mappings.Add(ConstituentFields.FirstName, "First");
            field_mappings.Add(ConstituentFields.MiddleName, "Middle");
            field_mappings.Add(ConstituentFields.LastName, "Last");
            field_mappings.Add(ConstituentFields.PreferredName, "PreferredName");
            field_mappings.Add(ConstituentFields.OrganisationName, "Name");
            field_mappings.Add(ConstituentFields.Gender, "Gender");
            field_mappings.Add(ConstituentFields.BirthDate, "Birthdate");
            field_mappings.Add(ConstituentFields.MaritalStatus, "MaritalStatus");
            field_mappings.Add(ConstituentFields.Title, "Title");
            field_mappings.Add(ConstituentFields.Title2, "Title2");
            field_mappings.Add(ConstituentFields.Suffix, "Suffix");
            field_mappings.Add(ConstituentFields.Suffix2, "Suffix2");
            field_mappings.Add(ConstituentFields.Deceased, "Deceased");
            field_mappings.Add(ConstituentFields.DeceasedDate, "DeceasedDate");
            field_mappings.Add(ConstituentFields.Type, "Type");
        }

        /// <summary>
        /// Works on a copy so that the caller's dictionary keeps every key, including the ones Find
        /// still needs. Id is dropped so it is never written onto the add or edit model, and
        /// EmailAddress and PostalCode are dropped because they have no mapping. The remaining
        /// values go to the base implementation.
        /// </summary>
        protected override void UpdateFields(object item, Dictionary<ConstituentFields, object> fields)
        {
            var fields_copy = new Dictionary<ConstituentFields, object>(fields);
            
            if (fields_copy.ContainsKey(ConstituentFields.Id))
                fields_copy.Remove(ConstituentFields.Id);
            
            if (fields_copy.ContainsKey(ConstituentFields.EmailAddress))
                fields_copy.Remove(ConstituentFields.EmailAddress);
            
            if (fields_copy.ContainsKey(ConstituentFields.PostalCode)) 
                fields_copy.Remove(ConstituentFields.PostalCode);
         
            base.UpdateFields(item, fields_copy);
        }

        public override PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models.Constituent Add(ConstituentOperationData operation)
        {
            var constituent_add = new ConstituentAdd();
            // The addressee and salutation formats are set directly rather than through
            // UpdateFields because they are objects carried on the operation, not field keys.
            constituent_add.PrimaryAddressee = operation.PrimaryAddressee;
            constituent_add.PrimarySaluation = operation.PrimarySaluation;

            UpdateFields(constituent_add, operation.FieldValues);
            
            Logger.LogInformation("Adding constituent");
            // Only the Id of the create result is used.
            var result = client.ConstituentCreateAsync(constituent_add).Result;
            
            Logger.LogInformation($"Getting constituent {result.Id}");
            // The full record is fetched because ApplySubOperations needs its Address, which is
            // passed to both address managers, as well as its Id.
            var constituent = client.ConstituentGetAsync(result.Id).Result;
            
            // Apply any sub operations
            ApplySubOperations(constituent, operation);
            
            // Return a constituent carrying only the new id
            return new PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models.Constituent(constituent.Id);
        }

        public override PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models.Constituent Find(Dictionary<ConstituentFields, object> search_fields)
        {
            // An empty dictionary is rejected at once; a dictionary whose values are all null or
            // empty passes the id checks and fails later, at the last-name check.
            if (search_fields.Count == 0)
            {
                throw new InvalidSearchCriteriaException("One or more search fields are required to find a constituent");
            }

            // --------------------------------------------------
            // Attempt to find the constituent by the RENXT ID
            // --------------------------------------------------
            {
                // An Id key comes before every other criterion, and a null or empty value is
                // skipped so the lookup id can be tried instead. The record is returned as
                // fetched, with no check against the other criteria.
                if (search_fields.TryGetValue(ConstituentFields.Id, out var id))
                {
                    var str_id = id?.ToString();
                    if (!string.IsNullOrEmpty(str_id))
                    {
                        Logger.LogInformation($"Searching for constituent by id {str_id}");
                        return client.ConstituentGetAsync(str_id).Result;
                    }
                }
            }
            
            // --------------------------------------------------
            // Attempt to find the constituent by the LOOKUP ID
            // --------------------------------------------------
            {
                if (search_fields.TryGetValue(ConstituentFields.LookupId, out var lookup_id))
                {
                    var str_lookup_id = lookup_id?.ToString();
                    if (!string.IsNullOrEmpty(str_lookup_id))
                    {
                        Logger.LogInformation($"Searching for constituent by lookup id {str_lookup_id}");
                        // Search results are paged 200 at a time and checked again for an exact
                        // lookup id match, ignoring case; the first match is then fetched in full.
                        // If nothing matches, control falls through to the name search, so a
                        // lookup id given without a last name ends in an
                        // InvalidSearchCriteriaException.
                        var lookup_results = new VirtualCollection<SearchResult>(
                           (offset, limit) => this.client.ConstituentSearchAsync(str_lookup_id, true, "lookup_id", default, limit, offset),
                           200);

                        foreach (var constituent in lookup_results)
                        {
                            if (string.Equals(constituent.LookupId, str_lookup_id, StringComparison.CurrentCultureIgnoreCase))
                            {
                                Logger.LogInformation($"Found match. Getting constituent details by id {constituent.Id}");
                                return client.ConstituentGetAsync(constituent.Id).Result;
                            }
                        }
                    }
                }
            }
            
            // --------------------------------------------------
            // Attempt to find constituent using: NAME, EMAIL AND POSTAL CODE
            // --------------------------------------------------
            
            var firstname = "";
            var lastname = "";
            
            if (search_fields.TryGetValue(ConstituentFields.FirstName, out var firstname_value))
            {
                // A null value leaves firstname null. The search name then becomes just the last
                // name, and the name check below matches only constituents whose First is also
                // null.
                firstname = firstname_value?.ToString(); 
            }
            
            if (search_fields.TryGetValue(ConstituentFields.LastName, out var lastname_value)) 
            {
                lastname = lastname_value?.ToString(); 
            }
            
            // From this point the last name is required, even when a first name is supplied.
            if (string.IsNullOrEmpty(lastname))
            {
                throw new InvalidSearchCriteriaException("Last name must be populated when search for constituent by name");
            }

            // Check if email is available and populated
            var email = "";
            var can_use_email = false;
            
            if (search_fields.TryGetValue(ConstituentFields.EmailAddress, out var email_value))
            {
                email = email_value?.ToString();
                // A key with a null or empty value counts as absent, so a postal code alone can
                // still carry the search.
                can_use_email = !string.IsNullOrEmpty(email);
            }
            
            // Check if postal is available and populated
            var postal_code = "";
            var can_use_postal_code = false;
            
            if (search_fields.TryGetValue(ConstituentFields.PostalCode, out var postal_code_value)) 
            {
                postal_code = postal_code_value?.ToString(); 
                can_use_postal_code = !string.IsNullOrEmpty(postal_code);
            }
         
            // Make sure we have something to search with
            if (!can_use_email && !can_use_postal_code)
            {
                throw new InvalidSearchCriteriaException("A valid email address or postal code is required when searching for constituents by name");
            }

            // Build the search name
            var search_name = $"{firstname} {lastname}".Trim();
            
            // Find the constituents by search name
            Logger.LogInformation($"Searching for constituent by name {search_name}");

            var search_results =
                new VirtualCollection<SearchResult>(
                    (offset, limit) =>
                        this.client.ConstituentSearchAsync(search_name, true, default, default, limit, offset),
                    200);

            // When the search finds nothing, the method returns null rather than throwing, unlike
            // the criteria checks above.
            if (search_results.Any() == false)
            {
                Logger.LogInformation("Could not find constituent");
                return null;
            }

            // The found ids are joined with commas, such as "a,b", so the list call can fetch full
            // records carrying First, Last, Email and Address for comparison.
            var constituent_ids = string.Join(",", search_results.Select(i => i.Id));

            Logger.LogInformation($"Fetching details of constituents: {constituent_ids}");
            
            var constituents = new VirtualCollection<PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models.Constituent>(
                (offset, limit) =>
                    this.client.ConstituentlistAsync(constituent_ids: constituent_ids, limit: limit, offset: offset),
                200);

            // First and last name must both equal the search values, ignoring case. Email is
            // tested before postal code, and the first record in listing order that passes either
            // test is returned.
            foreach (var constituent in constituents)
            {
                var matched_by_name =
                    string.Equals(constituent.First, firstname, StringComparison.CurrentCultureIgnoreCase) &&
                    string.Equals(constituent.Last, lastname, StringComparison.CurrentCultureIgnoreCase);

                if (!matched_by_name)
                    continue;

                if (can_use_email)
                {
                    // A record with no Email yields a null address here and never matches a
                    // populated email.
                    if (string.Equals(constituent.Email?.Address, email, StringComparison.CurrentCultureIgnoreCase))
                    {
                        Logger.LogInformation($"Matched constituent by email address {email}");
                        return constituent;
                    }
                }

                if (can_use_postal_code)
                {
                    // Only the record's Address is compared; a null Address never matches.
                    if (string.Equals(constituent.Address?.PostalCode, postal_code,
                            StringComparison.CurrentCultureIgnoreCase))
                    {
                        Logger.LogInformation($"Matched constituent by postal code {postal_code}");
                        return constituent;
                    }
                }
            }

            // Reached when the name search found records but none passed the name check together
            // with the email or postal code check.
            Logger.LogInformation("Could not find constituent");
            return null;
        }

        /// <summary>
        /// Writes the constituent's own fields first, then applies the sub-operations to item as
        /// passed in, so the address managers receive the caller's Address rather than a freshly
        /// fetched one. If the edit fails, it throws before any sub-operation runs.
        /// </summary>
        public override void Update(PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models.Constituent item, ConstituentOperationData operation)
        {
            // CopyObjectProperties runs before UpdateFields, so the operation's field values are
            // applied last onto the edit model.
            var constituent = new ConstituentEdit();
            CopyObjectProperties(item, constituent);
            
            UpdateFields(constituent, operation.FieldValues);
            
            // Update the constituent details
            client.ConstituentEditMethodAsync(item.Id, constituent).GetAwaiter().GetResult();
            
            // Apply any additional operations
            ApplySubOperations(item, operation);
        }

        /// <summary>
        /// Runs each non-empty child list through a manager scoped to item.Id, in a fixed order:
        /// aliases, addresses, preferred address, email addresses, phones, custom fields,
        /// constituent codes, notes, actions, relationships. A failure stops the remaining steps,
        /// and changes already made are left in place.
        /// </summary>
        private void ApplySubOperations(PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models.Constituent item, ConstituentOperationData operation)
        {
            // Read once, so both address managers get the same starting address even after the
            // address list has been processed.
            var address = item.Address;
            
            if (operation.Aliases.Any())
            {
                var alias_manager = new AliasManager(Logger, client, item.Id);
                alias_manager.ExecuteAll(operation.Aliases);
            }

            if (operation.Addresses.Any())
            {
                var address_manager = new AddressManager(Logger, client, item.Id, address);
                address_manager.ExecuteAll(operation.Addresses);
            }
            
            // The preferred address runs after the address list, through a separate manager
            // flagged true, and is executed on its own rather than as a list.
            if (operation.PreferredAddress != null)
            {
                var address_manager = new AddressManager(Logger, client, item.Id, address, true);
                address_manager.Execute(operation.PreferredAddress);
            }

            if (operation.EmailAddresses.Any())
            {
                var email_address_manager = new EmailAddressManager(Logger, client, item.Id);
                email_address_manager.ExecuteAll(operation.EmailAddresses);
            }

            if (operation.Phones.Any())
            {
                var phone_manager = new PhoneManager(Logger, client, item.Id);
                phone_manager.ExecuteAll(operation.Phones);
            }

            if (operation.CustomFields.Any())
            {
                var manager = new ConstituentCustomFieldManager(Logger, client, item.Id);
                manager.ExecuteAll(operation.CustomFields);
            }
            
            if (operation.ConstituentCodes.Any())
            {
                var manager = new ConstituentCodeManager(Logger, client, item.Id);
                manager.ExecuteAll(operation.ConstituentCodes);
            }
            
            if (operation.Notes.Any())
            {
                var note_manager = new ConstituentNoteManager(Logger, client, item.Id);
                note_manager.ExecuteAll(operation.Notes);
            }
            
            if (operation.Actions.Any())
            {
                var action_manager = new ActionManager(Logger, client, item.Id);
                action_manager.ExecuteAll(operation.Actions);
            }

            if (operation.Relationships.Any())
            {
                var relationship_manager = new RelationshipManager(Logger, client, item.Id);
                relationship_manager.ExecuteAll(operation.Relationships);
            }
        }

        public override void Delete(PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models.Constituent item)
        {
            // Always throws; constituents cannot be removed through this manager.
            throw new NotSupportedException("Delete operation is not supported on constituent");
        }
    }
}
