/*
 * Lets the user build a text value by typing and by double-clicking property names of a given
 * type, which come from CommonFunctions.GetClassProperties. Each double-clicked name is wrapped in
 * begin and end markers supplied by the caller. Save copies the text into ReturnString and closes
 * with OK, while Cancel closes without setting it. Every text change highlights each question mark
 * in red.
 */
using PriraTor.Connectors.IxmeVex.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PriraTor.Connectors.IxmeVex.UI.Forms
{
    public partial class ChoosePropertyItemsForm : Form
    {
        private String beginProperty;
        private String endProperty;

        /// <summary>
        /// Bound as the list box DataSource without a ValueMember, so SelectedValue is the chosen
        /// string itself.
        /// </summary>
        private List<string> listItems;

        public ChoosePropertyItemsForm(Type type, String beginProperty, String endProperty, String initialText)
        {
            this.InitializeComponent();
            this.Name = FormName;
            this.beginProperty = beginProperty;
            this.endProperty = endProperty;

            this.listItems = CommonFunctions.GetClassProperties(type, true);

            this.lbxItems.DataSource = this.listItems;

            this.tbxFieldValue.Text = initialText;
        }

        public String ReturnString { get; set; }

        public string FormName { get; set; }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ReturnString = tbxFieldValue.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void lbxItems_DoubleClick(object sender, EventArgs e)
        {
            // Appends to the end rather than inserting at the caret. For example, with markers "{"
            // and "}" and item Name, the text "A" becomes "A{Name}".
            if (lbxItems.SelectedItem != null)
                tbxFieldValue.Text += beginProperty + lbxItems.SelectedValue?.ToString() + endProperty;
        }

        private void tbxFieldValue_TextChanged(object sender, EventArgs e)
        {
            ChangeTextcolor("?", tbxFieldValue);
        }

        private void ChangeTextcolor(string textToMark, RichTextBox rtb)
        {
            try
            {
                // The caret position to restore afterward is the end of the text by default, or
                // the user's caret when the box has focus.
                var StartCursorpos = rtb.TextLength;

                if (tbxFieldValue.Focused)
                {
                    StartCursorpos = tbxFieldValue.SelectionStart;
                }

                if (rtb.Text != string.Empty)
                {
                    var searchpos = 0;

                    var curLvl0 = rtb.Text;
                    // Detaching the handler keeps the text reset below from re-entering this
                    // method. Clearing and reassigning the text drops the earlier red highlighting
                    // before it is redrawn.
                    rtb.TextChanged -= tbxFieldValue_TextChanged;
                    rtb.Text = "";
                    rtb.Text = curLvl0;
                    rtb.TextChanged += tbxFieldValue_TextChanged;
                    // Each pass selects one occurrence with Find, paints it red and moves
                    // searchpos one past it. For "a?b?", LastIndexOf+1 is 4, so searchpos goes 0,
                    // 2, 4 and marks positions 1 and 3. With no match the bound is 0 and the loop
                    // never runs.
                    while (searchpos < rtb.Text.LastIndexOf(textToMark) + 1)
                    {
                        rtb.Find(textToMark, searchpos, rtb.TextLength, RichTextBoxFinds.None);
                        rtb.SelectionBackColor = Color.Red;
                        searchpos = rtb.Text.IndexOf(textToMark, searchpos) + 1;
                    }
                    rtb.SelectionStart = StartCursorpos;
                    rtb.SelectionLength = 0;
                }
            }
            catch { /* if the last Char is still highlited, ignore it.*/ }
        }
    }
}
