/*
 * Sets up the shared search dialog for projects by supplying its search fields and result columns
 * to BaseSearch_Form. The only search field is the project ID as a string. Results show six
 * columns: project ID, description, UI project ID, department, location and status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace PriraTor.Connectors.FinancialEdgeNxt.Forms
{
    internal class ProjectSearch_Form : BaseSearch_Form
    {
        private IContainer components;

        /// <summary>
        /// A new list is returned on every read, so changes by a caller are not kept.
        /// </summary>
        protected override IList<SearchField> SearchFields
        {
            get
            {
                return new List<SearchField>
                {
                    new SearchField("ProjectId", "Project ID", FieldDataTypes.String)
                };
            }
        }

        /// <summary>
        /// Each entry pairs a property name on the result rows with the caption shown for that
        /// column, in display order.
        /// </summary>
        protected override IList<DisplayMember> DisplayMembers
        {
            get
            {
                return new List<DisplayMember>
                {
                    new DisplayMember("ProjectId", "Project ID"),
                    new DisplayMember("Description", "Description"),
                    new DisplayMember("UiDefinedId", "UI Project ID"),
                    new DisplayMember("Department", "Department"),
                    new DisplayMember("Location", "Location"),
                    new DisplayMember("Status", "Status")
                };
            }
        }

        public ProjectSearch_Form()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Frees the designer container, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup that creates the container later freed by Dispose.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
            Text = "SupplierSearch_Form";
        }
    }
}
