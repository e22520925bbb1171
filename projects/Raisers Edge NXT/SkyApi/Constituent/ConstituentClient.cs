/*
 * Wraps the SKY Constituent API as typed calls: each method builds a path relative to the fixed
 * base address given to HttpClientBase and hands it, with an optional query map, body and
 * cancellation token, to an inherited GetAsync, PostAsync, PatchAsync or DeleteAsync. The class
 * has no fields, so the methods share no state beyond what the base class holds. Reads return
 * ApiCollection or model results, creates return a PostResponse, and edits and deletes return a
 * bare Task. Ids placed in a path are escaped first, and optional query values are added only when
 * the caller sets them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent
{
    /// <summary>
    /// The SKY Constituent API: constituents and their addresses, actions, aliases, codes, custom fields, email
    /// addresses, phones, notes, relationships, memberships and attachments, and the lists their values come from.
    /// </summary>
    internal class ConstituentClient : HttpClientBase
    {
        /// <summary>
        /// The logger, authentication handler and subscription go straight to HttpClientBase; this
        /// class keeps none of them. The base address ends in a slash and no path below starts with
        /// one, so each path is written relative to the versioned segment.
        /// </summary>
        public ConstituentClient(ILogger logger, IAuthenticationHandler authentication_handler, Subscription subscription)
            : base(new Uri("https://api.sky.eltelix.com/constituent/v1/"), logger, authentication_handler, subscription)
        {
        }

        /// <summary>Reads a constituent with its preferred address, email and phone.</summary>
        public Task<Models.Constituent> ConstituentGetAsync(string constituent_id, CancellationToken cancellation_token = default)
        {
            // Models.Constituent is qualified because the bare name Constituent here is the
            // enclosing namespace. Uri.EscapeDataString percent-encodes the id, so an id of "a/b"
            // becomes "a%2Fb" and stays one path segment. A null id throws ArgumentNullException
            // at call time, before any Task exists, because this method is not async.
            return GetAsync<Models.Constituent>($"constituents/{Uri.EscapeDataString(constituent_id)}", default, cancellation_token);
        }

        /// <summary>Finds constituents whose name (or the search_field given, e.g. lookup_id) matches the text.</summary>
        public Task<ApiCollection<SearchResult>> ConstituentSearchAsync(string search_text, bool? include_inactive = null, string search_field = null, bool? strict_search = null, int? limit = null, int? offset = null, CancellationToken cancellation_token = default)
        {
            // Each optional argument becomes a query entry only when set, so a null leaves its key
            // out entirely. Every key is distinct, so Add never meets a duplicate.
            var query_parameters = new Dictionary<string, string>();
            // Only null is skipped, so an empty search_text is still sent as an empty value.
            if (search_text != null) query_parameters.Add("search_text", search_text);
            // bool.ToString gives "True" or "False", capitalised, whatever the current culture.
            if (include_inactive.HasValue) query_parameters.Add("include_inactive", include_inactive.Value.ToString());
            // search_field is sent exactly as given; this client does not check it against any
            // list of field names.
            if (search_field != null) query_parameters.Add("search_field", search_field);
            if (strict_search.HasValue) query_parameters.Add("strict_search", strict_search.Value.ToString());
            // Numbers are formatted with the invariant culture so the text does not depend on the
            // machine's culture settings. For example, limit 50 and offset 100 become "50" and
            // "100".
            if (limit.HasValue) query_parameters.Add("limit", limit.Value.ToString(CultureInfo.InvariantCulture));
            if (offset.HasValue) query_parameters.Add("offset", offset.Value.ToString(CultureInfo.InvariantCulture));
            // The query dictionary is passed even when it is empty. The parameterless reads below
            // pass default instead.
            return GetAsync<ApiCollection<SearchResult>>("constituents/search", query_parameters, cancellation_token);
        }

        /// <summary>Lists constituents, only those of the comma separated ids when given.</summary>
        public Task<ApiCollection<Models.Constituent>> ConstituentlistAsync(string constituent_ids = null, int? limit = null, int? offset = null, CancellationToken cancellation_token = default)
        {
            // Uses the same pattern as the search call: each query key is present only for an
            // argument that was given.
            var query_parameters = new Dictionary<string, string>();
            // The comma separated ids go as one value under the singular key constituent_id,
            // exactly as given. For example, "12,40" is neither split nor checked here.
            if (constituent_ids != null) query_parameters.Add("constituent_id", constituent_ids);
            if (limit.HasValue) query_parameters.Add("limit", limit.Value.ToString(CultureInfo.InvariantCulture));
            if (offset.HasValue) query_parameters.Add("offset", offset.Value.ToString(CultureInfo.InvariantCulture));
            return GetAsync<ApiCollection<Models.Constituent>>("constituents", query_parameters, cancellation_token);
        }

        /// <summary>Creates a constituent.</summary>
        public Task<PostResponse> ConstituentCreateAsync(ConstituentAdd constituent, CancellationToken cancellation_token = default)
        {
            // The create route is the top-level constituents collection, the same path the list
            // call reads. Only the HTTP verb and the body type tell them apart.
            return PostAsync<ConstituentAdd, PostResponse>("constituents", constituent, default, cancellation_token);
        }

        /// <summary>Changes a constituent.</summary>
        public Task ConstituentEditMethodAsync(string constituent_id, ConstituentEdit constituent, CancellationToken cancellation_token = default)
        {
            // The returned Task carries no value. A caller that needs the changed record must read
            // it again, for example with ConstituentGetAsync.
            return PatchAsync<ConstituentEdit>($"constituents/{Uri.EscapeDataString(constituent_id)}", constituent, default, cancellation_token);
        }

        /// <summary>Attaches a link or an uploaded document to a constituent.</summary>
        public Task<PostResponse> ConstituentattachmentCreateAsync(Attachment attachment, CancellationToken cancellation_token = default)
        {
            // Attachments are posted under the constituents path. Addresses, phones and the other
            // child records are posted to their own top-level routes instead.
            return PostAsync<Attachment, PostResponse>("constituents/attachments", attachment, default, cancellation_token);
        }

        /// <summary>Makes a document entry: the file id and where to upload the content.</summary>
        public Task<FileDefinition> DocumentCreateAsync(NewDocumentInfo document, CancellationToken cancellation_token = default)
        {
            // No method of this class sends file content. It only posts the document description
            // and returns the FileDefinition for the caller's next step.
            return PostAsync<NewDocumentInfo, FileDefinition>("documents", document, default, cancellation_token);
        }

        /// <summary>Lists the attachment tags.</summary>
        public Task<ApiCollection<string>> AttachmentTagsListAsync(CancellationToken cancellation_token = default)
        {
            // The lookup lists here and below, such as tags, titles, suffixes and the various
            // types, come back as collections of plain strings, not models. None of them takes
            // query parameters.
            return GetAsync<ApiCollection<string>>("attachmenttags", default, cancellation_token);
        }

        /// <summary>Lists the titles (Mr, Dr...).</summary>
        public Task<ApiCollection<string>> TitlesAsync(CancellationToken cancellation_token = default)
        {
            return GetAsync<ApiCollection<string>>("titles", default, cancellation_token);
        }

        /// <summary>Lists the name suffixes.</summary>
        public Task<ApiCollection<string>> SuffixesAsync(CancellationToken cancellation_token = default)
        {
            return GetAsync<ApiCollection<string>>("suffixes", default, cancellation_token);
        }

        /// <summary>Lists the addresses of a constituent.</summary>
        public Task<ApiCollection<Address>> AddresslistSingleconstituentAsync(string constituent_id, bool? include_inactive = null, CancellationToken cancellation_token = default)
        {
            // Only include_inactive is optional here. When it is null, the dictionary stays empty
            // and the key is left out of the query.
            var query_parameters = new Dictionary<string, string>();
            if (include_inactive.HasValue) query_parameters.Add("include_inactive", include_inactive.Value.ToString());
            // The list route nests under the constituent. Create, edit and delete below use the
            // top-level addresses route keyed by address id.
            return GetAsync<ApiCollection<Address>>($"constituents/{Uri.EscapeDataString(constituent_id)}/addresses", query_parameters, cancellation_token);
        }

        /// <summary>Adds a address to a constituent.</summary>
        public Task<PostResponse> AddressCreateAsync(Address address, CancellationToken cancellation_token = default)
        {
            // The same Address type serves for creating and for PATCH edits. Whatever the caller
            // sets on it is what gets sent.
            return PostAsync<Address, PostResponse>("addresses", address, default, cancellation_token);
        }

        /// <summary>Changes a address.</summary>
        public Task AddressEditMethodAsync(string address_id, Address address, CancellationToken cancellation_token = default)
        {
            // The address id is escaped the same way as constituent ids, so it also stays one path
            // segment and throws at call time when null.
            return PatchAsync<Address>($"addresses/{Uri.EscapeDataString(address_id)}", address, default, cancellation_token);
        }

        /// <summary>Deletes a address.</summary>
        public Task AddressDeleteAsync(string address_id, CancellationToken cancellation_token = default)
        {
            // DeleteAsync gets the default query map and no body, so only the escaped id picks the
            // record.
            return DeleteAsync($"addresses/{Uri.EscapeDataString(address_id)}", default, cancellation_token);
        }

        /// <summary>Lists the address types.</summary>
        public Task<ApiCollection<string>> AddresstypesAsync(CancellationToken cancellation_token = default)
        {
            return GetAsync<ApiCollection<string>>("addresstypes", default, cancellation_token);
        }

        /// <summary>Lists the actions of a constituent.</summary>
        public Task<ApiCollection<Models.Action>> ActionlistSingleconstituentAsync(string constituent_id, CancellationToken cancellation_token = default)
        {
            // Models.Action is qualified because a bare Action would clash with System.Action,
            // which comes in through the System import.
            return GetAsync<ApiCollection<Models.Action>>($"constituents/{Uri.EscapeDataString(constituent_id)}/actions", default, cancellation_token);
        }

        /// <summary>Adds a action to a constituent.</summary>
        public Task<PostResponse> ActionCreateAsync(Models.Action action, CancellationToken cancellation_token = default)
        {
            // The action is posted to the top-level actions route. No constituent id appears in
            // the path.
            return PostAsync<Models.Action, PostResponse>("actions", action, default, cancellation_token);
        }

        /// <summary>Changes a action.</summary>
        public Task ActionEditMethodAsync(string action_id, Models.Action action, CancellationToken cancellation_token = default)
        {
            // Action edits reuse Models.Action as the PATCH body rather than a separate edit type.
            return PatchAsync<Models.Action>($"actions/{Uri.EscapeDataString(action_id)}", action, default, cancellation_token);
        }

        /// <summary>Deletes a action.</summary>
        public Task ActionDeleteAsync(string action_id, CancellationToken cancellation_token = default)
        {
            return DeleteAsync($"actions/{Uri.EscapeDataString(action_id)}", default, cancellation_token);
        }

        /// <summary>Lists the action types.</summary>
        public Task<ApiCollection<string>> ActiontypesAsync(CancellationToken cancellation_token = default)
        {
            return GetAsync<ApiCollection<string>>("actiontypes", default, cancellation_token);
        }

        /// <summary>Lists the aliases of a constituent.</summary>
        public Task<ApiCollection<Alias>> AliaslistSingleconstituentAsync(string constituent_id, CancellationToken cancellation_token = default)
        {
            // This client offers only list and create for aliases, with no edit or delete.
            return GetAsync<ApiCollection<Alias>>($"constituents/{Uri.EscapeDataString(constituent_id)}/aliases", default, cancellation_token);
        }

        /// <summary>Adds a alias to a constituent.</summary>
        public Task<PostResponse> AliasCreateAsync(Alias alias, CancellationToken cancellation_token = default)
        {
            return PostAsync<Alias, PostResponse>("aliases", alias, default, cancellation_token);
        }

        /// <summary>Lists the alias types.</summary>
        public Task<ApiCollection<string>> AliastypesAsync(CancellationToken cancellation_token = default)
        {
            return GetAsync<ApiCollection<string>>("aliastypes", default, cancellation_token);
        }

        /// <summary>Lists the constituentcodes of a constituent.</summary>
        public Task<ApiCollection<ConstituentCode>> ConstituentcodelistSingleconstituentAsync(string constituent_id, CancellationToken cancellation_token = default)
        {
            // Constituent codes follow the address pattern: list under the constituent, then
            // create, edit and delete on the top-level constituentcodes route.
            return GetAsync<ApiCollection<ConstituentCode>>($"constituents/{Uri.EscapeDataString(constituent_id)}/constituentcodes", default, cancellation_token);
        }

        /// <summary>Adds a constituentcode to a constituent.</summary>
        public Task<PostResponse> ConstituentcodeCreateAsync(ConstituentCode constituentcode, CancellationToken cancellation_token = default)
        {
            return PostAsync<ConstituentCode, PostResponse>("constituentcodes", constituentcode, default, cancellation_token);
        }

        /// <summary>Changes a constituentcode.</summary>
        public Task ConstituentcodeEditAsync(string constituentcode_id, ConstituentCode constituentcode, CancellationToken cancellation_token = default)
        {
            return PatchAsync<ConstituentCode>($"constituentcodes/{Uri.EscapeDataString(constituentcode_id)}", constituentcode, default, cancellation_token);
        }

        /// <summary>Deletes a constituentcode.</summary>
        public Task ConstituentcodeDeleteAsync(string constituentcode_id, CancellationToken cancellation_token = default)
        {
            return DeleteAsync($"constituentcodes/{Uri.EscapeDataString(constituentcode_id)}", default, cancellation_token);
        }

        /// <summary>Lists the constituentcode types.</summary>
        public Task<ApiCollection<string>> ConstituentcodetypesAsync(CancellationToken cancellation_token = default)
        {
            return GetAsync<ApiCollection<string>>("constituentcodetypes", default, cancellation_token);
        }

        /// <summary>Lists the emailaddresses of a constituent.</summary>
        public Task<ApiCollection<EmailAddress>> EmailaddresslistSingleconstituentAsync(string constituent_id, bool? include_inactive = null, CancellationToken cancellation_token = default)
        {
            // As with addresses, include_inactive is sent only when the caller gives a value.
            var query_parameters = new Dictionary<string, string>();
            if (include_inactive.HasValue) query_parameters.Add("include_inactive", include_inactive.Value.ToString());
            return GetAsync<ApiCollection<EmailAddress>>($"constituents/{Uri.EscapeDataString(constituent_id)}/emailaddresses", query_parameters, cancellation_token);
        }

        /// <summary>Adds a emailaddress to a constituent.</summary>
        public Task<PostResponse> EmailaddressCreateAsync(EmailAddress emailaddress, CancellationToken cancellation_token = default)
        {
            return PostAsync<EmailAddress, PostResponse>("emailaddresses", emailaddress, default, cancellation_token);
        }

        /// <summary>Changes a emailaddress.</summary>
        public Task EmailaddressEditAsync(string emailaddress_id, EmailAddress emailaddress, CancellationToken cancellation_token = default)
        {
            // Email addresses reuse the EmailAddress type for both create and edit bodies.
            return PatchAsync<EmailAddress>($"emailaddresses/{Uri.EscapeDataString(emailaddress_id)}", emailaddress, default, cancellation_token);
        }

        /// <summary>Deletes a emailaddress.</summary>
        public Task EmailaddressDeleteAsync(string emailaddress_id, CancellationToken cancellation_token = default)
        {
            return DeleteAsync($"emailaddresses/{Uri.EscapeDataString(emailaddress_id)}", default, cancellation_token);
        }

        /// <summary>Lists the emailaddress types.</summary>
        public Task<ApiCollection<string>> EmailaddresstypesAsync(CancellationToken cancellation_token = default)
        {
            return GetAsync<ApiCollection<string>>("emailaddresstypes", default, cancellation_token);
        }

        /// <summary>Lists the phones of a constituent.</summary>
        public Task<ApiCollection<Phone>> PhonelistSingleconstituentAsync(string constituent_id, bool? include_inactive = null, CancellationToken cancellation_token = default)
        {
            var query_parameters = new Dictionary<string, string>();
            if (include_inactive.HasValue) query_parameters.Add("include_inactive", include_inactive.Value.ToString());
            // Phones follow the same include_inactive handling as addresses and email addresses.
            return GetAsync<ApiCollection<Phone>>($"constituents/{Uri.EscapeDataString(constituent_id)}/phones", query_parameters, cancellation_token);
        }

        /// <summary>Adds a phone to a constituent.</summary>
        public Task<PostResponse> PhoneCreateAsync(Phone phone, CancellationToken cancellation_token = default)
        {
            return PostAsync<Phone, PostResponse>("phones", phone, default, cancellation_token);
        }

        /// <summary>Changes a phone.</summary>
        public Task PhoneEditMethodAsync(string phone_id, Phone phone, CancellationToken cancellation_token = default)
        {
            return PatchAsync<Phone>($"phones/{Uri.EscapeDataString(phone_id)}", phone, default, cancellation_token);
        }

        /// <summary>Deletes a phone.</summary>
        public Task PhoneDeleteAsync(string phone_id, CancellationToken cancellation_token = default)
        {
            return DeleteAsync($"phones/{Uri.EscapeDataString(phone_id)}", default, cancellation_token);
        }

        /// <summary>Lists the phone types.</summary>
        public Task<ApiCollection<string>> PhonetypesAsync(CancellationToken cancellation_token = default)
        {
            return GetAsync<ApiCollection<string>>("phonetypes", default, cancellation_token);
        }

        /// <summary>Lists the notes of a constituent.</summary>
        public Task<ApiCollection<Note>> NotelistSingleconstituentAsync(string constituent_id, CancellationToken cancellation_token = default)
        {
            // The notes list takes no filters, so the query map is default.
            return GetAsync<ApiCollection<Note>>($"constituents/{Uri.EscapeDataString(constituent_id)}/notes", default, cancellation_token);
        }

        /// <summary>Adds a note to a constituent.</summary>
        public Task<PostResponse> NoteCreateAsync(Note note, CancellationToken cancellation_token = default)
        {
            return PostAsync<Note, PostResponse>("notes", note, default, cancellation_token);
        }

        /// <summary>Changes a note.</summary>
        public Task NoteEditMethodAsync(string note_id, Note note, CancellationToken cancellation_token = default)
        {
            return PatchAsync<Note>($"notes/{Uri.EscapeDataString(note_id)}", note, default, cancellation_token);
        }

        /// <summary>Deletes a note.</summary>
        public Task NoteDeleteAsync(string note_id, CancellationToken cancellation_token = default)
        {
            return DeleteAsync($"notes/{Uri.EscapeDataString(note_id)}", default, cancellation_token);
        }

        /// <summary>Lists the note types.</summary>
        public Task<ApiCollection<string>> NotetypesAsync(CancellationToken cancellation_token = default)
        {
            return GetAsync<ApiCollection<string>>("notetypes", default, cancellation_token);
        }

        /// <summary>Lists the relationships of a constituent.</summary>
        public Task<ApiCollection<RelationshipRead>> RelationshiplistSingleconstituentAsync(string constituent_id, CancellationToken cancellation_token = default)
        {
            // Relationships use three models, RelationshipRead, RelationshipAdd and
            // RelationshipEdit, for reading, creating and editing. Addresses and phones reuse one
            // type for all three.
            return GetAsync<ApiCollection<RelationshipRead>>($"constituents/{Uri.EscapeDataString(constituent_id)}/relationships", default, cancellation_token);
        }

        /// <summary>Adds a relationship to a constituent.</summary>
        public Task<PostResponse> RelationshipCreateAsync(RelationshipAdd relationship, CancellationToken cancellation_token = default)
        {
            return PostAsync<RelationshipAdd, PostResponse>("relationships", relationship, default, cancellation_token);
        }

        /// <summary>Changes a relationship.</summary>
        public Task RelationshipEditAsync(string relationship_id, RelationshipEdit relationship, CancellationToken cancellation_token = default)
        {
            // The PATCH body is RelationshipEdit, not the read or add model, so fields present
            // only on those other types cannot be sent through this call.
            return PatchAsync<RelationshipEdit>($"relationships/{Uri.EscapeDataString(relationship_id)}", relationship, default, cancellation_token);
        }

        /// <summary>Deletes a relationship.</summary>
        public Task RelationshipDeleteAsync(string relationship_id, CancellationToken cancellation_token = default)
        {
            return DeleteAsync($"relationships/{Uri.EscapeDataString(relationship_id)}", default, cancellation_token);
        }

        /// <summary>Lists the relationship types.</summary>
        public Task<ApiCollection<string>> RelationshiptypesAsync(CancellationToken cancellation_token = default)
        {
            return GetAsync<ApiCollection<string>>("relationshiptypes", default, cancellation_token);
        }

        /// <summary>Lists the action locations.</summary>
        public Task<ApiCollection<string>> ActionlocationsAsync(CancellationToken cancellation_token = default)
        {
            // Action locations and action status types are fetched here as plain strings, next to
            // the action types above.
            return GetAsync<ApiCollection<string>>("actionlocations", default, cancellation_token);
        }

        /// <summary>Lists the action status types.</summary>
        public Task<ApiCollection<string>> ActionstatustypesAsync(CancellationToken cancellation_token = default)
        {
            return GetAsync<ApiCollection<string>>("actionstatustypes", default, cancellation_token);
        }

        /// <summary>Adds a custom field to a constituent.</summary>
        public Task<PostResponse> ConstituentcustomfieldCreateAsync(CustomField custom_field, CancellationToken cancellation_token = default)
        {
            // Constituent custom fields live under constituents/customfields. Action custom fields
            // use actions/customfields, so a custom field id must go to the method of its own
            // kind.
            return PostAsync<CustomField, PostResponse>("constituents/customfields", custom_field, default, cancellation_token);
        }

        /// <summary>Changes a custom field.</summary>
        public Task ConstituentcustomfieldEditAsync(string custom_field_id, CustomField custom_field, CancellationToken cancellation_token = default)
        {
            // The custom field id is escaped and appended after the customfields segment.
            return PatchAsync<CustomField>($"constituents/customfields/{Uri.EscapeDataString(custom_field_id)}", custom_field, default, cancellation_token);
        }

        /// <summary>Deletes a custom field.</summary>
        public Task ConstituentcustomfieldDeleteAsync(string custom_field_id, CancellationToken cancellation_token = default)
        {
            return DeleteAsync($"constituents/customfields/{Uri.EscapeDataString(custom_field_id)}", default, cancellation_token);
        }

        /// <summary>Lists the custom fields of a constituent.</summary>
        public Task<ApiCollection<CustomField>> ConstituentcustomfieldlistSingleconstituentAsync(string constituent_id, CancellationToken cancellation_token = default)
        {
            // Listing nests the constituent id as constituents/{id}/customfields, not under the
            // customfields route used for create, edit and delete.
            return GetAsync<ApiCollection<CustomField>>($"constituents/{Uri.EscapeDataString(constituent_id)}/customfields", default, cancellation_token);
        }

        /// <summary>Lists the constituent custom field categories.</summary>
        public Task<ApiCollection<string>> ConstituentcustomfieldcategoriesAsync(CancellationToken cancellation_token = default)
        {
            // Returns only the category names. The details call further down returns
            // CustomFieldCategory models carrying their value types.
            return GetAsync<ApiCollection<string>>("constituents/customfields/categories", default, cancellation_token);
        }

        /// <summary>Adds a custom field to a action.</summary>
        public Task<PostResponse> ActioncustomfieldCreateAsync(CustomField custom_field, CancellationToken cancellation_token = default)
        {
            // Action custom fields are created with the same CustomField model as constituent
            // ones. Only the route differs.
            return PostAsync<CustomField, PostResponse>("actions/customfields", custom_field, default, cancellation_token);
        }

        /// <summary>Changes a custom field.</summary>
        public Task ActioncustomfieldEditAsync(string custom_field_id, CustomField custom_field, CancellationToken cancellation_token = default)
        {
            return PatchAsync<CustomField>($"actions/customfields/{Uri.EscapeDataString(custom_field_id)}", custom_field, default, cancellation_token);
        }

        /// <summary>Deletes a custom field.</summary>
        public Task ActioncustomfieldDeleteAsync(string custom_field_id, CancellationToken cancellation_token = default)
        {
            return DeleteAsync($"actions/customfields/{Uri.EscapeDataString(custom_field_id)}", default, cancellation_token);
        }

        /// <summary>Lists the custom fields of a action.</summary>
        public Task<ApiCollection<CustomField>> ActioncustomfieldlistSingleactionAsync(string action_id, CancellationToken cancellation_token = default)
        {
            // The list nests under the action id, mirroring the constituent custom field list.
            return GetAsync<ApiCollection<CustomField>>($"actions/{Uri.EscapeDataString(action_id)}/customfields", default, cancellation_token);
        }

        /// <summary>Lists the action custom field categories.</summary>
        public Task<ApiCollection<string>> ActioncustomfieldcategoriesAsync(CancellationToken cancellation_token = default)
        {
            return GetAsync<ApiCollection<string>>("actions/customfields/categories", default, cancellation_token);
        }

        /// <summary>Lists the constituent custom field categories with their value types.</summary>
        public Task<ApiCollection<CustomFieldCategory>> ConstituentcustomfieldcategoriesdetailsAsync(CancellationToken cancellation_token = default)
        {
            // This details route is one segment deeper than the plain categories route and returns
            // models instead of strings.
            return GetAsync<ApiCollection<CustomFieldCategory>>("constituents/customfields/categories/details", default, cancellation_token);
        }

        /// <summary>Lists the values of a code table custom field category.</summary>
        public Task<ApiCollection<string>> ConstituentcustomfieldcategoryvaluesAsync(string category_name = null, CancellationToken cancellation_token = default)
        {
            // A null category_name sends no filter at all rather than an empty one. An empty
            // string, however, is sent as given.
            var query_parameters = new Dictionary<string, string>();
            if (category_name != null) query_parameters.Add("category_name", category_name);
            return GetAsync<ApiCollection<string>>("constituents/customfields/categories/values", query_parameters, cancellation_token);
        }

        /// <summary>Lists the memberships of a constituent.</summary>
        public Task<ApiCollection<Membership>> MembershiplistSingleconstituentAsync(string constituent_id, CancellationToken cancellation_token = default)
        {
            // Memberships can only be listed through this client. There are no create, edit or
            // delete calls for them.
            return GetAsync<ApiCollection<Membership>>($"constituents/{Uri.EscapeDataString(constituent_id)}/memberships", default, cancellation_token);
        }

        /// <summary>Lists the name format configurations.</summary>
        public Task<ApiCollection<NameFormatConfiguration>> NameformatconfigurationlistAsync(bool? include_inactive = null, int? limit = null, int? offset = null, CancellationToken cancellation_token = default)
        {
            // Query handling matches the constituent search: each key is present only when its
            // argument was given, and numbers use the invariant culture.
            var query_parameters = new Dictionary<string, string>();
            if (include_inactive.HasValue) query_parameters.Add("include_inactive", include_inactive.Value.ToString());
            if (limit.HasValue) query_parameters.Add("limit", limit.Value.ToString(CultureInfo.InvariantCulture));
            if (offset.HasValue) query_parameters.Add("offset", offset.Value.ToString(CultureInfo.InvariantCulture));
            // Name format configurations sit under nameformats/, next to the types list below.
            return GetAsync<ApiCollection<NameFormatConfiguration>>("nameformats/configurations", query_parameters, cancellation_token);
        }

        /// <summary>Lists the name format types.</summary>
        public Task<ApiCollection<string>> NameformattypesAsync(CancellationToken cancellation_token = default)
        {
            // The last lookup also returns plain strings from a route nested under nameformats/.
            return GetAsync<ApiCollection<string>>("nameformats/types", default, cancellation_token);
        }
    }
}
