/*
 * Describes a new file record: its name, type, parent, creation state, number, series, disposal
 * schedule, keyword and catalogue values.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.ObjectiveEcmApi.Models;

namespace PriraTor.ObjectiveEcmApi.Models.Requests
{
    public class RequestFile
    {
        public string Name { get; set; }
        public string ObjectType { get; set; }
        public string ParentId { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so it is DateTime.MinValue when not set.
        /// </summary>
        public DateTime ContentFrom { get; set; }
        /// <summary>
        /// Is ElectronicFile, the enum's first member, when not set.
        /// </summary>
        public FileCreationState CreationState { get; set; }
        public string HomeLocation { get; set; }
        public string FileNumber { get; set; }
        public string FileSeries { get; set; }
        public string DisposalSchedule { get; set; }
        public string PrimaryKeyword { get; set; }
        public List<RequestCatalogue> Catalogues { get; set; }
    }
}
