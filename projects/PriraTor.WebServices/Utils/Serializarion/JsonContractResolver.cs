using Newtonsoft.Json.Serialization;

namespace PriraTor.WebServices.Utils.Serializarion
{
    /// <summary>
    /// Keeps camel-cased property names but passes dictionary keys through unchanged, so a key such
    /// as "UserID" is written as "UserID", not "userID".
    /// </summary>
    public class JsonContractResolver : CamelCasePropertyNamesContractResolver
    {
        /// <summary>
        /// https://stackoverflow.com/questions/11476673/what-is-the-argument-dictionarykey-really-being-used-for-in-resolvedictionaryke
        /// If the name passed into this method contains certain characters, those
        /// characters will be escaped .. but all we really need is to ensure that
        /// the JSON and the web methods agree. No need to over engineer this.
        ///
        /// Just override and return the dictionary key (no changes!)
        ///
        /// this override is to avoid camelizing dictionary keys
        /// </summary>
        /// <param name="dictionaryKey"></param>
        /// <returns></returns>
        protected override string ResolveDictionaryKey(string dictionaryKey)
        {
            // Returning the key as given is what stops the base resolver from camel-casing it.
            return dictionaryKey;
        }
    }
}
