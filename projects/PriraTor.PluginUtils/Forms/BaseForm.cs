/*
 * Windows Forms base form that loads a form's saved settings from PluginSettings when it is first
 * shown and saves them while it closes. It uses the store held in SettingsStore, which is
 * PluginGlobal unless a subclass changes it before the form is shown. Both hooks skip this work in
 * design mode. They log any exception instead of letting it escape, so a settings failure does not
 * stop the form from showing or closing.
 */
using System;
using System.Windows.Forms;
using PriraTor.PluginUtils.Common;

namespace PriraTor.PluginUtils.Forms
{
    public class BaseForm : Form
    {
        protected readonly PluginSettings _pluginSettings;
        protected readonly PluginLogger _pluginLogger;

        /// <summary>
        /// Used for designer
        /// </summary>
        [Obsolete("This constructor is for Designer use only")]
        public BaseForm()
        {
            SettingsStore = SettingStores.PluginGlobal;
            InitializeComponent();
        }

        public BaseForm(PluginSettings settings, PluginLogger logger)
        {
            _pluginSettings = settings;
            _pluginLogger = logger;
            SettingsStore = SettingStores.PluginGlobal;
            InitializeComponent();
        }

        protected SettingStores SettingsStore { get; set; }

        protected override void OnShown(EventArgs e)
        {
            if (!this.DesignMode)
            {
                try
                {
                    _pluginLogger.LogInfoDetail("OnShown: Form={0}", Name);
                    this._pluginSettings.LoadFormSettings(this.SettingsStore, this);
                }
                catch (Exception ex)
                {
                    _pluginLogger.LogException(ex);
                }
            }

            // The base handler runs after settings are loaded, so Shown subscribers see the
            // restored state.
            base.OnShown(e);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (!this.DesignMode)
            {
                try
                {
                    _pluginLogger.LogInfoDetail("OnClosing: Form={0}", Name);
                    // Settings are saved before base.OnClosing raises Closing, so they are written
                    // even if a handler then cancels the close.
                    this._pluginSettings.SaveFormSettings(this.SettingsStore, this);
                }
                catch (Exception ex)
                {
                    _pluginLogger.LogException(ex);
                }
            }


            base.OnClosing(e);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BaseForm";
            this.ResumeLayout(false);
        }
    }
}
