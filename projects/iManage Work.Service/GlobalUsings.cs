// 040 and 106 name the REST client three ways: PriraTor.iManageWork.RestApi(.Models/.QueryParams), 106's
// PriraTor.Connectors.iManageWork.Library(.Models/.QueryParams) and RestApi.Models.* from inside ...iManageWork. The one
// set of types is declared under 106's names (its windows qualify them) and answers to the others here; 106's
// weldaVoWork helpers (RestFile, ApiException...) sit in a namespace no caller imports.
global using PriraTor.Connectors.iManageWork.Library;
global using PriraTor.Connectors.iManageWork.Library.Models;
global using PriraTor.Connectors.iManageWork.Library.QueryParams;
global using PriraTor.Connectors.weldaVoWork.Library;
global using RestApi = PriraTor.Connectors.iManageWork.Library;
global using Class = PriraTor.Connectors.iManageWork.Library.Models.Class;
global using User = PriraTor.Connectors.iManageWork.Library.Models.User;
global using ILogger = Microsoft.Extensions.Logging.ILogger;
