// Stand-in for the Xero Accounting API's data: the registered clients, the sign-in's codes and tokens, and per tenant its
// organisation, reference lists (contacts, accounts, items, currencies, tax rates, tracking categories) and the records
// the connector creates (contacts, invoices, credit notes, bank transactions, payments, attachments), in store.json
// with the attachments' files under attachments/<record id>/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Text.Json.Nodes;

namespace XeroApi
{
    /// <summary>
    /// Keeps clients, grants and tenant data in one JSON document that is rewritten to store.json
    /// after each change; its tokens are GUIDs, where Xero issues JWT access tokens.
    /// </summary>
    sealed class Store
    {
        const int PageSize = 100;

        static readonly Dictionary<string, string> IdFields = new()
        {
            ["Contacts"] = "ContactID", ["Invoices"] = "InvoiceID", ["CreditNotes"] = "CreditNoteID",
            ["BankTransactions"] = "BankTransactionID", ["Payments"] = "PaymentID"
        };

        static readonly string[] Lists = { "Contacts", "Accounts", "Items", "Currencies", "TaxRates", "TrackingCategories", "Invoices", "PurchaseOrders" };
        static readonly string[] PagedLists = { "Contacts", "Invoices", "PurchaseOrders" };

        readonly string _folder;
        readonly JsonObject _data;

        public Store(string folder)
        {
            _folder = folder;
            var path = Path.Combine(folder, "store.json");
            _data = File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path)).AsObject() : new JsonObject();
            foreach (var name in new[] { "clients", "tenants" })
                _data[name] ??= new JsonArray();
            foreach (var name in new[] { "codes", "tokens", "refresh" })
                _data[name] ??= new JsonObject();
        }

        void Save() => File.WriteAllText(Path.Combine(_folder, "store.json"), _data.ToJsonString(new() { WriteIndented = true }));

        static string NewId() => Guid.NewGuid().ToString("D");

        #region Sign-in

        JsonObject Client(string client_id) =>
            _data["clients"].AsArray().Select(c => c.AsObject()).FirstOrDefault(c => (string)c["client_id"] == client_id)
            ?? throw new ApiError(400, "invalid_client", $"Unknown client '{client_id}'");

        /// <summary>
        /// response_type and scope are never read, though Xero's authorize endpoint requires both.
        /// </summary>
        public string Authorize(string client_id, string redirect_uri, string state)
        {
            Client(client_id);
            if (!Uri.TryCreate(redirect_uri, UriKind.Absolute, out _))
                throw new ApiError(400, "invalid_request", "redirect_uri is missing or not absolute");
            var code = NewId();
            // Codes stay valid until they are used; a Xero code lapses after five minutes.
            _data["codes"][code] = new JsonObject { ["client_id"] = client_id, ["redirect_uri"] = redirect_uri };
            Save();
            return redirect_uri + (redirect_uri.Contains('?') ? "&" : "?") + "code=" + code + (state == null ? "" : "&state=" + Uri.EscapeDataString(state));
        }

        /// <summary>A new access and refresh token for a code (once) or a refresh token (which it replaces).</summary>
        public JsonObject Token(Func<string, string> form)
        {
            // Client credentials are read only from the form; Xero also takes them in a Basic
            // Authorization header.
            var client = Client(form("client_id"));
            if ((string)client["client_secret"] != form("client_secret"))
                throw new ApiError(401, "invalid_client", "The client secret is wrong");
            switch (form("grant_type"))
            {
                case "authorization_code":
                    var code = form("code") ?? "";
                    var issued = _data["codes"][code];
                    if (issued == null || (string)issued["client_id"] != form("client_id") || (string)issued["redirect_uri"] != form("redirect_uri"))
                        throw new ApiError(400, "invalid_grant", "The code is unknown, used, or for another client or redirect");
                    _data["codes"].AsObject().Remove(code);
                    break;
                case "refresh_token":
                    var refresh = form("refresh_token") ?? "";
                    if ((string)_data["refresh"][refresh] != form("client_id"))
                        throw new ApiError(400, "invalid_grant", "The refresh token is unknown or for another client");
                    _data["refresh"].AsObject().Remove(refresh);
                    break;
                default:
                    throw new ApiError(400, "unsupported_grant_type", $"grant_type '{form("grant_type")}' is not supported");
            }
            var (access_token, refresh_token) = (NewId(), NewId());
            _data["tokens"][access_token] = new JsonObject { ["client_id"] = form("client_id"), ["expires"] = DateTime.UtcNow.AddMinutes(30).ToString("O") };
            // These refresh tokens never expire; Xero's lapse after 60 days unused.
            _data["refresh"][refresh_token] = form("client_id");
            Save();
            return new JsonObject { ["access_token"] = access_token, ["refresh_token"] = refresh_token, ["expires_in"] = 1800, ["token_type"] = "Bearer" };
        }

        void CheckAccessToken(string authorization)
        {
            var token = authorization?.StartsWith("Bearer ") == true ? _data["tokens"][authorization.Substring(7)] : null;
            if (token == null || DateTime.Parse((string)token["expires"]).ToUniversalTime() < DateTime.UtcNow)
                throw new ApiError(401, "Unauthorized", "TokenExpired or not issued");
        }

        public JsonArray Connections(string authorization)
        {
            CheckAccessToken(authorization);
            // Every stored tenant is listed for any valid token; Xero lists only the connections
            // of the token's user and app.
            return new JsonArray(_data["tenants"].AsArray().Select(t => (JsonNode)new JsonObject
            {
                ["id"] = (string)t["connectionId"], ["tenantId"] = (string)t["tenantId"], ["tenantType"] = "ORGANISATION",
                ["tenantName"] = (string)t["Organisation"]["Name"], ["createdDateUtc"] = (string)t["createdDateUtc"], ["updatedDateUtc"] = (string)t["createdDateUtc"]
            }).ToArray());
        }

        /// <summary>The tenant of the id, for a valid access token.</summary>
        public JsonObject Tenant(string authorization, string tenant_id)
        {
            CheckAccessToken(authorization);
            return _data["tenants"].AsArray().Select(t => t.AsObject()).FirstOrDefault(t => Guid.TryParse(tenant_id, out var id) && Guid.Parse((string)t["tenantId"]) == id)
                ?? throw new ApiError(403, "AuthorizationUnsuccessful", $"Tenant '{tenant_id}' is not connected");
        }

        #endregion

        #region Accounting API

        /// <summary>A where clause of Field == "text" or Field == true/false terms joined by OR; other clauses are refused.</summary>
        static bool Matches(JsonNode record, string where) => Regex.Split(where, @"\s+OR\s+").Any(term =>
        {
            var match = Regex.Match(term.Trim(), "^(\\w+)\\s*==\\s*\"?([^\"]*)\"?$");
            if (!match.Success)
                throw new ApiError(400, "ValidationException", "This stand-in filters lists only by Field == value terms joined by OR");
            return string.Equals(record[match.Groups[1].Value]?.ToString(), match.Groups[2].Value, StringComparison.OrdinalIgnoreCase);
        });

        static JsonArray Records(JsonObject tenant, string collection) => (JsonArray)(tenant[collection] ??= new JsonArray());

        public JsonObject List(JsonObject tenant, string collection, string page, string where, string order)
        {
            if (collection == "Organisation")
                return new JsonObject { ["Organisations"] = new JsonArray(tenant["Organisation"].DeepClone()) };
            if (!Lists.Contains(collection))
                throw new ApiError(404, "NotFound", $"No list '{collection}'");
            if (!string.IsNullOrEmpty(order))
                throw new ApiError(400, "ValidationException", "This stand-in does not order lists (order)");
            IEnumerable<JsonNode> records = Records(tenant, collection).Where(record => string.IsNullOrEmpty(where) || Matches(record, where));
            if (PagedLists.Contains(collection) && int.TryParse(page, out int number))
                records = records.Skip((Math.Max(number, 1) - 1) * PageSize).Take(PageSize);
            return new JsonObject { [collection] = new JsonArray(records.Select(r => r.DeepClone()).ToArray()) };
        }

        /// <summary>Validates the records sent (a list, or one payment), gives each its id and keeps it.</summary>
        public JsonObject Create(JsonObject tenant, string collection, JsonNode body)
        {
            if (!IdFields.TryGetValue(collection, out var id_field))
                throw new ApiError(405, "NotSupported", $"Records of '{collection}' can't be created");
            // A Payments body is always taken as one payment; Xero also accepts a Payments list,
            // which here fails the invoice check.
            var sent = collection == "Payments" ? new JsonArray(body.DeepClone()) : body?[collection] as JsonArray ?? throw new ApiError(400, "ValidationException", $"The body holds no '{collection}'");
            var created = new JsonArray();
            foreach (var record in sent.Select(r => r.AsObject()))
            {
                Validate(tenant, collection, record);
                // Only an id and a default status are added; Xero also computes totals such as
                // SubTotal and Total.
                record[id_field] = NewId();
                if (collection == "Invoices" || collection == "CreditNotes")
                    record["Status"] ??= "DRAFT";
                Records(tenant, collection).Add(record.DeepClone());
                created.Add(record.DeepClone());
            }
            Save();
            return new JsonObject { [collection] = created };
        }

        void Validate(JsonObject tenant, string collection, JsonObject record)
        {
            void Check(bool condition, string message)
            {
                // The answer carries only Type and Message; Xero's ValidationException also lists
                // each failed element's ValidationErrors.
                if (!condition)
                    throw new ApiError(400, "ValidationException", message);
            }
            string Text(JsonNode node, string name) => (string)node?[name];
            bool Has(string list, string field, string value) => Records(tenant, list).Any(r => string.Equals(Text(r, field), value, StringComparison.OrdinalIgnoreCase));
            JsonNode Account(JsonNode link) => Records(tenant, "Accounts").FirstOrDefault(a =>
                (Text(link, "AccountID") != null && Text(a, "AccountID") == Text(link, "AccountID")) || (Text(link, "Code") != null && Text(a, "Code") == Text(link, "Code")));

            if (collection == "Contacts")
            {
                Check(!string.IsNullOrEmpty(Text(record, "Name")), "A contact needs a Name");
                Check(!Has("Contacts", "Name", Text(record, "Name")), $"A contact named '{Text(record, "Name")}' already exists");
                return;
            }
            if (collection == "Payments")
            {
                var invoice = Records(tenant, "Invoices").FirstOrDefault(i => Text(i, "InvoiceID") == Text(record["Invoice"], "InvoiceID"));
                Check(invoice != null, "The payment's invoice was not found");
                // The amount due is not checked, and a fully paid invoice stays AUTHORISED; Xero
                // refuses overpayments and marks such invoices PAID.
                Check(Text(invoice, "Status") == "AUTHORISED", "Payments can only be made against AUTHORISED invoices");
                var account = Account(record["Account"]);
                Check(account != null && (Text(account, "Type") == "BANK" || (bool?)account["EnablePaymentsToAccount"] == true), "The payment's account was not found or does not take payments");
                Check((double?)record["Amount"] > 0, "A payment needs an Amount above zero");
                return;
            }
            var types = collection switch
            {
                "Invoices" => new[] { "ACCPAY", "ACCREC" },
                "CreditNotes" => new[] { "ACCPAYCREDIT", "ACCRECCREDIT" },
                _ => new[] { "RECEIVE", "SPEND", "RECEIVE-OVERPAYMENT", "RECEIVE-PREPAYMENT", "SPEND-OVERPAYMENT", "SPEND-PREPAYMENT", "RECEIVE-TRANSFER", "SPEND-TRANSFER" }
            };
            Check(types.Contains(Text(record, "Type")), $"Type '{Text(record, "Type")}' is not one of {string.Join(", ", types)}");
            // The contact must already exist by ContactID; Xero can match or create one from a
            // Name instead.
            Check(Has("Contacts", "ContactID", Text(record["Contact"], "ContactID")), "The contact was not found");
            if (collection == "BankTransactions")
                Check(Text(Account(record["BankAccount"]), "Type") == "BANK", "The bank account was not found");
            var lines = record["LineItems"] as JsonArray;
            Check(lines?.Count > 0, "At least one line item is needed");
            foreach (var line in lines)
            {
                Check(Text(line, "AccountCode") == null || Has("Accounts", "Code", Text(line, "AccountCode")), $"Account code '{Text(line, "AccountCode")}' is not a valid code");
                Check(Text(line, "TaxType") == null || Has("TaxRates", "TaxType", Text(line, "TaxType")), $"Tax type '{Text(line, "TaxType")}' is not valid");
                Check(Text(line, "ItemCode") == null || Has("Items", "Code", Text(line, "ItemCode")), $"Item code '{Text(line, "ItemCode")}' is not valid");
            }
        }

        /// <summary>Keeps the file as an attachment of the record.</summary>
        public JsonObject Attach(JsonObject tenant, string collection, string id, string name, string mime_type, byte[] content)
        {
            // Xero also takes attachments on other records, such as Contacts and Accounts.
            if (collection != "Invoices" && collection != "CreditNotes" && collection != "BankTransactions")
                throw new ApiError(405, "NotSupported", $"Records of '{collection}' take no attachments");
            if (!Records(tenant, collection).Any(r => (string)r[IdFields[collection]] == id))
                throw new ApiError(404, "NotFound", $"No {collection} record '{id}'");
            var folder = Directory.CreateDirectory(Path.Combine(_folder, "attachments", id)).FullName;
            File.WriteAllBytes(Path.Combine(folder, Path.GetFileName(name)), content);
            var attachment = new JsonObject { ["AttachmentID"] = NewId(), ["FileName"] = name, ["MimeType"] = mime_type, ["ContentLength"] = content.Length, ["Parent"] = id };
            Records(tenant, "Attachments").Add(attachment.DeepClone());
            Save();
            return new JsonObject { ["Attachments"] = new JsonArray(attachment) };
        }

        #endregion
    }
}
