/*
 * Describes a new electronic object: its name, parent, type definition, classification, comment
 * and a list of catalogue values, with no content stream.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Requests
{
    public class RequestElectronicObject
    {
        public string Name { get; set; }
        public string ParentId { get; set; }
        public string DefinitionId { get; set; }
        public int Classification { get; set; }
        public string Comment { get; set; }
        public IList<RequestCatalogue> Catalogue { get; set; }
    }
}
