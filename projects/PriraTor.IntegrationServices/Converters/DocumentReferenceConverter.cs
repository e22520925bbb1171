/*
 * Copies a document reference's name and value, and their display forms, between the API contract
 * and the upload-task data model, field for field in both directions, so a round trip returns the
 * same four values.
 */
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.UploadTasks.DataModels;

namespace PriraTor.IntegrationServices.Converters
{
    internal static class DocumentReferenceConverter
    {
        /// <summary>
        /// A null input throws, since its properties are read without a check.
        /// </summary>
        public static DocumentReference ToApiModel(UploadedItemReference input)
        {
            return new DocumentReference
            {
                Name = input.Name,
                Value = input.Value,
                DisplayName = input.DisplayName,
                DisplayValue = input.DisplayValue
            };
        }

        public static UploadedItemReference ToDataModel(DocumentReference input)
        {
            return new UploadedItemReference
            {
                Name = input.Name,
                Value = input.Value,
                DisplayName = input.DisplayName,
                DisplayValue = input.DisplayValue
            };
        }
    }
}
