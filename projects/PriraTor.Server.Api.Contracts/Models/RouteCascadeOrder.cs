/*
 * The routes of a cascade, each with its place in the chain.
 */
using System.Collections.Generic;

namespace PriraTor.Server.Api.Contracts.Models;

public class RouteCascadeOrder
{
    public IList<RouteCascadeInfo> Routes { get; set; }
}
