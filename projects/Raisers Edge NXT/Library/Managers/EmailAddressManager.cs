/*
 * Creates, finds, edits and deletes the email addresses of one constituent through the constituent
 * client, and plugs into the action dispatch of ManagerBase. Field enums map to EmailAddress
 * property names, so the base class can write operation values onto models and compare search
 * values by reflection. Find loads the constituent's address list and returns the first entry
 * whose mapped values all match. Every client call blocks until it completes.
 */
using System.Collections.Generic;
using System.Reflection;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;
using Microsoft.Extensions.Logging;
using EmailAddress = PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models.EmailAddress;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
    [Obfuscation(Exclude = true)]
    class EmailAddressManager : ManagerBase<EmailAddress, EmailAddressOperationData, EmailAddressFields>
    {
        /// <summary>
        /// Set once in the constructor and used by both the create payload and the list fetch, so
        /// one instance serves a single constituent.
        /// </summary>
        private readonly string _constituentId;

        public EmailAddressManager(ILogger logger, ConstituentClient client, string constituent_id) : base(logger, client)
        {
            _constituentId = constituent_id;
        }

        protected override void RegisterFieldMappings(Dictionary<EmailAddressFields, string> field_mappings)
        {
            field_mappings.Add(EmailAddressFields.Id, nameof(EmailAddress.Id));
            field_mappings.Add(EmailAddressFields.Inactive, nameof(EmailAddress.Inactive));
            field_mappings.Add(EmailAddressFields.DoNotEmail, nameof(EmailAddress.DoNotEmail));
            field_mappings.Add(EmailAddressFields.Address, nameof(EmailAddress.Address));
            field_mappings.Add(EmailAddressFields.Primary, nameof(EmailAddress.Primary));
            field_mappings.Add(EmailAddressFields.Type, nameof(EmailAddress.Type));
        }

        public override EmailAddress Add(EmailAddressOperationData operation)
        {
            // ConstituentId has no field mapping, so operation values cannot move the new address
            // to another constituent.
            var item = new EmailAddress();
            item.ConstituentId = _constituentId;
            UpdateFields(item, operation.FieldValues);

            Logger.LogInformation("Adding email address");
            var r = client.EmailaddressCreateAsync(item).Result;

            // The result carries only the Id from the create response, not the values that were
            // sent.
            return new EmailAddress { Id = r.Id };
        }

        public override EmailAddress Find(Dictionary<EmailAddressFields, object> search_fields)
        {
            Logger.LogInformation("Searching for email address");
            // Matching happens locally over the returned Value list, so any mapped field can serve
            // as a search key.
            var r = client.EmailaddresslistSingleconstituentAsync(_constituentId, true).Result;

            return FindMatchIn(r.Value, search_fields);
        }

        public override void Update(EmailAddress item, EmailAddressOperationData operation)
        {
            Logger.LogInformation("Updating email address " + item.Id);
            // The item returned by Find is changed in place and sent whole, so fields that are not
            // in FieldValues keep their fetched values.
            UpdateFields(item, operation.FieldValues);
            client.EmailaddressEditAsync(item.Id, item).GetAwaiter().GetResult();
        }

        public override void Delete(EmailAddress item)
        {
            Logger.LogInformation("Deleting email address " + item.Id);
            client.EmailaddressDeleteAsync(item.Id).GetAwaiter().GetResult();
        }
    }
}
