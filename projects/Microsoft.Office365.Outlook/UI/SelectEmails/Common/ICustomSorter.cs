/*
 * Declares a non-generic IComparer that also carries a settable SortDescription describing the
 * sort it applies.
 */
using System.Collections;
using System.ComponentModel;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.UI.SelectEmails.Common;

public interface ICustomSorter : IComparer
{
    SortDescription SortDescription { get; set; }

}
