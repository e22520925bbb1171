/*
 * Immutable input for a workflow browse: where to place the form and which workflow object types
 * to offer.
 */
using System.Collections.Generic;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Common;
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
    internal record WorkflowBrowseSettings
    {
        public WindowPosition FormPosition { get; init; }
        public IList<string> WorkflowObjectTypes { get; init; }
    }
}
