/*
 * Converts upload file records between the data model and the V1 API contract. Name and size are
 * copied, and the type is mapped between the two same-named enums member by member. Both
 * directions reject unknown type values instead of guessing one.
 */
using System.Diagnostics;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using DataModels = PriraTor.IntegrationServices.UploadTasks.DataModels;

namespace PriraTor.IntegrationServices.Converters;

internal static class UploadFileConverter
{
    public static UploadFile ToApiModel(DataModels.UploadFile input)
    {
        // Document, Index and Other are the only accepted values; anything else, such as an
        // out-of-range cast, throws UnreachableException.
        UploadFileTypes type = input.Type switch
        {
            DataModels.UploadFileTypes.Document => UploadFileTypes.Document,
            DataModels.UploadFileTypes.Index => UploadFileTypes.Index,
            DataModels.UploadFileTypes.Other => UploadFileTypes.Other,
            _ => throw new UnreachableException()
        };
        
        return new UploadFile
        {
            Name = input.Name,
            Size = input.Size,
            Type = type
        };
    }
    
    public static DataModels.UploadFile ToDataModel(UploadFile input)
    {
        // This mirrors the switch in ToApiModel, so adding a file type needs a new arm in both
        // methods.
        DataModels.UploadFileTypes type = input.Type switch
        {
            UploadFileTypes.Document => DataModels.UploadFileTypes.Document,
            UploadFileTypes.Index => DataModels.UploadFileTypes.Index,
            UploadFileTypes.Other => DataModels.UploadFileTypes.Other,
            _ => throw new UnreachableException()
        };
        
        return new DataModels.UploadFile
        {
            Name = input.Name,
            Size = input.Size,
            Type = type
        };
    }
}
