/*
 * Internal init-only record pairing a workflow browse form's position with a list of workflow
 * object types.
 */
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;

internal record WorkflowBrowseFormSettings
{
    public WindowPosition FormPosition { get; init; }
    public IList<string> WorkflowObjectTypes { get; init; }
}
