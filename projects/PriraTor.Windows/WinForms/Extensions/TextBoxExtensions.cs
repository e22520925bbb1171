/*
 * Replaces the selected text of a text box with new text, or inserts it at the caret, then leaves
 * the caret after it.
 */
using System.Windows.Forms;

namespace PriraTor.Windows.WinForms.Extensions
{
    public static class TextBoxExtensions
    {
        public static void InsertText(this TextBox text_box, string text)
        {
            int new_selection_start = text_box.SelectionStart + text.Length;
            text_box.Text = InsertText(text_box.Text, text, text_box.SelectionStart, text_box.SelectionLength);
            text_box.SelectionStart = new_selection_start;
            text_box.SelectionLength = 0;
        }

        private static string InsertText(string original, string text_to_insert, int start_position, int selection_length)
        {
            // e.g. "hello" with a selection of 3 from 1, inserting "XY": removal gives "ho",
            // insertion gives "hXYo", and the caret lands at 3.
            if (selection_length > 0)
                original = original.Remove(start_position, selection_length);

            // The clamp keeps Insert from throwing when the start lies past the shortened text.
            if (start_position > original.Length)
                start_position = original.Length;

            return original.Insert(start_position, text_to_insert);
        }
    }
}
