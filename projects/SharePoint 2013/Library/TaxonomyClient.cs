/*
 * Loads every term of one term set in a single round trip when created, then answers every lookup
 * from that in-memory list without further server calls. Create builds the query through the
 * taxonomy session, term store and term set, executes it, and hands the loaded terms to the
 * private constructor; GetTerms, GetTermByLabel and GetTermByLabelAndId only read that list. The
 * client context passed to Create is kept and disposed by Dispose, so it must not be used after
 * this client is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SharePoint.Client;
using Microsoft.SharePoint.Client.Taxonomy;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.SharePoint2013.Library.Taxonomy;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    /// <summary>
    /// Reads one term set of a term store and finds its terms by label or id; disposing it disposes its context.
    /// </summary>
    public class TaxonomyClient : IDisposable
    {
        private readonly IContextBase _logger;
        private readonly ClientContext _clientContext;
        private readonly Guid _termSetId;
        /// <summary>
        /// Snapshot of the term set taken at creation; lookups never refresh it, so terms added on
        /// the server later are not seen.
        /// </summary>
        private readonly List<Term> _terms;

        private TaxonomyClient(IContextBase logger, ClientContext client_context, Guid term_set_id, List<Term> terms)
        {
            _logger = logger;
            _clientContext = client_context;
            _termSetId = term_set_id;
            _terms = terms;
        }

        public static TaxonomyClient Create(IContextBase logger, ClientContext client_context, Guid term_store_id, Guid term_set_id)
        {
            // Only builds the query path; nothing is sent to the server until ExecuteQuery below.
            var term_set = TaxonomySession.GetTaxonomySession(client_context).TermStores.GetById(term_store_id).GetTermSet(term_set_id);
            var terms = term_set.GetAllTerms();
            client_context.Load(terms);
            // The one server round trip; without the Load above the terms collection would hold no
            // data to count or copy.
            client_context.ExecuteQuery();
            logger.LogDebugMessage(LogLevel.Trace, "Loaded {0} terms of term set {1}", terms.Count(), term_set_id);
            return new TaxonomyClient(logger, client_context, term_set_id, terms.ToList());
        }

        public IEnumerable<SPTerm> GetTerms() => _terms.Select(t => new SPTerm { Name = t.Name, TermId = t.Id, TermSetId = _termSetId });

        /// <summary>
        /// Matches Name ignoring case under the current culture and returns the first hit, so
        /// duplicate names resolve to whichever comes first in the loaded order; no match throws
        /// rather than returning null.
        /// </summary>
        public Term GetTermByLabel(string label)
            => _terms.FirstOrDefault(t => string.Equals(t.Name, label, StringComparison.CurrentCultureIgnoreCase))
               ?? throw new Exception("Term could not be found: " + label);

        /// <summary>
        /// Takes "Label|TermId" (optionally prefixed "-1;#") and finds the term by its id.
        /// </summary>
        public Term GetTermByLabelAndId(string value)
        {
            // Strips "-1;#" wherever it occurs, then splits on '|', e.g. "-1;#Finance|<guid>"
            // gives ["Finance", "<guid>"]; a label that itself contains '|' gives more than two
            // parts and is rejected.
            var parts = value.Replace("-1;#", "").Split('|');
            if (parts.Length != 2 || !Guid.TryParse(parts[1], out var term_id))
                throw new Exception("Term value is invalid. Expecting format 'TermName|TermId': " + value);
            // Only the id decides the match; the label half may differ from the term's current
            // name and is not checked.
            return _terms.FirstOrDefault(t => t.Id == term_id) ?? throw new Exception("Term could not be found: " + value);
        }

        public void Dispose() => _clientContext.Dispose();
    }
}
