using System.Collections;
using System.Collections.Generic;

namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// The options of a combo or lookup field: a table whose rows are the options.
    /// </summary>
    public class FieldOptions : IEnumerable<FieldOption>
    {
        private readonly List<FieldOption> _options = new List<FieldOption>();

        public FieldOptionColumns Columns { get; } = new FieldOptionColumns();

        public FieldOption Add()
        {
            var option = new FieldOption(this);
            _options.Add(option);
            return option;
        }

        public IEnumerator<FieldOption> GetEnumerator() => _options.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
