/*
 * Names the five actions that ManagerBase.Execute dispatches on.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
    [Obfuscation(Exclude = true)]
    enum ManagerActions
    {
        Create, CreateIfNotExists, Update, CreateOrUpdate, Delete
    }
}
