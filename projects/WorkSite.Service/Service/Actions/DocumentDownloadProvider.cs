using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.WorkSite.Library;
using IManage;
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using D = PriraTor.Connectors.Sdk.Service.Actions.Download;

namespace PriraTor.Connectors.WorkSite.Service.Actions
{
    /// <summary>
    /// Implements a provider that can download a WorkSite document by its unique number
    /// </summary>
    internal class DocumentDownloadProvider : PriraTor.Connectors.Sdk.Service.Actions.IDownload
    {
        private readonly Connector _connector;

        /// <summary>
        /// Creates a new instance of the provider
        /// </summary>
        public DocumentDownloadProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Add settings
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings download_settings)
        {
            return true;
        }

        /// <summary>
        /// Downloads the document (Live version if requested back to file stream)
        /// </summary>
        public async Task<D.GetContentStreamResult> GetContentStreamAsync(IContext context, ISettings connection_settings, Sdk.Service.Authorisation.ClientAuthorisation client_authorisation, ISettings download_settings, string node_id, CancellationToken cancellation_token)
        {
            try
            {
                var st = _connector.CreateConnection(context, connection_settings, out var pooled_connection, out var message);
                if (st != StatusCodes.Success)
                {
                    return new D.GetContentStreamResult(st, message);
                }

                using (pooled_connection)
                {
                    if (!pooled_connection.Instance.GetDatabaseByName(pooled_connection.Parameters.Database, out var db, out message))
                    {
                        return new D.GetContentStreamResult(StatusCodes.Failed, message);
                    }

                    // Parse the unique document number to download

                    if (!int.TryParse(node_id, out int number))
                    {
                        // Non numeric ids fail before any document call, since document numbers
                        // are integers.
                        context.Logger.LogWarning(@"Document id '" + node_id + "' is not a number");

                        return new D.GetContentStreamResult(StatusCodes.Failed, @"Document number '" + node_id + "' is not an integer");
                    }

                    context.Logger.LogInformation(string.Format("Getting document by number '{0}'", number));

                    // A null document is reported as a failure rather than thrown, so the caller
                    // sees the number that was not found.
                    var document = pooled_connection.Instance.GetDocumentByNumber(db, number);
                    if (document == null)
                    {
                        return new D.GetContentStreamResult(StatusCodes.Failed, string.Format("Could not get document with number '{0}'", number));
                    }

                    // If the document is checked-out, just access the checkout path
                    // Otherwise, we have to checkout the document to copy it

                    bool did_checkout = false;
                    // Declared outside the try so the finally block can run while the stream stays
                    // open for the caller.
                    System.IO.FileStream file_stream = null; // NOTE: disposed by service after its sent

                    try
                    {
                        if (document.CheckedOut)
                        {
                            context.Logger.LogInformation(@"Document already checked-out to '" + document.CheckoutPath + @"'");

                            //Since the document is already checked-out, just open the stream to the local checked-out file
                            context.Logger.LogInformation(@"Opening file stream '" + document.CheckoutPath + @"'");

                            // An existing checkout is read in place with read only access and no
                            // delete, so the user's checked-out file is left untouched.
                            file_stream = new System.IO.FileStream(document.CheckoutPath, System.IO.FileMode.Open, FileAccess.Read, FileShare.Read);
                        }
                        else
                        {
                            context.Logger.LogInformation(@"Checking-out document to file");

                            // Checkout the document to ensure we can get it to a file
                            // Note: It must be checked-out to a file, because we are using a seperate process

                            document.CheckOut(System.IO.Path.GetTempFileName(), imCheckOutOptions.imCkoLockContent, DateTime.Now, "Checked-out by PriraTor Integration Services for download");

                            context.Logger.LogInformation(@"Document checked-out to '" + document.CheckoutPath + @"'");

                            // Set only after CheckOut succeeds, so the finally block unlocks only
                            // a checkout made by this call.
                            did_checkout = true;

                            context.Logger.LogInformation(@"Opening file stream with DeleteOnClose option '" + document.CheckoutPath + @"'");

                            // Use FileOptions.DeleteOnClose to ensure the file is deleted after its consumed

                            file_stream = new System.IO.FileStream(document.CheckoutPath, System.IO.FileMode.Open, FileAccess.ReadWrite, FileShare.Read, 4096, FileOptions.DeleteOnClose);
                        }

                        // Done, don't dispose the stream, this will be handled by the client after its consumed

                        return new D.GetContentStreamResult()
                        {
                            Status = StatusCodes.Success,
                            FileName = string.Format("{0}v{1}.{2}", document.Number, document.Version, document.Extension.TrimStart('.')),
                            ContentLength = file_stream.Length,
                            ContentStream = file_stream,
                        };
                    }
                    finally
                    {
                        // Runs even after the stream is returned, releasing the content lock while
                        // the temp file remains for the open stream.
                        if (did_checkout)
                        {
                            context.Logger.LogInformation(@"Unlocking document content");

                            // Unlock the document - don't delete the file, because the stream is using it
                            // Don't dispose the checkout

                            document.UnlockContent();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());

                // The prefix marks the failure as coming from this method in the message returned
                // to the caller.
                return new D.GetContentStreamResult(StatusCodes.Failed, "GetContentStreamAsync Ex: " + ex.Message);
            }
        }
    }
}
