using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Microsoft.OneDrive.Utils.Extensions;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.Microsoft.OneDrive.Common
{
    internal static class UploadModeExtensions
    {
        /// <summary>
        /// The upload mode the user picks from the list of their descriptions; null when the list is cancelled.
        /// </summary>
        public static UploadMode? PickUploadMode(IContext context)
        {
            var upload_modes = ((UploadMode[])System.Enum.GetValues(typeof(UploadMode))).ToList();

            if (ActionResult.OK == context.GetService<IFormTools>().ShowChooseFromListForm("Choose Upload mode", "", upload_modes.Select(x => x.GetDisplayDescription()),
                    (IEnumerable<int>)null, false, out var selected_indices, null, context.OwnerWindowHandle))
            {
                return upload_modes[selected_indices.First()];
            }

            return null;
        }

        /// <summary>
        /// The picked upload mode's display name, or null when nothing was picked.
        /// </summary>
        public static string PickUploadModeName(this IContext context)
        {
            var upload_mode = PickUploadMode(context);
            return upload_mode.HasValue ? upload_mode.Value.GetDisplayName() : null;
        }
    }
}
