// Stand-in for the T1 Financials database behind the web server: the users, charts and their accounts,
// ledgers, processing groups and selection types that the stand-in answers from, read from a JSON data file.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace T1FinancialsServer
{
    sealed class FinancialsData
    {
        public List<User> Users { get; set; } = new List<User>();
        public List<Chart> Charts { get; set; } = new List<Chart>();
        public List<Ledger> Ledgers { get; set; } = new List<Ledger>();

        /// <summary>Processing group name -> (ledger code -> ledger name).</summary>
        public Dictionary<string, Dictionary<string, string>> ProcessingGroups { get; set; } = new Dictionary<string, Dictionary<string, string>>();
        public List<SelnType> SelnTypes { get; set; } = new List<SelnType>();

        public static FinancialsData Load(string path) =>
            JsonSerializer.Deserialize<FinancialsData>(File.ReadAllText(path), new JsonSerializerOptions { PropertyNameCaseInsensitive = true, ReadCommentHandling = JsonCommentHandling.Skip });
    }

    sealed class User
    {
        public string Config { get; set; }
        public string UserId { get; set; }
        public string Password { get; set; }
    }

    sealed class Chart
    {
        public string Name { get; set; }
        public string Description { get; set; }

        /// <summary>Each account's fields by their ChartAccount_Item names (Accnbri, EdAccnbr, Descr, Sdescr, Status).</summary>
        public List<Dictionary<string, string>> Accounts { get; set; } = new List<Dictionary<string, string>>();

        /// <summary>Fields of a new account, returned by ChartAccount_DoGetDefaults.</summary>
        public Dictionary<string, string> Defaults { get; set; } = new Dictionary<string, string>();
    }

    sealed class Ledger
    {
        public string Name { get; set; }
        public string Chart { get; set; }
        public string Description { get; set; }
    }

    sealed class SelnType
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public List<SelnCode> Codes { get; set; } = new List<SelnCode>();
    }

    sealed class SelnCode
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
