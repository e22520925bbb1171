/*
 * Draws a themed push button inside a DataGridView cell and raises the grid's CellContentClick
 * when that button is activated by the left mouse button or the Space key. Paint works out the
 * button rectangle from the measured text and stores it twice, in grid coordinates and relative to
 * the cell; the mouse handlers hit-test against the cell-relative copy. The mouse and key handlers
 * change the Pushed flag and the hover flag, and those property setters invalidate the cell so
 * that Paint redraws the button in its new state. Until the cell has been painted once, the stored
 * rectangle is empty and the mouse never counts as over the button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using PriraTor.Drawing.Extensions;

namespace GalmeVik.UI.WinForms.Controls
{
    [ToolboxBitmap(typeof(DataGridViewDockedButtonCell), "DataGridViewDockedButton.ico")]
    public class DataGridViewDockedButtonCell : DataGridViewCell
    {
        /// <summary>
        /// Holds one lazily created VisualStyleRenderer that every cell shares; each draw call
        /// resets its state before painting, so no state carries over from one cell to the next.
        /// </summary>
        private static class CellContentRenderer
        {
            public static VisualStyleElement ButtonElement { get; } = VisualStyleElement.Button.PushButton.Normal;
            private static VisualStyleRenderer _buttonRenderer;

            public static VisualStyleRenderer ButtonRenderer
            {
                get
                {
                    if (_buttonRenderer == null)
                    {
                        _buttonRenderer = new VisualStyleRenderer(ButtonElement);
                    }
                    return _buttonRenderer;
                }
            }

            /// <summary>
            /// Passes the numeric value of the PushButtonState to SetParameters as the theme state,
            /// then draws clipped to the current clip bounds of the Graphics.
            /// </summary>
            public static void DrawButton(Graphics graphics, Rectangle bounds, PushButtonState button_state)
            {
                ButtonRenderer.SetParameters(ButtonElement.ClassName, ButtonElement.Part,
                    Convert.ToInt32(button_state));
                ButtonRenderer.DrawBackground(graphics, bounds, Rectangle.Truncate(graphics.ClipBounds));
            }

            /// <summary>
            /// Draws the text centred in both directions inside the button bounds; a disabled
            /// button uses the system gray-text colour instead of the theme's text colour.
            /// </summary>
            public static void DrawText(Graphics graphics, Rectangle bounds, string formatted_string,
                DataGridViewCellStyle cell_style, bool is_enabled)
            {
                Color text_color = is_enabled ? ButtonRenderer.GetColor(ColorProperty.TextColor) : SystemColors.GrayText;
                TextRenderer.DrawText(graphics, formatted_string, cell_style.Font, bounds, text_color,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        private bool _enabled = true;

        /// <summary>
        ///     Constructor
        /// </summary>
        public DataGridViewDockedButtonCell()
        {}

        /// <summary>
        /// Button rectangle in the grid coordinates used by Paint; it stays empty until the first
        /// paint.
        /// </summary>
        private Rectangle _currentButtonRect;
        /// <summary>
        /// The same rectangle moved to be relative to the cell's top-left corner, to match the
        /// mouse event locations used in OnMouseMove.
        /// </summary>
        private Rectangle _currentButtonRectWithinBounds;
        private ButtonState _buttonState;

        private bool _isMouseOverContent;

        /// <summary>
        ///     DataGridView handles editing button cells by raising <see cref="DataGridView.CellClick" />. Returns null here.
        /// </summary>
        public override Type EditType => null;

        /// <summary>
        ///     Gets or sets whether the docked button is enabled.
        /// </summary>
        [DefaultValue(true)]
        public bool Enabled
        {
            get { return _enabled; }
            // Invalidates the cell only when the value really changes, so assigning the same value
            // does not cause a repaint.
            set
            {
                if (value != _enabled)
                {
                    _enabled = value;
                    DataGridView?.InvalidateCell(ColumnIndex, RowIndex);
                }
            }
        }

        /// <summary>
        /// Only the Pushed flag of this ButtonState is set or cleared by this class.
        /// </summary>
        private ButtonState ButtonState
        {
            get { return _buttonState; }
            set
            {
                if (value != _buttonState)
                {
                    _buttonState = value;
                    DataGridView?.InvalidateCell(ColumnIndex, RowIndex);
                }
            }
        }

        private bool IsMouseOverContent
        {
            get { return _isMouseOverContent; }
            set
            {
                if (value != _isMouseOverContent)
                {
                    _isMouseOverContent = value;
                    DataGridView?.InvalidateCell(ColumnIndex, RowIndex);
                }
            }
        }

        /// <summary>
        /// Pressing starts only on the left button, over the button area, and while the cell is
        /// enabled; a press in the padding around the button does nothing.
        /// </summary>
        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == RowIndex && e.Button == MouseButtons.Left && IsMouseOverContent && Enabled)
            {
                ButtonState |= ButtonState.Pushed;
            }
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // The grid itself raises CellClick for every click in the cell, button or padding, so
            // the cell does not raise it again. CellContentClick is raised only from OnMouseUp and
            // OnKeyUp.
        }

        /// <summary>
        /// Clears Pushed first and raises the click only if the pointer is still over the button,
        /// so dragging off the button before releasing cancels the click.
        /// </summary>
        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == RowIndex && e.Button == MouseButtons.Left &&
                (ButtonState & ButtonState.Pushed) != 0)
            {
                ButtonState &= ~ButtonState.Pushed;
                if (IsMouseOverContent)
                {
                    RaiseCellContentClick(new DataGridViewCellEventArgs(ColumnIndex, RowIndex));
                }
            }
        }

        /// <summary>
        /// Only a plain Space with no Alt, Control or Shift pushes the button; marking the event
        /// handled keeps the grid from processing the key as well.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
        {
            if (rowIndex == RowIndex && e.KeyCode == Keys.Space && !e.Alt && !e.Control && !e.Shift)
            {
                ButtonState |= ButtonState.Pushed;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Pushed is cleared even when the cell is disabled, but the click is raised only while it
        /// is enabled.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e, int rowIndex)
        {
            if (rowIndex == RowIndex && e.KeyCode == Keys.Space && !e.Alt && !e.Control && !e.Shift)
            {
                ButtonState &= ~ButtonState.Pushed;
                if (Enabled)
                {
                    RaiseCellContentClick(new DataGridViewCellEventArgs(ColumnIndex, RowIndex));
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// The stored rectangle is empty until Paint has run, so before that the pointer always
        /// counts as outside the button.
        /// </summary>
        protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
        {
            if (RowIndex == e.RowIndex)
            {
                if (!_currentButtonRect.IsEmpty)
                {
                    IsMouseOverContent = e.Location.IsWithin(_currentButtonRectWithinBounds);
                }
                else
                {
                    IsMouseOverContent = false;
                }
            }
        }

        /// <summary>
        /// Leaving the cell also clears Pushed, so a mouse button released outside the cell finds
        /// nothing pushed in OnMouseUp and raises no click.
        /// </summary>
        protected override void OnMouseLeave(int rowIndex)
        {
            if (rowIndex == RowIndex)
            {
                IsMouseOverContent = false;
                ButtonState &= ~ButtonState.Pushed;
            }
        }

        protected override Size GetPreferredSize(Graphics graphics, DataGridViewCellStyle cell_style, int row_index,
            Size constraint_size)
        {
            // With no owning grid, returns (-1, -1) before the style argument is even checked.
            if (DataGridView == null)
            {
                return new Size(-1, -1);
            }
            if (cell_style == null)
            {
                throw new ArgumentNullException(nameof(cell_style));
            }

            // A formatted value that is not a string becomes null here; CalculateButtonSize then
            // measures it as a single space.
            string formatted_string = GetFormattedValue(GetValue(row_index), row_index, ref cell_style, null, null,
                DataGridViewDataErrorContexts.Formatting | DataGridViewDataErrorContexts.PreferredSize) as string;

            return CalculateButtonSize(graphics, formatted_string, cell_style, constraint_size);
        }

        private Size CalculateButtonSize(Graphics graphics, string formatted_string, DataGridViewCellStyle cell_style,
            Size constraint_size)
        {
            // Measuring a single space keeps an empty button one text line tall instead of zero.
            if (string.IsNullOrEmpty(formatted_string))
            {
                formatted_string = " ";
            }

            SizeF temp_size = graphics.MeasureString(formatted_string, cell_style.Font, constraint_size);
            // Rounds the measured size and adds 4 px each way; for example, a measured 50.4 x 13.6
            // gives 50 x 14, so the button is 54 x 18.
            return new Size(Convert.ToInt32(temp_size.Width) + 4, Convert.ToInt32(temp_size.Height) + 4);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds,
            int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue,
            string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            string formatted_string = formattedValue as string ?? "";

            if ((paintParts & DataGridViewPaintParts.Border) != 0)
            {
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }

            // Background and button are confined to the area inside the borders, so they never
            // cover the border that was just drawn.
            Rectangle border_widths = BorderWidths(advancedBorderStyle);

            Rectangle full_paint_area = Rectangle.FromLTRB(cellBounds.Left + border_widths.Left,
                cellBounds.Top + border_widths.Top, cellBounds.Right - border_widths.Right,
                cellBounds.Bottom - border_widths.Bottom);

            bool cell_is_selected = (cellState & DataGridViewElementStates.Selected) != 0;

            if ((paintParts & DataGridViewPaintParts.Background) != 0)
            {
                using (SolidBrush cell_background = new SolidBrush(cell_is_selected
                    ? cellStyle.SelectionBackColor
                    : cellStyle.BackColor))
                {
                    graphics.FillRectangle(cell_background, full_paint_area);
                }
            }

            // Button bounds are worked out and stored even when no content part is requested, so
            // hit-testing stays in step with the latest layout.
            Size button_size = CalculateButtonSize(graphics, formatted_string, cellStyle, full_paint_area.Size);
            Rectangle button_bounds =
                new Rectangle(Point.Empty, button_size).CenterWithin(full_paint_area);
            _currentButtonRect = button_bounds;
            _currentButtonRectWithinBounds = button_bounds;
            // For example, with the cell at (200, 40) and the button at (230, 45), the
            // cell-relative rectangle starts at (30, 5).
            _currentButtonRectWithinBounds.Offset(-cellBounds.Left, -cellBounds.Top);

            if ((paintParts & DataGridViewPaintParts.ContentBackground) != 0)
            {
                PushButtonState current_button_state;

                // The order of checks sets precedence: Disabled overrides Pressed, which overrides
                // Hot, which overrides Normal.
                if (!Enabled)
                {
                    current_button_state = PushButtonState.Disabled;
                }
                else if ((ButtonState & ButtonState.Pushed) != 0)
                {
                    current_button_state = PushButtonState.Pressed;
                }
                else
                {
                    current_button_state = IsMouseOverContent ? PushButtonState.Hot : PushButtonState.Normal;
                }

                CellContentRenderer.DrawButton(graphics, button_bounds, current_button_state);
            }

            // The focus rectangle appears only when this cell is the grid's current cell and the
            // grid has focus, drawn 1 px inside the button edge.
            if ((paintParts & DataGridViewPaintParts.Focus) != 0 && ReferenceEquals(DataGridView.CurrentCell, this) &&
                DataGridView.Focused)
            {
                ControlPaint.DrawFocusRectangle(graphics, Rectangle.Inflate(button_bounds, -1, -1));
            }

            // Text is drawn last so that it lies on top of the themed button background.
            if ((paintParts & DataGridViewPaintParts.ContentForeground) != 0)
            {
                CellContentRenderer.DrawText(graphics, button_bounds, formatted_string, cellStyle, Enabled);
            }
        }
    }
}
