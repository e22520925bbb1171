/*
 * Drives the route endpoints of a server that RouteServerRun starts for each test, and checks both
 * the JSON replies and the files on disk: the saved settings file, the route's import folder and
 * its errors folder. Each test builds its own run in a using block, so the files it writes belong
 * to that run alone. Uploads go through the Files helper as multipart form data, and moves out of
 * the errors folder go as a JSON body naming relative paths. Several tests check that a refused
 * request leaves every file where it was.
 */
namespace PriraTor.Tests.RouteServer
{
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Text;
    using Xunit;

    public class RoutesTests
    {
        /// <summary>
        /// Builds a multipart body in which every part is named "files" and carries the given file
        /// name, with the text stored as UTF-8 bytes; with no tuples the body has no parts.
        /// </summary>
        private static MultipartFormDataContent Files(params (string Name, string Text)[] files)
        {
            var content = new MultipartFormDataContent();
            foreach (var (name, text) in files)
                content.Add(new ByteArrayContent(Encoding.UTF8.GetBytes(text)), "files", name);
            return content;
        }

        [Fact]
        public void RoutesAreListedAndEnablingOrDisablingOneIsSavedWithoutTheKeysTheSettingsUpgradeRemoved()
        {
            // The callback writes into the settings file before the server reads it: an older
            // BuildVersion and a DocuSharePassword key, which the test expects the settings
            // upgrade to drop once a change is saved.
            using var run = new RouteServerRun(older_file: file =>
            {
                file.SaveSetting("Settings", "BuildVersion", 3000);
                file.SaveSetting("Settings", "DocuSharePassword", "clear-text");
            });

            var routes = run.Json(HttpMethod.Get, "api/routes")["routes"];
            // The single route starts out disabled, so the enable call that follows is a real
            // change of state.
            Assert.Equal(("route-1", "Inbox", false), ((string)routes.Single()["uid"], (string)routes.Single()["name"], (bool)routes.Single()["enabled"]));

            Assert.True((bool)run.Json(HttpMethod.Post, "api/routes/route-1/enable")["enabled"]);
            // The saved file is checked after each switch, not only the reply, so both enable and
            // disable must be written to disk.
            Assert.True(run.SavedSettings().Routes.Single().Enabled);
            Assert.False((bool)run.Json(HttpMethod.Post, "api/routes/route-1/disable")["enabled"]);
            Assert.False(run.SavedSettings().Routes.Single().Enabled);
            // This reads the raw file text rather than the parsed settings, so the old key must be
            // gone from disk, not merely ignored.
            Assert.DoesNotContain("DocuSharePassword", File.ReadAllText(run.SettingsPath));
        }

        [Fact]
        public void FilesAddedToARoutesQueueWaitInItsImportFolder()
        {
            using var run = new RouteServerRun();

            var added = run.Json(HttpMethod.Post, "api/routes/route-1/queue/files", Files(("a.pdf", "one"), ("b.pdf", "two")))["files"];

            // The reply lists full paths inside the import folder in upload order, and the summary
            // then counts both waiting files.
            Assert.Equal(new[] { Path.Combine(run.ImportFolder, "a.pdf"), Path.Combine(run.ImportFolder, "b.pdf") }, added.Select(file => (string)file["path"]));
            Assert.Equal("two", File.ReadAllText(Path.Combine(run.ImportFolder, "b.pdf")));
            Assert.Equal(2, (int)run.Json(HttpMethod.Get, "api/routes/route-1/summary")["pendingImportDocumentCount"]);
        }

        [Fact]
        public void AQueuedFileOfAWaitingNameIsRefusedAndNothingOfThatUploadIsKept()
        {
            using var run = new RouteServerRun();
            // This first upload puts b.pdf into the import folder, so the b.pdf in the second
            // upload clashes with a waiting file.
            run.Send(HttpMethod.Post, "api/routes/route-1/queue/files", Files(("b.pdf", "first")));

            var response = run.Send(HttpMethod.Post, "api/routes/route-1/queue/files", Files(("a.pdf", "one"), ("b.pdf", "second")));

            // The clash on b.pdf also keeps a.pdf out: the folder still holds only the first b.pdf
            // with its first text, so an upload is taken whole or not at all.
            Assert.Equal(HttpStatusCode.Conflict, response.StatusCode);
            Assert.Contains("b.pdf", response.Content.ReadAsStringAsync().Result);
            Assert.Equal(new[] { "b.pdf" }, Directory.GetFiles(run.ImportFolder).Select(Path.GetFileName));
            Assert.Equal("first", File.ReadAllText(Path.Combine(run.ImportFolder, "b.pdf")));
        }

        [Fact]
        public void ErrorFilesAreListedReadAndMovedBackToImport()
        {
            using var run = new RouteServerRun();
            // Seeds the errors folder with one subfolder holding one file, so both listing levels
            // have something to show.
            Directory.CreateDirectory(Path.Combine(run.ErrorsFolder, "batch"));
            File.WriteAllText(Path.Combine(run.ErrorsFolder, "batch", "doc.pdf"), "unreadable");

            // An empty path lists the top of the errors folder, and path=batch lists that
            // subfolder; there, relativePath keeps the folder prefix.
            var root = run.Json(HttpMethod.Get, "api/routes/route-1/error-files?root_folder=Root&path=");
            var batch = run.Json(HttpMethod.Get, "api/routes/route-1/error-files?root_folder=Root&path=batch");
            var content = run.Client.GetStringAsync("api/routes/route-1/error-files/content?root_folder=Root&path=batch/doc.pdf").Result;
            var moved = run.Json(HttpMethod.Post, "api/routes/route-1/error-files/move-to-import?root_folder=Root",
                new StringContent("{\"relativeFilePaths\":[\"batch/doc.pdf\"]}", Encoding.UTF8, "application/json"));

            Assert.Equal(("Directory", "batch"), ((string)root.Single()["type"], (string)root.Single()["name"]));
            // sizeInBytes is 10 because "unreadable" is ten ASCII characters, written as ten
            // bytes.
            Assert.Equal(("File", "batch/doc.pdf", 10L), ((string)batch.Single()["type"], (string)batch.Single()["relativePath"], (long)batch.Single()["sizeInBytes"]));
            Assert.Equal("unreadable", content);
            // The moved file lands at the top of the import folder under its own name, without the
            // batch subfolder.
            Assert.Equal(Path.Combine(run.ImportFolder, "doc.pdf"), (string)moved["files"].Single()["path"]);
            Assert.Equal("unreadable", File.ReadAllText(Path.Combine(run.ImportFolder, "doc.pdf")));
            Assert.False(File.Exists(Path.Combine(run.ErrorsFolder, "batch", "doc.pdf")));
        }

        [Fact]
        public void AMoveListingAMissingFileMovesNoneOfItsFiles()
        {
            using var run = new RouteServerRun();
            // Only a.pdf exists, so the b.pdf named in the same request cannot be found.
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(run.ErrorsFolder).FullName, "a.pdf"), "one");

            var response = run.Send(HttpMethod.Post, "api/routes/route-1/error-files/move-to-import?root_folder=Root",
                new StringContent("{\"relativeFilePaths\":[\"a.pdf\",\"b.pdf\"]}", Encoding.UTF8, "application/json"));

            // After the NotFound reply, a.pdf is still in the errors folder and absent from
            // import, so every listed file is checked before any is moved.
            Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
            Assert.False(File.Exists(Path.Combine(run.ImportFolder, "a.pdf")));
            Assert.True(File.Exists(Path.Combine(run.ErrorsFolder, "a.pdf")));
        }

        [Fact]
        public void ErrorFilePathsThatClimbOutOfTheFolderAreRefused()
        {
            using var run = new RouteServerRun();
            // The file sits in run.Folder, one level above the errors folder, which is where
            // "../secret.pdf" would lead.
            File.WriteAllText(Path.Combine(run.Folder, "secret.pdf"), "secret");

            var response = run.Send(HttpMethod.Post, "api/routes/route-1/error-files/move-to-import?root_folder=Root",
                new StringContent("{\"relativeFilePaths\":[\"../secret.pdf\"]}", Encoding.UTF8, "application/json"));

            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            // The whole body is compared, so this test fixes both the message text and its JSON
            // shape.
            Assert.Equal("{\"message\":\"Invalid relative path '../secret.pdf'.\"}", response.Content.ReadAsStringAsync().Result);
            Assert.True(File.Exists(Path.Combine(run.Folder, "secret.pdf")));
        }

        [Fact]
        public void AnUnknownRouteUidIsAnsweredWithAnApiError()
        {
            using var run = new RouteServerRun();

            // Two endpoints get the same unknown uid: both answer NotFound, but only the enable
            // message names the uid.
            var response = run.Send(HttpMethod.Post, "api/routes/route-9/enable");
            var files = run.Send(HttpMethod.Get, "api/routes/route-9/error-files?root_folder=Root&path=/");

            Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
            Assert.Equal("{\"message\":\"Route not found. Uid='route-9'\"}", response.Content.ReadAsStringAsync().Result);
            Assert.Equal(HttpStatusCode.NotFound, files.StatusCode);
            Assert.Equal("{\"message\":\"Route not found.\"}", files.Content.ReadAsStringAsync().Result);
        }
    }
}
