/*
 * Names one object type by id; RequestSearchDetails lists these as the types searched.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models
{
    public class ObjectDefinition
    {
        public string Id { get; set; }
    }
}
