/*
 * Describes a new folder: its name, object type, parent and catalogue values, like RequestFile
 * without its record-keeping fields.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Requests
{
    public class RequestFolder
    {
        public string Name { get; set; }
        public string ObjectType { get; set; }
        public string ParentId { get; set; }
        public List<RequestCatalogue> Catalogues { get; set; }
    }
}
