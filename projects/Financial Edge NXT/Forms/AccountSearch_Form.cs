/*
 * Sets up the shared search dialog for accounts by supplying its search fields and result columns,
 * while searching and display stay in BaseSearch_Form. Users search by account number as a string,
 * and results show account ID, number and description.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace PriraTor.Connectors.FinancialEdgeNxt.Forms
{
    internal class AccountSearch_Form : BaseSearch_Form
    {
        private IContainer components;

        /// <summary>
        /// Each read builds a new list, so a caller changing the result does not affect later
        /// reads.
        /// </summary>
        protected override IList<SearchField> SearchFields
        {
            get
            {
                return new List<SearchField>
                {
                    new SearchField("AccountNumber", "Account Number", FieldDataTypes.String),
                };
            }
        }

        /// <summary>
        /// The first value of each pair names a property on the result rows, and the second is its
        /// column caption.
        /// </summary>
        protected override IList<DisplayMember> DisplayMembers
        {
            get
            {
                return new List<DisplayMember>
                {
                    new DisplayMember("AccountId", "Account ID"),
                    new DisplayMember("AccountNumber", "Account Number"),
                    new DisplayMember("Description", "Description"),
                };
            }
        }

        public AccountSearch_Form()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Frees the designer container before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
            Text = "SupplierSearch_Form";
        }
    }
}
