// 113's Lib/MFilesEnums.cs declares an MFDataType of its own (with Floating); the providers, which import both it and the
// web service models, mean the models' one (with Float). Files in PriraTor.Connectors.MFiles.Lib still see their own.
global using MFDataType = MFiles.WebApi.Models.MFDataType;
// 066's providers import Sdk.Core (the older ILogger) and Microsoft.Extensions.Logging, and mean the latter.
global using ILogger = Microsoft.Extensions.Logging.ILogger;
// 113's KFI browse reads the value list items ClientWrapper (066) answers, which are the web service models' ones.
global using ValueListItem = MFiles.WebApi.Models.ValueListItem;
