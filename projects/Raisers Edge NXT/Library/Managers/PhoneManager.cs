/*
 * Creates, finds, edits and deletes one constituent's phone records through the constituent
 * client, following the base class pattern. Field enums map to Phone property names for
 * reflection-based writing and matching. Find fetches the constituent's phone list and returns the
 * first entry whose mapped values all match, and every client call blocks until it completes.
 */
using System.Collections.Generic;
using System.Reflection;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;
using Microsoft.Extensions.Logging;
using Phone = PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models.Phone;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
    [Obfuscation(Exclude = true)]
    class PhoneOperationData : OperationData<PhoneFields>
    { }

    [Obfuscation(Exclude = true)]
    class PhoneManager : ManagerBase<Phone, PhoneOperationData, PhoneFields>
    {
        /// <summary>
        /// Set once in the constructor; it scopes both the create payload and the list fetch to one
        /// constituent.
        /// </summary>
        private readonly string _constituentId;

        public PhoneManager(ILogger logger, ConstituentClient client, string constituent_id) : base(logger, client)
        {
            _constituentId = constituent_id;
        }

        protected override void RegisterFieldMappings(Dictionary<PhoneFields, string> field_mappings)
        {
            field_mappings.Add(PhoneFields.Id, nameof(Phone.Id));
            field_mappings.Add(PhoneFields.Inactive, nameof(Phone.Inactive));
            field_mappings.Add(PhoneFields.DoNotCall, nameof(Phone.DoNotCall));
            field_mappings.Add(PhoneFields.Number, nameof(Phone.Number));
            field_mappings.Add(PhoneFields.Primary, nameof(Phone.Primary));
            field_mappings.Add(PhoneFields.Type, nameof(Phone.Type));
        }

        public override Phone Add(PhoneOperationData operation)
        {
            // ConstituentId has no field mapping, so operation values cannot assign the new phone
            // to another constituent.
            var item = new Phone();
            item.ConstituentId = _constituentId;
            UpdateFields(item, operation.FieldValues);

            Logger.LogInformation("Adding phone");
            var r = client.PhoneCreateAsync(item).Result;

            // The result holds only the Id from the create response, not the number or flags that
            // were sent.
            return new Phone { Id = r.Id };
        }

        public override Phone Find(Dictionary<PhoneFields, object> search_fields)
        {
            Logger.LogInformation("Searching for phone");
            var r = client.PhonelistSingleconstituentAsync(_constituentId, true).Result;

            return FindMatchIn(r.Value, search_fields);
        }

        public override void Update(Phone item, PhoneOperationData operation)
        {
            Logger.LogInformation("Updating phone " + item.Id);
            // The fetched Phone is changed in place and sent whole, so fields missing from
            // FieldValues keep their fetched values, and Execute returns the changed object.
            UpdateFields(item, operation.FieldValues);
            client.PhoneEditMethodAsync(item.Id, item).GetAwaiter().GetResult();
        }

        public override void Delete(Phone item)
        {
            Logger.LogInformation("Deleting phone " + item.Id);
            client.PhoneDeleteAsync(item.Id).GetAwaiter().GetResult();
        }
    }
}
