using System;
using System.Linq;

namespace PriraTor.Connectors.VelviNix.Ecm.Settings
{
    /// <summary>
    /// A view of a search profile and the fields its search form shows; AllowHide and AllowLock let the user hide
    /// the view's panel and lock its configured fields.
    /// </summary>
    public class ViewSearchSettings
    {
        public ViewSearchSettings()
        {
        }

        public ViewSearchSettings(string name, bool allow_hide, bool allow_lock)
        {
            Name = name;
            AllowHide = allow_hide;
            AllowLock = allow_lock;
        }

        public string Name { get; set; }

        public bool AllowHide { get; set; }

        public bool AllowLock { get; set; }

        public FieldSearchSettingsList Fields { get; set; } = new FieldSearchSettingsList();

        /// <summary>
        /// The field of that name (case ignored) at that view level; a null level matches a field of any level.
        /// </summary>
        public FieldSearchSettings FindFieldByNameAndLevel(string field_name, int? view_level)
        {
            return Fields?.FirstOrDefault(f => string.Equals(f.FieldName, field_name, StringComparison.CurrentCultureIgnoreCase)
                                               && (!view_level.HasValue || f.ViewLevel == view_level));
        }
    }
}
