/*
 * Lets the user choose an upload mode from a host list form. Every UploadMode enum value is shown
 * by its display description, and the chosen index is mapped back to the enum value at the same
 * position. PickUploadModeName returns that value's display name, or null when nothing is chosen.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.DocuShare.Flex.Utils.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.DocuShare.Flex.Common
{
    internal static class UploadModeExtensions
    {
        public static UploadMode? PickUploadMode(IContext context)
        {
            // The description list is built from this list in the same order, which lets a
            // selected index be used directly as a position here.
            var uploadModes = ((UploadMode[])System.Enum.GetValues(typeof(UploadMode))).ToList();

            var uploadModeDescription = uploadModes.Select(x => x.GetDisplayDescription()).ToList();

            IEnumerable<int> selected_indices;
            if (ActionResult.OK == context.FormTools.ShowChooseFromListForm(
                "Choose Upload mode",
                "",
                uploadModeDescription,
                null,
                false,
                out selected_indices,
                null,
                context.OwnerWindow))
            {
                // Only the first selected index is used; if the form returns OK with no selection,
                // First throws.
                return uploadModes[selected_indices.First()];
            }

            // Null when the form returns anything other than OK, such as a cancel.
            return null;
        }

        public static string PickUploadModeName(this IContext context)
        {
            var uploadMode = PickUploadMode(context);
            return uploadMode.HasValue ? uploadMode.Value.GetDisplayName() : null;
        }
    }
}
