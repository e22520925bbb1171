/*
 * Adds an optional X-EIS-Api-Version header parameter to every documented operation. It is typed
 * as a string defaulting to "1", matching the header and default version used by
 * EISVersionedRoute.
 */
#nullable enable

using System.Collections.Generic;
using Microsoft.OpenApi.Any;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace PriraTor.IntegrationServices.Swagger
{
    internal class CommonHeadersFilter : IOperationFilter
    {
        public void Apply(OpenApiOperation operation, OperationFilterContext context)
        {
            // Creates the list when SwaggerGen left it null, so the Add below has a target.
            if (operation.Parameters == null)
                operation.Parameters = new List<OpenApiParameter>();

            operation.Parameters.Add(
                new OpenApiParameter
                {
                    Name = "X-EIS-Api-Version",
                    In = ParameterLocation.Header,
                    Description = "The API version to use",
                    Required = false,
                    Schema = new OpenApiSchema
                    {
                        Type = "string",
                        Default = new OpenApiString("1")
                    }
                });
        }
    }
}
