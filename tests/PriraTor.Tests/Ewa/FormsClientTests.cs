/*
 * Checks that the forms client sends form metadata to the server and gets back the form it saved.
 * One collection holding an object with a single value goes in, and the test reads the server's
 * stored JSON back through the shared fixture. It asserts the saved entry's page id and token
 * against the returned form, and asserts each item type down to the inner value.
 */
namespace PriraTor.Tests.Ewa
{
    using System.Linq;
    using System.Threading.Tasks;
    using PriraTor.WebApps.Metadata;
    using PriraTor.WebApps.Metadata.Values;
    using PriraTor.WebApps.SDK.Pages.Forms;
    using Xunit;

    /// <summary>The WebApps SDK's forms client (077) on .NET, against the WebApps stand-in.</summary>
    [Collection("EWA stand-in")]
    public sealed class FormsClientTests
    {
        private readonly EwaStandIn _ewa;

        public FormsClientTests(EwaStandIn ewa)
        {
            _ewa = ewa;
        }

        [Fact]
        public async Task CreatedSavedForm_SendsCollectionsOfObjects_AndGivesTheSavedForm()
        {
            var line = new ObjectMetadataItem("Line") { Name = "Line" };
            line.Add(new SingleMetadataItem("Amount", "5") { Name = "Amount" });
            // The nesting is collection, then object, then single value. The final assertion walks
            // the same three levels in the stored JSON through metadata[0].items[0].items[0].
            var metadata = new MetadataCollection(new IMetaDataItem[] { new CollectionMetadataItem("Lines", new[] { line }) { Name = "Lines" } });

            var form = await new FormsClient(_ewa.Url, "key-1").CreatedSavedForm("contact", metadata: metadata);

            var saved = _ewa.Store["savedForms"].AsArray().Single(x => (string)x["savedId"] == form.Id.ToString());
            Assert.Equal(("contact", form.Token), ((string)saved["pageId"], (string)saved["token"]));
            Assert.Equal(("collection", "object", "5"), ((string)saved["metadata"][0]["type"], (string)saved["metadata"][0]["items"][0]["type"], (string)saved["metadata"][0]["items"][0]["items"][0]["value"]));
        }
    }
}
