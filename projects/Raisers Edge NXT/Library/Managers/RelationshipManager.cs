/*
 * Manages one constituent's relationships, using three model types: reads give RelationshipRead
 * items, Add sends a RelationshipAdd, and Update sends a RelationshipEdit. Find and the base
 * dispatch work on the read items. Add fills the add model with the constituent id, the related
 * person carried by the operation and the mapped values. Update copies the read item into an edit
 * model by property name before applying values. Mapped names are resolved against whichever
 * object is passed, so they must exist on the add type for Add and on the edit type for Update.
 */
using System.Collections.Generic;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;
using Microsoft.Extensions.Logging;
using Relation = PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models.RelationshipRead;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
    class RelationshipOperationData : OperationData<RelationshipFields>
    {
        /// <summary>
        /// The related person sent with Add; Find, Update and Delete do not read it.
        /// </summary>
        public NonConstituentAdd Relation { get; set; }
    }

    class RelationshipManager : ManagerBase<Relation, RelationshipOperationData, RelationshipFields>
    {
        private readonly string _constituentId;

        public RelationshipManager(ILogger logger, ConstituentClient client, string constituent_id) : base(logger, client)
        {
            _constituentId = constituent_id;
        }

        protected override void RegisterFieldMappings(Dictionary<RelationshipFields, string> field_mappings)
        {
            field_mappings.Add(RelationshipFields.Comment, nameof(Relation.Comment));
            field_mappings.Add(RelationshipFields.DoNotReciprocate, nameof(Relation.DoNotReciprocate));
            field_mappings.Add(RelationshipFields.End, nameof(Relation.End));
            field_mappings.Add(RelationshipFields.IsOrganisationContact, nameof(Relation.IsOrganizationContact));
            field_mappings.Add(RelationshipFields.IsPrimaryBusiness, nameof(Relation.IsPrimaryBusiness));
            field_mappings.Add(RelationshipFields.IsSpouse, nameof(Relation.IsSpouse));
            field_mappings.Add(RelationshipFields.OrganisationContactType, nameof(Relation.OrganizationContactType));
            field_mappings.Add(RelationshipFields.Position, nameof(Relation.Position));
            field_mappings.Add(RelationshipFields.ReciprocalType, nameof(Relation.ReciprocalType));
            field_mappings.Add(RelationshipFields.RelationId, nameof(Relation.RelationId));
            field_mappings.Add(RelationshipFields.Start, nameof(Relation.Start));
            field_mappings.Add(RelationshipFields.Type, nameof(Relation.Type));
        }

        public override Relation Add(RelationshipOperationData operation)
        {
            // UpdateFields takes object, so names taken from the read type are looked up on
            // RelationshipAdd at run time, and a name missing there throws
            // ObjectPropertyNotFoundException.
            var item = new RelationshipAdd();
            item.ConstituentId = _constituentId;
            // No field mapping targets Relation, so the value from the operation is sent as given.
            item.Relation = operation.Relation;
            UpdateFields(item, operation.FieldValues);

            Logger.LogInformation("Adding relationship");
            var r = client.RelationshipCreateAsync(item).Result;

            return new Relation { Id = r.Id };
        }

        public override Relation Find(Dictionary<RelationshipFields, object> search_fields)
        {
            Logger.LogInformation("Searching for relationship");
            // Unlike the phone and email list calls, this call passes only the constituent id.
            var r = client.RelationshiplistSingleconstituentAsync(_constituentId).Result;

            return FindMatchIn(r.Value, search_fields);
        }

        public override void Update(Relation item, RelationshipOperationData operation)
        {
            Logger.LogInformation("Updating relationship");
            // The read item is copied rather than edited, so the object Execute returns keeps its
            // fetched values, not the updated ones.
            var item_copy = CreateEditModelFromReadModel(item);

            // The copy leaves the caller's FieldValues intact, so RelationId can stay there for
            // Add and is dropped only from the edit. For example, {RelationId: a, Position: b}
            // writes only Position.
            var clone = new Dictionary<RelationshipFields, object>(operation.FieldValues);
            if(clone.ContainsKey(RelationshipFields.RelationId))
            {
                Logger.LogDebug($"Excluding non-editable field {RelationshipFields.RelationId} from update payload");
                clone.Remove(RelationshipFields.RelationId);
            }

            UpdateFields(item_copy, clone);
            client.RelationshipEditAsync(item.Id, item_copy).GetAwaiter().GetResult();
        }

        private static RelationshipEdit CreateEditModelFromReadModel(Relation source)
        {
            var edit_model = new RelationshipEdit();
            // Only properties whose names also exist on RelationshipEdit are copied. A same-named
            // property with an incompatible type or no setter makes the copy throw.
            CopyObjectProperties(source, edit_model);

            return edit_model;
        }

        public override void Delete(Relation item)
        {
            Logger.LogInformation("Deleting relationship");
            client.RelationshipDeleteAsync(item.Id).GetAwaiter().GetResult();
        }
    }
}
