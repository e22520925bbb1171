/*
 * The converter builds this for type electronicObject; it adds no members.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Responses
{
    public class ResponseElectronicObject : ResponseMainObject
    {
    }
}
