namespace PriraTor.Tests.SharedCore
{
    using System.Linq;
    using PriraTor.Connectors.Shared.Core.Collections;
    using Xunit;

    /// <summary>The order in which upload providers walk numbered field sets ("Gift Split 2" before "Gift Split 10").</summary>
    public class NaturalComparerTests
    {
        [Fact]
        public void OrdersEmbeddedNumbersByValueAndIgnoresCase()
        {
            var names = new[] { "Split 10", "split 2", "a10", "Split 1", "a2", "Split", null };

            Assert.Equal(new[] { null, "a2", "a10", "Split", "Split 1", "split 2", "Split 10" },
                         names.OrderBy(n => n, new NaturalComparer()).ToArray());
        }
    }
}
