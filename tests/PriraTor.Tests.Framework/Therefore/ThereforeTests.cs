namespace PriraTor.Tests.Framework.Therefore
{
    using PriraTor.Interfaces;
    using ThereforePlugin;
    using Xunit;

    /// <summary>
    /// What of the Therefore plugin the PluginHost can't carry: RecentDocumentProperty has no call in the runtime's host
    /// contract, so it is called directly (the other jobs: tests/PriraTor.Tests/Plugins/Therefore).
    /// </summary>
    public class ThereforeTests
    {
        [Fact]
        public void RecentDocumentPropertiesGiveTheLastDocumentIdAndDescriptionItsName()
        {
            var connection = new Connection();
            new TestPluginHost().Start(connection);
            var value = "";

            Assert.Equal(1, connection.RecentDocumentProperty((int)RecentDocProperty.Id, ref value));
            Assert.Equal("0", value);
            Assert.Equal(1, connection.RecentDocumentProperty((int)IOutput.DynamicProperties.IOutput_DP_DATA_LOCATION, ref value));
            Assert.Equal("Document ID", value);
            Assert.Equal(0, connection.RecentDocumentProperty(5, ref value));
        }
    }
}
