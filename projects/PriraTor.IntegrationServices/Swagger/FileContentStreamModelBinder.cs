/*
 * Binds a FileContentStream parameter by wrapping the request body as-is, without reading or
 * buffering it. The request's content type must be exactly application/octet-stream.
 */
#nullable enable

using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace PriraTor.IntegrationServices.Swagger
{
    internal class FileContentStreamModelBinder : IModelBinder
    {
        public Task BindModelAsync(ModelBindingContext binding_context)
        {
            if (binding_context == null)
            {
                throw new ArgumentNullException(nameof(binding_context));
            }

            // A parameter of any other type throws instead of producing a failed binding result.
            if (binding_context.ModelType != typeof(FileContentStream))
            {
                throw new InvalidOperationException(
                    $"{nameof(FileContentStreamModelBinder)}: parameter must by of type {nameof(FileContentStream)}"
                );
            }

            var request = binding_context.HttpContext.Request;

            // The comparison is exact and case-sensitive, so a value carrying parameters such as a
            // charset suffix, or written in other capitals, throws an exception rather than adding
            // a model-state error.
            if (request.ContentType != "application/octet-stream")
            {
                throw new InvalidOperationException(
                    $"{nameof(FileContentStreamModelBinder)}: content type must be 'application/octet-stream'"
                );
            }

            var file_content = new FileContentStream(request.Body);

            binding_context.Result = ModelBindingResult.Success(file_content);

            return Task.CompletedTask;
        }
    }
}
