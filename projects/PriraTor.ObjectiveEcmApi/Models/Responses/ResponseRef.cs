using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Responses
{
    /// <summary>Any object the API returns, known by its id, name and type; read as the subclass its type names.</summary>
    public class ResponseRef
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }

        public T CastTo<T>() where T : ResponseRef => (T)this;
    }
}
