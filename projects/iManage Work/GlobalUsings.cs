// 040's browse handlers import PriraTor.Integrations.UI.BrowseWindow for the browse window settings; the browse
// types they pass to 106's mediator are the SDK browse window's (as 106's BrowseTypes are).
global using BrowseObjectDefinition = PriraTor.Connectors.Sdk.UI.Shared.Common.BrowseObjectDefinition;
