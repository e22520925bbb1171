using System;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>The container and format helpers the other halves call.</summary>
    public partial class RecordsManagerClient
    {
        /// <summary>
        /// Finds the container titled by the "Container New" field in the default container record type, or creates
        /// it when create_missing_containers is set.
        /// </summary>
        private bool GetUploadContainerByContainerNewField(IUploadFieldDictionary upload_fields, string default_container_record_type, bool create_missing_containers, out bool new_container_created, out Interop.TRIMSDK.Record container, out string error_message)
        {
            error_message = "";
            container = null;
            new_container_created = false;
            var title = upload_fields["Container New"].Value;
            if (GetExistingContainerByTitle(title, default_container_record_type, "", ref container))
            {
                return true;
            }
            if (!create_missing_containers)
            {
                error_message = "Container not found - " + title;
                _debugLog.LogWarnSevereMessage(error_message);
                return false;
            }
            _debugLog.LogInfoNormalMessage("Creating container " + title);
            new_container_created = CreateNewContainer(upload_fields, default_container_record_type, "", title, "", ref container, ref error_message);
            return new_container_created;
        }

        /// <summary>Sets the retention schedule of an existing container and saves it; a failure is logged only.</summary>
        private void ApplyRetentionToContainer(Interop.TRIMSDK.Record container, string retention)
        {
            var error_message = "";
            if (ApplyRetentionSchedule("Retention Schedule", retention, container, ref error_message))
            {
                container.Save();
            }
            if (!string.IsNullOrEmpty(error_message) || container.ErrorCode != 0)
            {
                _debugLog.LogWarnSevereMessage("Apply retention to container failed - " + error_message + container.ErrorMessage);
            }
        }

        /// <summary>
        /// Puts the record in the container (none: nothing to do). A closed container takes the record only when
        /// latest_file_part_when_closed is set.
        /// </summary>
        private bool AssignRecordToContainer(IUploadFieldDictionary upload_fields, Interop.TRIMSDK.Record container, Interop.TRIMSDK.Record record, bool latest_file_part_when_closed, ref string error_message)
        {
            if (container == null)
            {
                return true;
            }
            if (ContainerIsClosed(container) && !latest_file_part_when_closed)
            {
                error_message = "Container " + container.Number + " is closed";
                _debugLog.LogWarnSevereMessage(error_message);
                return false;
            }
            _debugLog.LogInfoNormalMessage("Assigning record to container " + container.Number);
            record.SetContainer(container, true);
            return true;
        }

        /// <summary>The value of the location property named by a {token} match.</summary>
        private string EvaluateLocationFormatMatch(Interop.TRIMSDK.Location location, Match match) => EvaluateLocationFormatMatch(location, match.Groups[1].Value);

        private string EvaluateLocationFormatMatch(Interop.TRIMSDK.Location location, string property_name) => GetLocationPropertyValue(location, property_name);

        /// <summary>The value of the record property named by a {token} match.</summary>
        private string EvaluateRecordFormatMatch(Interop.TRIMSDK.Record record, Match match) => EvaluateRecordFormatMatch(record, match.Groups[1].Value);

        private string EvaluateRecordFormatMatch(Interop.TRIMSDK.Record record, string property_path) => GetRecordPropertyValue(record, property_path);
    }
}
