/*
 * Maps the job-button settings to and from keys in one INI section, using `_config` for reads,
 * writes and removals and `_defaultJobButton` / `_defaultJobButtons` for the fallback values. Each
 * button's eleven properties are stored under their key name followed by the button's index, so
 * button 3's name lives under "Name3". The list-level methods size the range of button slots as
 * the square of the "ButtonsPerPage" value already stored in the section, not the value on the
 * object being saved. The top-level pair handles meta first, then the buttons, then the
 * section-wide settings, and loading finishes with an upgrade step when the meta asks for one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Collections;
using PriraTor.Configuration;
using PriraTor.Configuration.Models;
using PriraTor.Drawing;
using Newtonsoft.Json.Linq;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
    public partial class IniSerialiser
    {
        /// <summary>
        /// Writes one button's properties under index-suffixed keys; each call hands `_config` the
        /// default next to the current value, and enums are stored as their int values. The
        /// returned result gets nothing added here.
        /// </summary>
        internal SerialiseResult Serialise(JobButtonConfiguration button, int index, string section_name)
        {
            SerialiseResult result = new SerialiseResult();

            string i = index.ToString();
            _config.SaveChangedSetting(section_name, "ButtonAlias" + i, _defaultJobButton.ButtonAlias, button.ButtonAlias);
            _config.SaveChangedSetting(section_name, "ButtonType" + i, (int)_defaultJobButton.ButtonType, (int)button.ButtonType);
            _config.SaveChangedSetting(section_name, "Colour" + i, _defaultJobButton.Colour, button.Colour);
            _config.SaveChangedSetting(section_name, "CommandAction" + i, _defaultJobButton.CommandAction, button.CommandAction);
            _config.SaveChangedMultiLineSetting(section_name, "Description" + i, _defaultJobButton.Description, button.Description);
            _config.SaveChangedSetting(section_name, "JobAction" + i, (int)_defaultJobButton.JobAction, (int)button.JobAction);
            // Keystrokes are joined with "," using the config culture and compared against an
            // empty string rather than a button default; the loader splits on ',' with the same
            // culture, so both sides must change together.
            _config.SaveChangedSetting(section_name, "Keystrokes" + i, string.Empty, SerialiseListToString<int>(button.Keystrokes, ",", _config.CultureInfo));
            _config.SaveChangedSetting(section_name, "Name" + i, _defaultJobButton.Name, button.Name);
            _config.SaveChangedSetting(section_name, "ReferencedUid" + i, _defaultJobButton.ReferencedUid, button.ReferencedUid);
            _config.SaveChangedSetting(section_name, "ScanProfileName" + i, _defaultJobButton.ScanProfileName, button.ScanProfileName);
            _config.SaveChangedSetting(section_name, "ShowFileCount" + i, _defaultJobButton.ShowFileCount, button.ShowFileCount);

            return result;
        }

        /// <summary>
        /// Reads the same eleven index-suffixed keys back into an existing button, falling back to
        /// the default button's value for any key that is absent.
        /// </summary>
        internal DeserialiseResult Deserialise(JobButtonConfiguration button, int index, string section_name, 
            PrimaryMetaSettings parent_meta)
        {
            DeserialiseResult result = new DeserialiseResult();

            string i = index.ToString();

            button.ButtonAlias = _config.GetSetting(section_name, "ButtonAlias" + i, _defaultJobButton.ButtonAlias);
            // Casting the stored int to the enum does not check it, so a number outside the
            // defined values is assigned as it is.
            button.ButtonType = (JobButtonTypes)_config.GetSetting(section_name, "ButtonType" + i, (int)_defaultJobButton.ButtonType);
            button.Colour = _config.GetSetting(section_name, "Colour" + i, _defaultJobButton.Colour);
            button.CommandAction = _config.GetSetting(section_name, "CommandAction" + i, _defaultJobButton.CommandAction);
            button.Description = _config.GetMultiLineSetting(section_name, "Description" + i, _defaultJobButton.Description);
            button.JobAction = (DocumentSources)_config.GetSetting(section_name, "JobAction" + i, (int)_defaultJobButton.JobAction);
            button.Keystrokes = DeserialiseInt32ListFromString(_config.GetSetting(section_name, "Keystrokes" + i, string.Empty), ',', _config.CultureInfo);
            button.Name = _config.GetSetting(section_name, "Name" + i, _defaultJobButton.Name);
            button.ReferencedUid = _config.GetSetting(section_name, "ReferencedUid" + i, _defaultJobButton.ReferencedUid);
            button.ScanProfileName = _config.GetSetting(section_name, "ScanProfileName" + i, _defaultJobButton.ScanProfileName);
            button.ShowFileCount = _config.GetSetting(section_name, "ShowFileCount" + i, _defaultJobButton.ShowFileCount);

            return result;
        }

        /// <summary>
        /// Removes every key that `Serialise` writes for one index; a key added to `Serialise` but
        /// not here would survive when the slot is dropped.
        /// </summary>
        private RemoveObjectResult RemoveJobButton(int index, string section_name)
        {
            RemoveObjectResult result = new RemoveObjectResult();

            string i = index.ToString();
            _config.RemoveSetting(section_name, "ButtonAlias" + i);
            _config.RemoveSetting(section_name, "ButtonType" + i);
            _config.RemoveSetting(section_name, "Colour" + i);
            _config.RemoveSetting(section_name, "CommandAction" + i);
            _config.RemoveSetting(section_name, "Description" + i);
            _config.RemoveSetting(section_name, "JobAction" + i);
            _config.RemoveSetting(section_name, "Keystrokes" + i);
            _config.RemoveSetting(section_name, "Name" + i);
            _config.RemoveSetting(section_name, "ReferencedUid" + i);
            _config.RemoveSetting(section_name, "ScanProfileName" + i);
            _config.RemoveSetting(section_name, "ShowFileCount" + i);

            return result;
        }

        internal SerialiseResult Serialise(List<JobButtonConfiguration> buttons, string section_name)
        {
            SerialiseResult result = new SerialiseResult();

            // Slot count is `ButtonsPerPage` squared, read from the stored section, e.g. a stored
            // 4 gives 16 slots.
            int numberOfButtonsToSerialise = _config.GetSetting(section_name, "ButtonsPerPage", _defaultJobButtons.ButtonsPerPage) *
                                             _config.GetSetting(section_name, "ButtonsPerPage", _defaultJobButtons.ButtonsPerPage);
            // A null list counts as zero buttons, so every stored slot is removed below.
            int numberOfButtons = buttons.IsNotNull() == true ? buttons.Count : 0;

            // Removes surplus slots from the top down: with 16 slots and 10 buttons, indices 15 to
            // 10 are removed; with 20 buttons nothing is removed.
            while (numberOfButtonsToSerialise > numberOfButtons)
            {
                numberOfButtonsToSerialise--;

                RemoveObjectResult rtnResult = RemoveJobButton(numberOfButtonsToSerialise, section_name);
                // Only the error messages of each removal are copied into the result.
                result.ErrorMessages.AddRange(rtnResult.ErrorMessages);
            }

            // Writes every button in the list, even when the list is longer than the slot count.
            for (int i = 0; i < numberOfButtons; i++)
                result.CombineWith(Serialise(buttons[i], i, section_name));

            return result;
        }

        internal DeserialiseResult Deserialise(List<JobButtonConfiguration> buttons, string section_name, PrimaryMetaSettings parent_meta)
        {
            DeserialiseResult result = new DeserialiseResult();

            // Uses the same squared, stored `ButtonsPerPage` as saving, e.g. a stored 3 gives 9
            // buttons at indices 0 to 8.
            int numberOfButtons = _config.GetSetting(section_name, "ButtonsPerPage", _defaultJobButtons.ButtonsPerPage) *
                                  _config.GetSetting(section_name, "ButtonsPerPage", _defaultJobButtons.ButtonsPerPage);

            // Appends fresh buttons without clearing the list, so any entries already present stay
            // at the front.
            buttons.AddRange(Enumerable.Range(0, numberOfButtons)
                .Select(i => new JobButtonConfiguration()));
            
            // Loads every entry in the list, so entries already present take the first indices and
            // the appended ones follow.
            for (int i = 0; i < buttons.Count; i++)
                result.CombineWith(Deserialise(buttons[i], i, section_name, parent_meta));

            return result;
        }

        /// <summary>
        /// Removes all slots from the squared stored count minus one down to index 0, merging each
        /// removal's full result.
        /// </summary>
        private RemoveObjectResult RemoveAllJobButtons(string section_name)
        {
            RemoveObjectResult result = new RemoveObjectResult();

            int numberOfButtons = _config.GetSetting(section_name, "ButtonsPerPage", _defaultJobButtons.ButtonsPerPage) *
                                  _config.GetSetting(section_name, "ButtonsPerPage", _defaultJobButtons.ButtonsPerPage);

            while (numberOfButtons > 0)
            {
                numberOfButtons--;

                result.CombineWith(RemoveJobButton(numberOfButtons, section_name));
            }

            return result;
        }

        /// <summary>
        /// Saves the whole job-button section: meta, then the buttons, then the section-wide
        /// values.
        /// </summary>
        internal SerialiseResult Serialise(JobButtonsConfiguration job_buttons)
        {
            SerialiseResult result = new SerialiseResult();

            string section_name = JOB_BUTTONS_SECTION;

            result.CombineWith(Serialise(job_buttons.Meta, section_name));
            // Buttons are saved before "ButtonsPerPage" is written below, so the trimming of
            // surplus slots uses the previously stored page size.
            result.CombineWith(Serialise(job_buttons.Buttons, section_name));

            _config.SaveChangedSetting(section_name, "ButtonFontSize", _defaultJobButtons.ButtonFontSize, job_buttons.ButtonFontSize);
            _config.SaveChangedSetting(section_name, "ButtonsPerPage", _defaultJobButtons.ButtonsPerPage, job_buttons.ButtonsPerPage);
            _config.SaveChangedSetting(section_name, "ButtonUpdateSeconds", _defaultJobButtons.ButtonUpdateSeconds, job_buttons.ButtonUpdateSeconds);
            _config.SaveChangedSetting(section_name, "ColourPickerColours", _defaultJobButtons.ColourPickerColours, job_buttons.ColourPickerColours);
            _config.SaveChangedSetting(section_name, "ColumnLogoPaths", _defaultJobButtons.ColumnLogoPaths, job_buttons.ColumnLogoPaths);
            _config.SaveChangedSetting(section_name, "ColumnNames", _defaultJobButtons.ColumnNames, job_buttons.ColumnNames);
            _config.SaveChangedSetting(section_name, "ColumnsPerPage", _defaultJobButtons.ColumnsPerPage, job_buttons.ColumnsPerPage);
            _config.SaveChangedSetting(section_name, "CommonHeaderLogoPath", _defaultJobButtons.CommonHeaderLogoPath, job_buttons.CommonHeaderLogoPath);
            _config.SaveChangedSetting(section_name, "JobButtonIndex", _defaultJobButtons.JobButtonIndex, job_buttons.JobButtonIndex);
            _config.SaveChangedSetting(section_name, "JobButtonPage", _defaultJobButtons.JobButtonPage, job_buttons.JobButtonPage);
            _config.SaveChangedSetting(section_name, "PageColours", _defaultJobButtons.PageColours, job_buttons.PageColours);
            _config.SaveChangedSetting(section_name, "MoveToNextJobButton", _defaultJobButtons.MoveToNextJobButton, job_buttons.MoveToNextJobButton);
            _config.SaveChangedSetting(section_name, "ShowInitialScanForm", _defaultJobButtons.ShowInitialScanForm, job_buttons.ShowInitialScanForm);
            _config.SaveChangedSetting(section_name, "UseJobButtonMenuPage", _defaultJobButtons.UseJobButtonMenuPage, job_buttons.UseJobButtonMenuPage);

            return result;
        }

        /// <summary>
        /// Loads the whole section into `job_buttons`, then upgrades it when its meta says so.
        /// </summary>
        internal DeserialiseResult Deserialise(JobButtonsConfiguration job_buttons, PrimaryMetaSettings parent_meta)
        {
            DeserialiseResult result = new DeserialiseResult();

            string section_name = JOB_BUTTONS_SECTION;

            result.CombineWith(Deserialise(job_buttons.Meta, section_name));
            // The section's own meta is passed on as the buttons' parent meta.
            result.CombineWith(Deserialise(job_buttons.Buttons, section_name, job_buttons.Meta));
            job_buttons.ButtonFontSize = _config.GetSetting(section_name, "ButtonFontSize", _defaultJobButtons.ButtonFontSize);
            // This is read after the buttons are loaded, but both reads see the same stored value,
            // so the slot count matches this property.
            job_buttons.ButtonsPerPage = _config.GetSetting(section_name, "ButtonsPerPage", _defaultJobButtons.ButtonsPerPage);
            job_buttons.ButtonUpdateSeconds = _config.GetSetting(section_name, "ButtonUpdateSeconds", _defaultJobButtons.ButtonUpdateSeconds);
            job_buttons.ColourPickerColours = _config.GetSetting(section_name, "ColourPickerColours", _defaultJobButtons.ColourPickerColours);
            job_buttons.ColumnLogoPaths = _config.GetSetting(section_name, "ColumnLogoPaths", _defaultJobButtons.ColumnLogoPaths);
            job_buttons.ColumnNames = _config.GetSetting(section_name, "ColumnNames", _defaultJobButtons.ColumnNames);
            job_buttons.ColumnsPerPage = _config.GetSetting(section_name, "ColumnsPerPage", _defaultJobButtons.ColumnsPerPage);
            job_buttons.CommonHeaderLogoPath = _config.GetSetting(section_name, "CommonHeaderLogoPath", _defaultJobButtons.CommonHeaderLogoPath);
            job_buttons.JobButtonIndex = _config.GetSetting(section_name, "JobButtonIndex", _defaultJobButtons.JobButtonIndex);
            job_buttons.JobButtonPage = _config.GetSetting(section_name, "JobButtonPage", _defaultJobButtons.JobButtonPage);
            job_buttons.PageColours = _config.GetSetting(section_name, "PageColours", _defaultJobButtons.PageColours);
            job_buttons.MoveToNextJobButton = _config.GetSetting(section_name, "MoveToNextJobButton", _defaultJobButtons.MoveToNextJobButton);
            job_buttons.ShowInitialScanForm = _config.GetSetting(section_name, "ShowInitialScanForm", _defaultJobButtons.ShowInitialScanForm);
            job_buttons.UseJobButtonMenuPage = _config.GetSetting(section_name, "UseJobButtonMenuPage", _defaultJobButtons.UseJobButtonMenuPage);

            // Upgrade runs only after all values are loaded, so `UpgradeSettings` sees the stored
            // settings.
            if (job_buttons.Meta.NeedsUpgrade)
            {
                // When `BuildVersion` is -1, the section takes a `DeepClone` of the parent's meta
                // instead of sharing the parent object.
                if (job_buttons.Meta.BuildVersion == -1)
                    job_buttons.Meta = parent_meta.DeepClone();

                result.CombineWith(this.UpgradeSettings(job_buttons, section_name));

                // `Meta.Upgrade()` is called only after `UpgradeSettings`, so the upgrade code
                // still sees the meta as it was before.
                job_buttons.Meta.Upgrade();
            }

            return result;
        }
    }
}
