using System.Collections.Generic;
using System.Linq;
using IXVEVO.GARROLOR.ServiceModel;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Library
{
    /// <summary>
    /// Convenient builder for constructing a new record container
    /// </summary>
    internal sealed class RecordBuilder
    {
        private readonly Record _record;
        private readonly TrimClientHelper _client;
        private readonly ILogger _logger;

        /// <summary>
        /// Wraps and mutates the given record in place; Properties is created if absent so later
        /// setters can rely on it.
        /// </summary>
        public RecordBuilder(Record record, TrimClientHelper client, ILogger logger)
        {
            _record = record;
            _client = client;
            _logger = logger;

            _record.Properties ??= new();
        }

        /// <summary>
        /// Sets record security caveats by caveat name
        /// </summary>
        public void SetSecurityCaveatsByName(IEnumerable<string> names)
        {
            // Created on demand so setting caveats does not discard a level set earlier, or the
            // reverse.
            _record.SecurityProfile ??= new TrimSecurityProfile();
            // Replaces any existing caveats instead of appending; each name is resolved by the
            // server through FindBy.
            _record.SecurityProfile.Caveats =
                names.Select(name => new SecurityCaveatRef { FindBy = name }).ToList();
        }

        /// <summary>
        /// Sets record security level by level name
        /// </summary>
        public void SetSecurityLevelByName(string name)
        {
            _record.SecurityProfile ??= new TrimSecurityProfile();
            _record.SecurityProfile.SecurityLevel = new SecurityLevelRef { FindBy = name };
        }
    }
}
