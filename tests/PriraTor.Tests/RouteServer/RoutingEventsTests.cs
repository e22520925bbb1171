namespace PriraTor.Tests.RouteServer
{
    using System.IO;
    using System.Net.Http;
    using Xunit;

    public class RoutingEventsTests
    {
        [Fact]
        public void EnablingARouteIsDeliveredOnTheEventStream()
        {
            using var run = new RouteServerRun();

            // The stream answers with its first event and hears only what comes after its request arrives, so the
            // route is switched on and off until the stream answers, then on.
            var response = run.Client.GetAsync("api/admin/routing-event-stream", HttpCompletionOption.ResponseHeadersRead);
            for (var i = 0; i < 50 && !response.Wait(200); i++)
            {
                run.Send(HttpMethod.Post, "api/routes/route-1/enable");
                run.Send(HttpMethod.Post, "api/routes/route-1/disable");
            }
            run.Send(HttpMethod.Post, "api/routes/route-1/enable");
            using var stream = response.Result;
            using var reader = new StreamReader(stream.Content.ReadAsStream());
            string line;
            while ((line = reader.ReadLine()) != null && !line.Contains("enabled"))
            {
            }

            Assert.Equal("data: {\"type\":\"StatusChangedEvent\",\"data\":{\"StatusText\":\"Route 'Inbox' enabled\"}}", line);
        }
    }
}
