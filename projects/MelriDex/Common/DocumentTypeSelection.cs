/*
 * Holds a document type's name and numeric id and round-trips them as 'Name::Id', e.g.
 * 'Invoice::12'. Deserialise reads only the first two parts, and throws if the id part is missing
 * or not a number.
 */
using System;

namespace PriraTor.Connectors.MelriDex.Common
{
    public class DocumentTypeSelection
    {
        public string TypeName { get; set; }

        public int TypeId { get; set; }

        public string Serialise()
        {
            return string.Format("{0}::{1}", TypeName, TypeId);
        }

        public static DocumentTypeSelection Deserialise(string input)
        {
            var split = input.Split(new[] { "::" }, StringSplitOptions.None);

            var name = split[0];
            var id = Convert.ToInt32(split[1]);

            return new DocumentTypeSelection
            {
                TypeName = name,
                TypeId = id,
            };
        }
    }
}
