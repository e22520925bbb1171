/*
 * Before serialisation, this code refreshes each job button's ReferencedUid. It looks up the
 * button's name in the collection that matches its button type and copies that item's Meta.Uid.
 * Both methods log any exception and return false instead of throwing it.
 */
using System;
using PriraTor.Collections.Extensions;
using PriraTor.Configuration.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
    private static bool ApplySelectedItemUidToJobButtons(ApplicationConfiguration app_config, ILogger _logger)
    {
        try
        {
            // Set the ReferencedUid prior to serialisation
            bool result = true;

            // The &= operator does not short-circuit, so every remaining button is still updated
            // after one returns false; the result is true only if all succeed.
            foreach (JobButtonConfiguration jobButton in app_config.JobButtons.Buttons.ExceptNulls())
                result &= ApplySelectedItemUidToButton(app_config, jobButton, _logger);

            return result;
        }
        catch (Exception ex)
        {
            _logger.LogError("{ex}", ex);
            return false;
        }
    }

    private static bool ApplySelectedItemUidToButton(ApplicationConfiguration app_config, JobButtonConfiguration? job_button, ILogger _logger)
    {
        try
        {
            // Null or unnamed buttons are left untouched and count as success.
            if (job_button == null || string.IsNullOrEmpty(job_button.Name))
                return true;

            string? referncedUid = null;
            // Button types not listed here, and names with no matching item, leave referncedUid
            // null.
            switch (job_button.ButtonType)
            {
                case JobButtonTypes.Job:
                case JobButtonTypes.CheckScan:
                case JobButtonTypes.QuickProfile:
                    referncedUid = app_config.Jobs.ItemOrNullByName(job_button.Name)?.Meta.Uid;
                    break;

                case JobButtonTypes.Report:
                    referncedUid = app_config.Reports.ItemOrNullByName(job_button.Name)?.Meta.Uid;
                    break;

                case JobButtonTypes.Upload:
                    referncedUid = app_config.Uploads.ItemOrNullByName(job_button.Name)?.Meta.Uid;
                    break;

                case JobButtonTypes.Route:
                    referncedUid = app_config.Routes.ItemOrNullByName(job_button.Name)?.Meta.Uid;
                    break;

                case JobButtonTypes.BarcodeLabelPrint:
                    referncedUid = app_config.BarcodePrintTemplates.ItemOrNullByName(job_button.Name)?.Meta.Uid;
                    break;
            }

            // A null lookup result is stored as string.Empty, so a stale UID such as "abc" is
            // cleared to empty.
            if (!string.Equals(referncedUid, job_button.ReferencedUid))
                job_button.ReferencedUid = referncedUid ?? string.Empty;

            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError("{ex}", ex);
            return false;
        }
    }
}
