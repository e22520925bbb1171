// Stand-in for the T1 Financials F1 (general ledger) and ADF (server files) web services: the 14 operations the
// T1 Financials plugin (042) calls, each checking the request's Auth block and reporting failures in WebErrors.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace T1FinancialsServer
{
    sealed class Services
    {
        private readonly FinancialsData _data;
        private readonly string _folder;

        public Services(FinancialsData data, string folder)
        {
            _data = data;
            _folder = folder;
        }

        /// <summary>Runs one operation; returns its result element (Errors first, then the response members).</summary>
        public XElement Run(Service service, string operation, XElement request)
        {
            Action<Call> handler = service == Service.Adf
                ? (operation == "ServerFiles_DoUpload" ? ServerFilesDoUpload : null)
                : F1Operation(operation);
            if (handler == null)
            {
                throw new NotSupportedException($"Operation '{operation}' is not served by this stand-in");
            }
            var call = new Call { Request = request, Ns = service.Ns, Result = new XElement("Result") };
            var errors = new XElement(call.Ns + "Errors", new XAttribute("IsError", "false"));
            try
            {
                call.User = Authenticate(call);
                handler(call);
            }
            catch (WebErrorException ex)
            {
                call.Result.RemoveAll();
                errors.SetAttributeValue("IsError", "true");
                errors.Add(new XElement(call.Ns + "Items", new XElement(call.Ns + "WebError",
                    new XAttribute("ErrorType", ex.Type), new XAttribute("ErrorCode", ex.Code),
                    new XAttribute("ShortDescription", ex.Message), new XAttribute("Description", ex.Message))));
            }
            call.Result.AddFirst(errors);
            return call.Result;
        }

        private Action<Call> F1Operation(string operation) => operation switch
        {
            "Chart_DoGetDetails" => c =>
            {
                var chart = FindChart(c.A("ChartName"));
                c.Add("Chart", ("ChartName", chart.Name), ("Description", chart.Description));
            },
            "ChartAccount_DoGetList" => c =>
            {
                var chart = FindChart(c.A("ChartName"));
                var criteria = c.Request.Element(c.Ns + "CriteriaList")?.Elements().ToList() ?? new List<XElement>();
                c.AddList("ChartAccounts", "ChartAccount_Item", chart.Accounts.Where(a => criteria.All(crit => Matches(a, crit)))
                    .Select(a => a.Select(f => (f.Key, f.Value)).Prepend(("ChartName", chart.Name))));
            },
            "ChartAccount_DoGetDefaults" => c =>
            {
                var chart = FindChart(c.A("ChartName"));
                c.Add("ChartAccountItem", chart.Defaults.Select(f => (f.Key, f.Value)).Prepend(("ChartName", chart.Name)).ToArray());
            },
            "ChartAccount_DoGetDetails" => c =>
            {
                var chart = FindChart(c.A("ChartName"));
                var account = FindAccount(chart, c.A("Account"));
                c.Add("ChartAccountItem", account.Select(f => (f.Key, f.Value)).Prepend(("ChartName", chart.Name)).ToArray());
            },
            "ChartAccount_DoValidate" => c =>
            {
                var account = FindAccount(FindChart(c.A("ChartName")), c.A("AccountNumber"));
                c.Add("ChartAccount", ("Accnbri", Field(account, "Accnbri")), ("EdAccnbr", Field(account, "EdAccnbr")),
                    ("Descr", Field(account, "Descr")), ("Status", Field(account, "Status")));
            },
            "LedgerAccount_DoGetDetails" => c =>
            {
                var ledger = FindLedger(c.A("LedgerName"));
                c.Add("LedgerAccount", LedgerAccount(ledger, FindAccount(FindChart(ledger.Chart), c.A("AccountNumber"))));
            },
            "LedgerAccount_DoGetList" => c =>
            {
                var ledger = FindLedger(c.A("LedgerName"));
                c.AddList("LedgerAccounts", "LedgerAccount_Item", FindChart(ledger.Chart).Accounts.Select(a => LedgerAccount(ledger, a)));
            },
            "Ledger_DoGetList" => c =>
                c.AddList("Ledgers", "Ledger_Item", _data.Ledgers.Select(l => new[] { ("LedgerName", l.Name), ("ChartName", l.Chart), ("Description", l.Description) })),
            "ProcessingGroup_DoGetLedgerName" => c =>
            {
                var ledger = LedgerForCode(c.A("LedgerCode"), c.A("ProcessingGroupName"));
                c.Result.SetAttributeValue("LedgerName", ledger.Name);
                c.Result.SetAttributeValue("ChartName", ledger.Chart);
            },
            "SelnType_DoGetList" => c =>
                c.AddList("SelnTypes", "SelnType_Item", _data.SelnTypes.Select(t => new[] { ("SelnType", t.Name), ("Description", t.Description) })),
            "SelnType_DoGetDetails" => c =>
            {
                var type = FindSelnType(c.A("SelnType"));
                c.Add("SelnType", ("SelnType", type.Name), ("Description", type.Description));
            },
            "SelnCode_DoGetList" => c =>
            {
                var type = FindSelnType(c.A("SelnType"));
                string key = c.A("SearchKey") ?? "";
                c.AddList("SelnCodes", "SelnCode_Item", type.Codes.Where(s => s.Code.StartsWith(key, StringComparison.OrdinalIgnoreCase))
                    .Select(s => new[] { ("SelnType", type.Name), ("SelnCode", s.Code), ("Description", s.Description) }));
            },
            "DocumentFile_DoInsert" => DocumentFileDoInsert,
            _ => null,
        };

        /// <summary>Checks every line's ledger and account, then records the document file in invoices.jsonl.</summary>
        private void DocumentFileDoInsert(Call c)
        {
            var file = c.Request.Element(c.Ns + "DocumentFileItem") ?? throw new WebErrorException("Validation", "Required", "No document file item was given");
            string group = (string)file.Attribute("ProcessingGroup");
            foreach (var line in file.Descendants(c.Ns + "DocumentLine_Item"))
            {
                var ledger = LedgerForCode((string)line.Attribute("LedgerCode"), group);
                FindAccount(FindChart(ledger.Chart), (string)line.Attribute("AccountNbr"));
            }
            // When committed, a document file only has its lines' ledgers and accounts checked and
            // one line appended to invoices.jsonl; the loaded data is left unchanged, so later
            // account and ledger calls answer as before.
            if (c.A("PerformCommit") != "false")
            {
                var record = new JsonObject { ["Time"] = DateTime.Now.ToString("s"), ["UserId"] = c.User.UserId, ["DocumentFileItem"] = ToJson(file) };
                File.AppendAllText(Path.Combine(_folder, "invoices.jsonl"), record.ToJsonString() + Environment.NewLine);
            }
        }

        /// <summary>Stores the uploaded content as ServerFiles/&lt;DirCode&gt;/&lt;FileName&gt; in the data folder.</summary>
        private void ServerFilesDoUpload(Call c)
        {
            string dir = c.A("DirCode"), name = c.A("FileName");
            if (string.IsNullOrEmpty(dir) || string.IsNullOrEmpty(name))
            {
                throw new WebErrorException("Validation", "Required", "DirCode and FileName are required");
            }
            string content = c.Request.Element(c.Ns + "File")?.Element(c.Ns + "Content")?.Value ?? "";
            string folder = Path.Combine(_folder, "ServerFiles", Path.GetFileName(dir));
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, Path.GetFileName(name)), Convert.FromBase64String(content));
        }

        private User Authenticate(Call c)
        {
            var auth = c.Request.Element(c.Ns + "Auth");
            string config = (string)auth?.Attribute("Config"), userId = (string)auth?.Attribute("UserId"), password = (string)auth?.Attribute("Password") ?? "";
            return _data.Users.FirstOrDefault(u => Same(u.Config, config) && Same(u.UserId, userId) && u.Password == password)
                ?? throw new WebErrorException("Security", "LoginFailed", $"Login failed for user '{userId}' in config '{config}'");
        }

        private Chart FindChart(string name) =>
            _data.Charts.FirstOrDefault(c => Same(c.Name, name)) ?? throw NotFound($"Chart '{name}' does not exist");

        /// <summary>Finds an account by its number or its formatted number.</summary>
        private static Dictionary<string, string> FindAccount(Chart chart, string number) =>
            chart.Accounts.FirstOrDefault(a => Same(Field(a, "Accnbri"), number) || Same(Field(a, "EdAccnbr"), number))
            ?? throw NotFound($"Account '{number}' does not exist in chart '{chart.Name}'");

        private Ledger FindLedger(string name) =>
            _data.Ledgers.FirstOrDefault(l => Same(l.Name, name)) ?? throw NotFound($"Ledger '{name}' does not exist");

        private SelnType FindSelnType(string name) =>
            _data.SelnTypes.FirstOrDefault(t => Same(t.Name, name)) ?? throw NotFound($"Selection type '{name}' does not exist");

        /// <summary>Resolves a ledger code through the processing group, or through any group when none is given.</summary>
        private Ledger LedgerForCode(string code, string group)
        {
            var groups = _data.ProcessingGroups.Where(g => string.IsNullOrEmpty(group) || Same(g.Key, group)).ToList();
            if (groups.Count == 0)
            {
                throw NotFound($"Processing group '{group}' does not exist");
            }
            string ledgerName = groups.SelectMany(g => g.Value).FirstOrDefault(l => Same(l.Key, code)).Value
                ?? throw NotFound($"Ledger code '{code}' is not in processing group '{group}'");
            return FindLedger(ledgerName);
        }

        private static (string, string)[] LedgerAccount(Ledger ledger, Dictionary<string, string> account) => new[]
        {
            ("LedgerName", ledger.Name), ("AccountNumber", Field(account, "Accnbri")), ("Description", Field(account, "Descr")), ("Status", Field(account, "Status")),
        };

        /// <summary>One ChartAccountCriteriaItem: LIKE (with % and _) or = on the named account field, ignoring case.</summary>
        private static bool Matches(Dictionary<string, string> account, XElement criterion)
        {
            string column = (string)criterion.Attribute("ColumnName") ?? (string)criterion.Attribute("ColumnId");
            string op = ((string)criterion.Attribute("Operator") ?? "=").Trim().ToUpperInvariant();
            string value = Field(account, column) ?? "", pattern = (string)criterion.Attribute("Value1") ?? "";
            return op switch
            {
                "LIKE" => Regex.IsMatch(value, "^" + Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline),
                "=" => Same(value, pattern),
                _ => throw new WebErrorException("Validation", "Criteria", $"Operator '{op}' is not supported"),
            };
        }

        private static JsonNode ToJson(XElement element)
        {
            if (!element.HasAttributes && element.HasElements)
            {
                return new JsonArray(element.Elements().Select(ToJson).ToArray());
            }
            var json = new JsonObject();
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                json[attribute.Name.LocalName] = attribute.Value;
            }
            foreach (var child in element.Elements())
            {
                json[child.Name.LocalName] = ToJson(child);
            }
            return json;
        }

        private static string Field(Dictionary<string, string> account, string name) =>
            account.FirstOrDefault(f => Same(f.Key, name)).Value;

        private static bool Same(string a, string b) => string.Equals(a ?? "", b ?? "", StringComparison.OrdinalIgnoreCase);

        private static WebErrorException NotFound(string message) => new WebErrorException("Validation", "NotFound", message);

        /// <summary>One request: its Request element, the service's type namespace and the result being built.</summary>
        sealed class Call
        {
            public XElement Request;
            public XNamespace Ns;
            public XElement Result;
            public User User;

            public string A(string name) => (string)Request.Attribute(name);

            public void Add(string name, params (string, string)[] fields) => Result.Add(Item(name, fields));

            public void AddList(string name, string itemName, IEnumerable<IEnumerable<(string, string)>> items) =>
                Result.Add(new XElement(Ns + name, items.Select(i => Item(itemName, i))));

            private XElement Item(string name, IEnumerable<(string Name, string Value)> fields) =>
                new XElement(Ns + name, fields.Where(f => f.Value != null).Select(f => new XAttribute(f.Name, f.Value)));
        }
    }

    /// <summary>A failure the services report in the response's WebErrors.</summary>
    sealed class WebErrorException : Exception
    {
        public WebErrorException(string type, string code, string message) : base(message)
        {
            Type = type;
            Code = code;
        }

        public string Type { get; }
        public string Code { get; }
    }
}
