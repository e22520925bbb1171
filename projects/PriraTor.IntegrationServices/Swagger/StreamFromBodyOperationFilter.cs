/*
 * Corrects the generated OpenAPI description for actions that take a FileContentStream. Their
 * request body is documented as a single application/octet-stream binary string. The schemas
 * SwaggerGen produced for Stream and FileContentStream are then dropped from the shared schema
 * repository.
 */
#nullable enable

using System.IO;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace PriraTor.IntegrationServices.Swagger
{
    internal class StreamFromBodyOperationFilter : IOperationFilter
    {
        public void Apply(OpenApiOperation operation, OperationFilterContext context)
        {
            if (context.ApiDescription.ParameterDescriptions == null)
            {
                return;
            }

            foreach (var param in context.ApiDescription.ParameterDescriptions)
            {
                if (param.Type == typeof(FileContentStream))
                {
                    // Override the schema that was created by SwaggerGen to use the correct request body format

                    operation.RequestBody.Content.Clear();
                    // Clearing first leaves octet-stream as the only media type, matching the one
                    // content type FileContentStreamModelBinder accepts.
                    operation.RequestBody.Content.Add("application/octet-stream",
                        new OpenApiMediaType()
                        {
                            Schema = new OpenApiSchema()
                            {
                                Type = "string",
                                Format = "binary"
                            }
                        }
                    );
                }
            }

            // Remove the SwaggerGen generated schemas
            context.SchemaRepository.Schemas.Remove(nameof(Stream));
            // Runs for every operation, not just matching ones; removing a key that is already
            // gone does nothing.
            context.SchemaRepository.Schemas.Remove(nameof(FileContentStream));
        }
    }
}
