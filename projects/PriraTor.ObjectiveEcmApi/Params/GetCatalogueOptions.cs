/*
 * Options for getting a catalogue; adds nothing to the inherited ExpandOptions.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.ObjectiveEcmApi.Models.Options;

namespace PriraTor.ObjectiveEcmApi.Params
{
    public class GetCatalogueOptions : ExpandOptions
    {
    }
}
