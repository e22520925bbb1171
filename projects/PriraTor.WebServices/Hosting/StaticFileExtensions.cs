using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Logging;

namespace PriraTor.WebServices.Hosting
{
    /// <summary>
    /// Extensions to enable serving files from local Directories and Subdirectories
    /// Normally, Asp.Net only allows for serving from the 'wwwroot' folder.
    /// These extensions allow for service files from any local folder.
    /// </summary>
    public static class StaticFileExtensions
    {
        /// <summary>
        /// Enable WebApi to serve static files from a custom local folder path
        /// </summary>
        /// <param name="app">The <see cref="IApplicationBuilder"/> to add static files to</param>
        /// <param name="local_folder">The path to the physical local folder which requests will be served from</param>
        /// <param name="request_path">The relative request Uri path which will be mapped to the local folder path</param>
        /// <param name="default_file_names">Any extra default document names apart from 'index.html' and 'default.html'</param>
        /// <returns>The <see cref="IApplicationBuilder"/></returns>
        public static IApplicationBuilder UseStaticFiles(this IApplicationBuilder app, string request_path, string local_folder, params string[] default_file_names)
        {
            // Logs under the WebServiceHost category so static file messages appear next to the
            // host's own.
            ILogger logger = app.ApplicationServices.GetRequiredService<ILoggerFactory>().CreateLogger<WebServiceHost>();

            logger.LogInformation("Adding static files folder '" + local_folder + "'");

            PhysicalFileProvider file_provider = new PhysicalFileProvider(local_folder);

            // Default documents are enabled only when names are given, and this must run before
            // static files so it can rewrite a folder request to the file.
            if (default_file_names is not null && default_file_names.Any())
            {
                app.UseDefaultFiles(new DefaultFilesOptions
                {
                    DefaultFileNames = default_file_names,
                    FileProvider = file_provider,
                    RequestPath = request_path,
                });
            }

            MessageLogger message_logger = new MessageLogger(logger);

            app.UseStaticFiles(new StaticFileOptions
            {
                FileProvider = file_provider,
                RequestPath = request_path,
                OnPrepareResponse = context => message_logger.LogStaticFileRequest(context)
            });

            return app;
        }
    }
}
