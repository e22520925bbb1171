/*
 * Keeps the browse window's position, layout and sort in fields, each mirrored by a setting. The
 * internal constructor reads the three settings once, and every property set writes the new value
 * back as text. Built with the parameterless constructor, it has no settings, and the values live
 * only in memory. A setting that is missing, empty or unreadable leaves its field at the default:
 * no position, tiles, and sort by type.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;

namespace PriraTor.Integrations.UI.BrowseWindow
{
    /// <summary>
    /// The browse window's position, display and sort. Loaded from an action's settings
    /// (LoadBrowseWindowSettings), each change is written back into its setting, so that it is kept with them.
    /// </summary>
    public class BrowseWindowSettings : IBrowseWindowSettings
    {
        private readonly ISetting _formPositionSetting;
        private readonly ISetting _displayTypeSetting;
        private readonly ISetting _sortTypeSetting;
        private WindowPosition _formPosition;
        private DisplayTypes _displayType = DisplayTypes.Tiles;
        private SortTypes _sortType = SortTypes.Type;

        public BrowseWindowSettings()
        {
        }

        internal BrowseWindowSettings(ISetting form_position, ISetting display_type, ISetting sort_type)
        {
            _formPositionSetting = form_position;
            _displayTypeSetting = display_type;
            _sortTypeSetting = sort_type;

            if (!string.IsNullOrEmpty(form_position?.Value))
            {
                // A position that does not read leaves the window where it opens.
                try
                {
                    var position = new WindowPosition();
                    position.ReadFromString(form_position.Value);
                    _formPosition = position;
                }
                catch (System.FormatException)
                {
                }
            }
            // Enum.TryParse returns false for null, so a missing setting keeps the default. The
            // parse is case-sensitive, and a numeric string such as "1" also parses, here giving
            // List.
            if (System.Enum.TryParse(display_type?.Value, out DisplayTypes display))
                _displayType = display;
            if (System.Enum.TryParse(sort_type?.Value, out SortTypes sort))
                _sortType = sort;
        }

        public WindowPosition FormPosition
        {
            get { return _formPosition; }
            set
            {
                _formPosition = value;
                // Null is stored as an empty string, which the constructor later reads as no
                // position.
                if (_formPositionSetting != null)
                    _formPositionSetting.Value = value?.WriteToString() ?? string.Empty;
            }
        }

        public DisplayTypes DisplayType
        {
            get { return _displayType; }
            set
            {
                _displayType = value;
                // The enum name is stored, for example "List", and the constructor's TryParse
                // reads it back.
                if (_displayTypeSetting != null)
                    _displayTypeSetting.Value = value.ToString();
            }
        }

        public SortTypes SortType
        {
            get { return _sortType; }
            set
            {
                _sortType = value;
                if (_sortTypeSetting != null)
                    _sortTypeSetting.Value = value.ToString();
            }
        }
    }
}
