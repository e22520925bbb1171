// The part's files import these namespaces and names (plain, static and alias usings) but use
// nothing from them; each empty internal type below only lets those usings resolve.

namespace PriraTor.Certificates { internal static class Imported { } }
namespace PriraTor.Collections.ExtensionMethods { internal static class Imported { } }
namespace PriraTor.Configuration.Abstractions { internal static class Imported { } }
namespace PriraTor.Configuration.Contracts { internal static class Imported { } }
namespace PriraTor.Configuration.Exceptions { internal static class Imported { } }
namespace PriraTor.Configuration.Extensions { internal static class ProfileConfigurationExtensions { } }
namespace PriraTor.Configuration.IniConfiguration.Abstract { internal static class Imported { } }
namespace PriraTor.Configuration.IniConfiguration.Classes { internal static class Imported { } }
namespace PriraTor.Configuration.Logging { internal static class Imported { } }
namespace PriraTor.Configuration.Models
{
    /// <summary>
    /// Unlike the namespaces that each get one class named Imported, this one gets a class for each
    /// name that the part's static and alias usings point at. Such a using must find a type of that
    /// exact name in this namespace, while a plain namespace using needs only some type to live
    /// there. Each class is internal, so only this assembly sees it. Each is static, so it can't be
    /// instantiated, derived from or used as a variable's type.
    /// </summary>
    internal static class BatchIdentifierSource { }
    /// <summary>
    /// Code in this assembly that is declared inside PriraTor.Configuration.Models, or inside a
    /// namespace nested in it, finds this empty Color first when it writes Color. It wins over any
    /// Color a file-level using brings in, because types of enclosing namespaces are looked up
    /// before those usings.
    /// </summary>
    internal static class Color { }
    /// <summary>
    /// Like the others here it declares no member, so a static using of it imports nothing, and any
    /// member access through it fails to compile.
    /// </summary>
    internal static class OverrideKfiFieldProcessing { }
    internal static class Operator { }
    internal static class PageRange { }
    internal static class PrintImageSize { }
    /// <summary>
    /// Since these classes hold nothing, removing one breaks only the using that names it, as a
    /// compile error in the file that carries that using.
    /// </summary>
    internal static class ResetDefaultKfiWhen { }
    internal static class ScannerManufacturer { }
    /// <summary>
    /// The lookup rule noted for Color holds here too: inside this namespace, Size names this empty
    /// class rather than an imported Size.
    /// </summary>
    internal static class Size { }
    /// <summary>
    /// A new static or alias using of a name in PriraTor.Configuration.Models in the part needs its
    /// own class added to this list.
    /// </summary>
    internal static class SubDocumentFormat { }
}
namespace PriraTor.Configuration.Models.BuildSettings { internal static class Imported { } }
namespace PriraTor.Configuration.Models.Commands { internal static class Imported { } }
namespace PriraTor.Configuration.Models.ConfigurationConstants { internal static class Imported { } }
namespace PriraTor.Configuration.Models.Hotfolder { internal static class Imported { } }
namespace PriraTor.Configuration.Models.Migration { internal static class Imported { } }
namespace PriraTor.Configuration.Models.Migration.Edit { internal static class ClientDatabaseEditAccess { } }
namespace PriraTor.Configuration.Models.RalroTro { internal static class Imported { } }
namespace PriraTor.Configuration.Profiles { internal static class Imported { } }
namespace PriraTor.Configuration.Serialisers { internal static class Imported { } }
namespace PriraTor.Configuration.Settings { internal static class Imported { } }
namespace PriraTor.Drawing { internal static class DrawingExtensions { } }
namespace PriraTor.Drawing.CoordinateSystems { internal static class Imported { } }
namespace PriraTor.Environment.FileSystem { internal static class Directory { } }
namespace PriraTor.Environment.Windows.Drawing.Models { internal static class Imported { } }
namespace PriraTor.Environment.Workstation { internal static class Imported { } }
namespace PriraTor.Extensions { internal static class Imported { } }
namespace PriraTor.Internals { internal static class Imported { } }
namespace PriraTor.OdbcSearch { internal static class Imported { } }
namespace PriraTor.Plugin { internal static class Imported { } }
namespace PriraTor.Plugins { internal static class Imported { } }
namespace PriraTor.Primitives { internal static class KeysStaticClass { } }
namespace PriraTor.Primitives.ExtensionMethods { internal static class Imported { } }
namespace PriraTor.Primitives.Extensions.TypeExtensions { internal static class Imported { } }
namespace PriraTor.Primitives.Json.Extensions { internal static class Imported { } }
namespace PriraTor.Primitives.Models { internal static class Imported { } }
namespace PriraTor.Settings.Abstractions { internal static class Imported { } }
namespace PriraTor.Settings.Configurations { internal static class Imported { } }
namespace PriraTor.Settings.Constants.IniFile { internal static class Imported { } }
namespace PriraTor.Settings.Extensions { internal static class Imported { } }
namespace PriraTor.Settings.Portfolio { internal static class Imported { } }
namespace PriraTor.Settings.Portfolio.FieldProcessActions { internal static class Imported { } }
namespace PriraTor.Settings.Portfolio.Zones { internal static class Imported { } }
namespace PriraTor.Settings.Serialisers.Abstractions { internal static class Imported { } }
namespace PriraTor.Settings.Serialisers.Abstractions.Ini { internal static class Imported { } }
namespace PriraTor.Settings.Serialisers.Dtos { internal static class Imported { } }
namespace PriraTor.Settings.Serialisers.IniSerialisers { internal static class IniHelpers { } }
namespace PriraTor.Settings.Serialisers.IniSerialisers.Abstractions { internal static class Imported { } }
namespace PriraTor.Settings.Serialisers.IniSerialisers.Extensions { internal static class Imported { } }
namespace PriraTor.Settings.Serialisers.IniSerialisers.Structs { internal static class Imported { } }
namespace PriraTor.Settings.Serialisers.Models { internal static class Imported { } }
namespace PriraTor.Settings.Serialisers.Serialisation { internal static class Imported { } }
namespace PriraTor.Settings.Serialisers.Shared { internal static class Imported { } }
namespace PriraTor.Settings.Serialisers.Structs { internal static class CompatibleOS { } }
namespace PriraTor.Settings.Serialisers.Utility { internal static class Imported { } }
namespace PriraTor.Utils { internal static class Imported { } }
