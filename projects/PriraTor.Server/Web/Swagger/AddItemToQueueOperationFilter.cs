/*
 * Rewrites the request body of the "AddItemToQueue" operation into multipart/form-data with a JSON
 * "item" part and a "file" part holding one or more binary files; every other operation is left as
 * generated.
 */
using PriraTor.Server.Api.Contracts.Requests;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace PriraTor.Server.Web.Swagger;

public class AddItemToQueueOperationFilter : IOperationFilter
{
    public void Apply(OpenApiOperation operation, OperationFilterContext context)
    {
        if (operation.OperationId == "AddItemToQueue")
        {
            // Generating the schema first puts CreateDocumentQueueItemRequest into the repository,
            // so the reference built below resolves to an existing entry.
            context.SchemaGenerator.GenerateSchema(typeof(CreateDocumentQueueItemRequest), context.SchemaRepository);
            var refer_doc = new OpenApiSchema { Reference = new OpenApiReference() { Id = nameof(CreateDocumentQueueItemRequest), Type = Microsoft.OpenApi.Models.ReferenceType.Schema }, Nullable = false };
            var scheme_doc = new OpenApiSchema { Type = "array", Items = new OpenApiSchema { Type = "string", Format = "binary" }, MinItems = 1 };
            var request_properties =
                new Dictionary<string, OpenApiSchema> { { "item", refer_doc }, { "file", scheme_doc } };
            var request_encoding =
                new Dictionary<string, OpenApiEncoding>
                    { { "item", new OpenApiEncoding { ContentType = "application/json" } } };

            // Replaces whatever body was inferred for the action; both parts are required, and
            // "item" is declared as application/json.
            operation.RequestBody = new OpenApiRequestBody();
            operation.RequestBody.Content.Add("multipart/form-data", new OpenApiMediaType
            {
                Schema = new OpenApiSchema
                {
                    Type = "object",
                    Properties = request_properties,
                    Required = new HashSet<string> { "item", "file" }
                },
                Encoding = request_encoding
            });
        }
    }
}
