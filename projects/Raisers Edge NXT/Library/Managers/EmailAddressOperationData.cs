/*
 * Declares the payload for email address operations by binding the generic OperationData to
 * EmailAddressFields keys; ConstituentManager passes lists of these to EmailAddressManager.
 */
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Api;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Exceptions;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Virtualisation;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
    [System.Reflection.Obfuscation(Exclude = true)]
    internal class EmailAddressOperationData
        : OperationData<EmailAddressFields>
    {
    }
}
