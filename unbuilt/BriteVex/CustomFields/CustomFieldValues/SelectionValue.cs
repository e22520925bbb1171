/*
 * Holds a selection custom-field value: the list of options defined for the field and the option
 * currently chosen. A new instance starts with a single "None" placeholder option, which is both
 * in Options and selected. LoadRPMStoredObject appends the field definition's options as
 * SelectionValueOption wrappers and selects the one matching the stored choice. UpdateRPMValue
 * writes the selected option's ID back.
 */
using System;
using System.Collections.Generic;
using ConveyanceLink.Core.Communications;
using ConveyanceLink.Core.CustomProperties.Values.Selection;
using ConveyanceLink.Core.StoredObjectClasses;
using ConveyanceLink.Core.CustomProperties.Values.Selection.Options;
using ConveyanceLink.Core.StoredObjectClasses.Named;
using Evosquare.Core.Base;

namespace BriteVex.CustomFields.CustomFieldValues
{
    public class SelectionValue : BaseValue
    {
        public List<SelectionValueOption> Options
        {
            get { return FOptions; }
            set
            {
                if (value != FOptions)
                {
                    FOptions = value;
                    base.OnPropertyChanged("Options");
                }
            }
        }

        public SelectionValueOption SelectedOption
        {
            get { return this.FSelectedOption; }
            set
            {
                if (value != this.FSelectedOption)
                {
                    this.FSelectedOption = value;
                    base.OnPropertyChanged("SelectedOption");
                }
            }
        }

        /// <summary>
        /// Both fields start populated, so SelectedOption is non-null and the constructor can add
        /// it to Options.
        /// </summary>
        private List<SelectionValueOption> FOptions = new List<SelectionValueOption>();
        private SelectionValueOption FSelectedOption = new SelectionValueOption();

        public SelectionValue()
            : base()
        {
            // The placeholder, named "None" by its own constructor, becomes the first list entry
            // and stays selected until a load finds the stored choice.
            this.Options.Add(this.SelectedOption);
        }

        internal override Type GetRPMObjectType()
        {
            return typeof(ConveyanceLink.Core.CustomProperties.Values.Selection.Value);
        }

        internal override void LoadRPMStoredObject(ConveyanceLink.Core.BaseStoredObject rpmObject, Connection connection, bool ignoreCustomFields)
        {
            base.LoadRPMStoredObject(rpmObject, connection, ignoreCustomFields);
            {
                OptionCollection oc = null;
                // The connect and the options query run under lockObj from the base class, so
                // concurrent loads that share it do not interleave these two calls.
                lock (lockObj)
                {
                    connection.Connect();
                    // Options are fetched by the stored value's DefinitionID, so every option
                    // defined for this field is returned, not just the chosen one.
                    oc = ConveyanceLink.Core.CustomProperties.Values.Selection.Options.OptionFactory.Default.GetPropertyDefinitionOptions(((ConveyanceLink.Core.CustomProperties.Values.Selection.Value)rpmObject).DefinitionID);                   
                }
                {
                    foreach (Option option in oc)
                    {
                        SelectionValueOption opOption = new SelectionValueOption();
                        opOption.LoadRPMStoredObject(option, connection, true);
                        {
                            // Contains uses SelectionValueOption.Equals, which compares IDs, so an
                            // option whose ID is already listed is skipped, and a skipped option
                            // is never selected even if it is the stored choice.
                            if (!this.Options.Contains(opOption))
                            {
                                this.Options.Add(opOption);

                                // If no added option matches the stored choice, SelectedOption
                                // keeps the "None" placeholder.
                                if (((ConveyanceLink.Core.CustomProperties.Values.Selection.Value)rpmObject).SelectedOption == option)
                                {
                                    this.SelectedOption = opOption;
                                }
                            }
                        }
                    }
                }
            }
        }

        internal override void Save(Connection connection)
        {
            base.Save(connection);
        }

        internal override void UpdateRPMValue(ConveyanceLink.Core.CustomProperties.Values.Value rpmValue, Connection connection)
        {
            base.UpdateRPMValue(rpmValue, connection);
            {
                // Requires SelectedOption to be non-null; its ID is written only when it differs
                // from the stored SelectedID.
                if(((ConveyanceLink.Core.CustomProperties.Values.Selection.Value)rpmValue).SelectedID != this.SelectedOption.ID)
                    ((ConveyanceLink.Core.CustomProperties.Values.Selection.Value)rpmValue).SelectedID = this.SelectedOption.ID;
            }
        }

        public override string ToString()
        {
            // The count includes the placeholder, so loading three options that are all added
            // gives "4 options defined".
            return this.Options.Count.ToString() + " options defined";
        }
    }
}
