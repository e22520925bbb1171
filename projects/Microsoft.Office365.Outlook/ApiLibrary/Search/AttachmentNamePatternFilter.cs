using System.Collections.Generic;
using System.Linq;
using Microsoft.Graph;
using PriraTor.Connectors.Sdk.Common;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary.Search
{
    /// <summary>
    /// An attachment matches when its name matches one of the file name patterns ("*.pdf"), ignoring case.
    /// </summary>
    internal class AttachmentNamePatternFilter : IAttachmentFilter
    {
        private readonly List<WildcardPattern> _patterns;

        public AttachmentNamePatternFilter(IEnumerable<string> patterns)
        {
            _patterns = patterns.Select(x => new WildcardPattern(x.Trim())).ToList();
        }

        public bool IsMatch(Attachment attachment) => _patterns.Any(x => x.IsMatch(attachment.Name));
    }
}
