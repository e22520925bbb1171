/*
 * Flags enum of the Drive object kinds a browse window may select. DocumentOrFolder equals Folder
 * | Document (1 | 2 = 3), while Root is zero and sets no bit.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Runtime.CompilerServices;

using File = Google.Apis.Drive.v3.Data.File;

using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.Shared.Common;

namespace PriraTor.Connectors.Google.Drive.UI {
    [Flags]
    public enum GoogleDriveObjectTypes {
        [Display(Name = "Root")] Root = 0,
        [Display(Name = "Folder")] Folder = 1,
        [Display(Name = "Document")] Document = 2,
        [Display(Name = "Document or Folder")] DocumentOrFolder = 3
    }
}
