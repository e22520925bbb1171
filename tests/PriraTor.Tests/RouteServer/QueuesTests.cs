/*
 * Takes one queue item through the route server's queue API from creation to deletion, and checks
 * that its file is kept on disk and removed along with it.
 */
namespace PriraTor.Tests.RouteServer
{
    using System.IO;
    using System.Net;
    using System.Net.Http;
    using System.Text;
    using Xunit;

    public class QueuesTests
    {
        [Fact]
        public void AQueuedItemWithAFileIsClaimedReadAndDeleted()
        {
            using var run = new RouteServerRun();
            var queue = (string)run.Json(HttpMethod.Post, "api/queues", new StringContent("{\"name\":\"Scans\"}", Encoding.UTF8, "application/json"))["id"];
            // The item's fields go as JSON in the part named item, and its content as a file part
            // named file with the name invoice.pdf.
            var form = new MultipartFormDataContent
            {
                { new StringContent("{\"subject\":\"Invoice 7\"}"), "item" },
                { new ByteArrayContent(Encoding.UTF8.GetBytes("pages")), "file", "invoice.pdf" }
            };

            var item = run.Json(HttpMethod.Post, $"api/queues/{queue}/items", form);
            var (item_id, file_id) = ((string)item["id"], (string)item["files"][0]["id"]);
            var claim = run.Json(HttpMethod.Post, $"api/queues/{queue}/items/{item_id}/claim");
            var content = run.Client.GetStringAsync($"api/queues/{queue}/items/{item_id}/files/{file_id}").Result;
            // The delete must carry the claimId that the claim returned.
            var deleted = run.Send(HttpMethod.Delete, $"api/queues/{queue}/items/{item_id}?claim_id={claim["claimId"]}");

            Assert.Equal("Invoice 7", (string)claim["item"]["subject"]);
            Assert.Equal("pages", content);
            Assert.Equal(HttpStatusCode.NoContent, deleted.StatusCode);
            Assert.Empty(run.Json(HttpMethod.Get, $"api/queues/{queue}/items")["items"]);
            // After the delete the queue database file remains, while the QueueFiles folder is
            // left empty.
            Assert.True(File.Exists(Path.Combine(run.Folder, "queues.db")));
            Assert.Empty(Directory.GetFiles(Path.Combine(run.Folder, "QueueFiles")));
        }
    }
}
