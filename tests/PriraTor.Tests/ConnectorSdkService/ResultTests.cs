/*
 * Checks what a host reads from results. It confirms that two status spellings mean the same and
 * that only one status makes ActionResult ask for interactive authorisation. It also checks how
 * the older GetContentStreamResult turns DocumentProperties into a stream, a length and a file
 * name.
 */
namespace PriraTor.Tests.ConnectorSdkService
{
    using System;
    using System.IO;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Actions.Download;
    using Xunit;

    /// <summary>What a service call's result tells the host.</summary>
    public class ResultTests
    {
        [Fact]
        public void StatusSpellings_ShareTheirMeaning_AndOnlyASignInStatusAsksForInteractiveAuthorisation()
        {
            // Aconex's connector answers OK where its actions test against Success.
            Assert.Equal(StatusCodes.Success, StatusCodes.OK);
            // Only OkNeedsInteractiveUserAuth sets InteractiveAuthorisationRequired. A plain
            // Unauthorised, as for a wrong password, does not.
            Assert.True(new ActionResult(StatusCodes.OkNeedsInteractiveUserAuth, "401").InteractiveAuthorisationRequired);
            Assert.False(new ActionResult(StatusCodes.Unauthorised, "bad password").InteractiveAuthorisationRequired);
        }

        [Fact]
        public void OlderDownloadResult_OpensTheDocumentAtItsPathUnderItsFileName()
        {
            var path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "content");
                // The arguments are id, file name and path. Here the name is null and is supplied
                // through the FileName property instead.
                var properties = new DocumentProperties("42", null, path) { Properties = { ["FileName"] = "42.pdf" } };

                using var result = new GetContentStreamResult(StatusCodes.OK, properties).ContentStream;
                var without_path = new GetContentStreamResult(StatusCodes.OK, new DocumentProperties("42", "a.pdf", null));

                Assert.Equal("content", new StreamReader(result).ReadToEnd());
                // ContentLength is the file's size: "content" is 7 bytes.
                Assert.Equal(7, new GetContentStreamResult(StatusCodes.OK, properties).ContentLength);
                // Without a path there is no stream, but the file name is still reported.
                Assert.Equal(("a.pdf", (Stream)null), (without_path.FileName, without_path.ContentStream));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
