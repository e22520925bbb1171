using System;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.Xero.Shared
{
    /// <summary>
    /// A tenant as the Tenant setting keeps it: "Name (id)".
    /// </summary>
    public class TenantNameAndId
    {
        private static readonly Regex FORMAT = new Regex(@"^(?<name>.*) \((?<id>[^()]*)\)$");

        public TenantNameAndId(string name, Guid id)
        {
            Name = name;
            Id = id;
        }

        public string Name { get; }

        public Guid Id { get; }

        public override string ToString()
        {
            return $"{Name} ({Id:D})";
        }

        /// <summary>
        /// Null when the text is not a name followed by a tenant id in brackets.
        /// </summary>
        public static TenantNameAndId ParseOrNull(string text)
        {
            var match = FORMAT.Match(text ?? "");
            return match.Success && Guid.TryParse(match.Groups["id"].Value, out var id) ? new TenantNameAndId(match.Groups["name"].Value, id) : null;
        }
    }
}
