/*
 * Carries a raw request body as a stream for actions that take one. The attribute routes binding
 * of this type to FileContentStreamModelBinder, and disposing this object disposes the wrapped
 * stream.
 */
#nullable enable

using System;
using System.IO;
using PriraTor.IntegrationServices.Swagger;
using Microsoft.AspNetCore.Mvc;

namespace PriraTor.IntegrationServices.Swagger
{
    [ModelBinder(BinderType = typeof(FileContentStreamModelBinder))]
    public class FileContentStream : IDisposable
    {
        public FileContentStream(Stream stream)
        {
            Stream = stream ?? throw new ArgumentNullException(nameof(stream));
        }

        public Stream Stream { get; }

        public void Dispose()
        {
            Stream.Dispose();
        }
    }
}
