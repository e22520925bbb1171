/*
 * Declares an empty abstract base class for schema attribute types.
 */
using System.Reflection;
using System.Xml.Serialization;

namespace PriraTor.Connectors.Aconex.Library.Schema
{
    #pragma warning disable 1591

    [Obfuscation(Exclude = true)]
    public abstract class AttributeBase
    {
    
    }
}
