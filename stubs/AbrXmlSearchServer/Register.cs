// Stand-in for the Australian Business Register's data: the register file the ABRXMLSearch stand-in answers from.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace AbrXmlSearchServer
{
    /// <summary>The registered parties' authentication GUIDs and the business entities, by ABN.</summary>
    sealed class Register
    {
        public List<string> AuthenticationGuids { get; set; } = new List<string>();

        public List<Entity> Entities { get; set; } = new List<Entity>();

        public static Register Load(string path) =>
            JsonSerializer.Deserialize<Register>(File.ReadAllText(path), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });

        /// <summary>The entity whose ABN has these digits (the register ignores spaces), or null.</summary>
        public Entity Find(string digits) => Entities.FirstOrDefault(e => Digits(e.Abn) == digits);

        public static string Digits(string text) => new string((text ?? "").Where(c => !char.IsWhiteSpace(c)).ToArray());
    }

    /// <summary>A business entity: an organisation has a main name, an individual (entity type IND) a legal name.</summary>
    sealed class Entity
    {
        public string Abn { get; set; }
        public string AsicNumber { get; set; }
        public string EntityTypeCode { get; set; }
        public string MainName { get; set; }
        public Person LegalName { get; set; }
        public string MainTradingName { get; set; }
        public List<string> BusinessNames { get; set; } = new List<string>();
    }

    sealed class Person
    {
        public string GivenName { get; set; }
        public string OtherGivenName { get; set; }
        public string FamilyName { get; set; }
    }
}
