/*
 * Checks the server-level endpoints on a fresh RouteServerRun: the version and app info, the
 * status as it changes through stop, start and terminate, the log folder download as a zip, and
 * the API key check. Status still answers "Stopped" after both stop and terminate, so the status
 * endpoint keeps working while the server is stopped.
 */
namespace PriraTor.Tests.RouteServer
{
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using Xunit;

    public class ServerTests
    {
        [Fact]
        public void VersionInfoAndStatusAnswerFromTheRunningServerWhichStopsAndStartsAgain()
        {
            using var run = new RouteServerRun();

            // The version text must equal the version of the server assembly itself.
            Assert.Equal(typeof(PriraTor.Server.Program).Assembly.GetName().Version.ToString(), run.Client.GetStringAsync("api/version").Result);
            var info = run.Json(HttpMethod.Get, "app/info");
            Assert.Equal(("Test server", true, "Service"), ((string)info["serverIdentification"]["name"], (bool)info["isAuthenticated"], (string)info["currentUser"]["username"]));
            Assert.Equal("Started", (string)run.Json(HttpMethod.Get, "api/admin/server/status"));

            Assert.Equal(HttpStatusCode.NoContent, run.Send(HttpMethod.Post, "api/admin/server/stop").StatusCode);
            Assert.Equal("Stopped", (string)run.Json(HttpMethod.Get, "api/admin/server/status"));
            Assert.Equal(HttpStatusCode.NoContent, run.Send(HttpMethod.Post, "api/admin/server/start").StatusCode);
            Assert.Equal("Started", (string)run.Json(HttpMethod.Get, "api/admin/server/status"));
        }

        [Fact]
        public void TerminatingStopsTheServerAndEndsTheProgram()
        {
            using var run = new RouteServerRun();

            // Terminate answers NoContent, after which the run reports Terminated, yet status
            // still answers, now with Stopped.
            Assert.Equal(HttpStatusCode.NoContent, run.Send(HttpMethod.Post, "api/admin/server/terminate").StatusCode);

            Assert.True(run.Terminated);
            Assert.Equal("Stopped", (string)run.Json(HttpMethod.Get, "api/admin/server/status"));
        }

        [Fact]
        public void TheLogFolderIsDownloadedAsAZip()
        {
            using var run = new RouteServerRun();
            // Writes one log file into a Logs folder under the run folder; the zip must hold just
            // that entry with that text.
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(run.Folder, "Logs")).FullName, "20260101.log"), "started");

            using var zip = new ZipArchive(run.Send(HttpMethod.Get, "api/admin/logs/downloadZip").Content.ReadAsStreamAsync().Result);

            Assert.Equal("20260101.log", zip.Entries.Single().Name);
            Assert.Equal("started", new StreamReader(zip.Entries.Single().Open()).ReadToEnd());
        }

        [Fact]
        public void ACallerWithoutTheServiceKeyIsRefused()
        {
            using var run = new RouteServerRun();
            // Removing the default header sends every later request without the key: admin status
            // is refused, while app/info still answers OK.
            run.Client.DefaultRequestHeaders.Remove("X-Api-Key");

            Assert.Equal(HttpStatusCode.Unauthorized, run.Send(HttpMethod.Get, "api/admin/server/status").StatusCode);
            Assert.Equal(HttpStatusCode.OK, run.Send(HttpMethod.Get, "app/info").StatusCode);
        }
    }
}
