/*
 * Draws a push button inside a grid cell with the visual-style renderer and turns mouse and
 * Space-key input into the grid's cell-content-click event. Paint measures and places the button
 * on every repaint. It stores that rectangle twice, once in grid coordinates and once relative to
 * the cell, so later mouse moves are hit-tested against the last painted position. The input
 * handlers only change the pressed and hover flags, and each flag setter invalidates the cell so
 * the repaint picks the matching render state. A click is raised on release, never on press.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using PriraTor.Drawing.Extensions;

// ReSharper disable ExplicitCallerInfoArgument

namespace PriraTor.UI.WinForms.Controls;

// DataGridViewDockedButtonCell
//
// Renders a simple button identical to the default System rendering that is controlled entirely via its public interface.

public class DataGridViewDockedButtonCell : DataGridViewCell
{
	private class CellContentRenderer
	{
		/// <summary>
		/// Created on first use and shared by every cell instance, so each draw must set the state
		/// again before painting.
		/// </summary>
		private static VisualStyleRenderer _buttonRenderer;

		public static VisualStyleElement ButtonElement { get; } = VisualStyleElement.Button.PushButton.Normal;

		public static VisualStyleRenderer ButtonRenderer => _buttonRenderer ??= new VisualStyleRenderer(ButtonElement);

		public static void DrawButton(Graphics graphics, Rectangle bounds, PushButtonState button_state)
		{
			// Points the shared renderer at the push-button part, using the enum's integer value
			// as the theme state, because the renderer keeps whatever parameters were set last.
			ButtonRenderer.SetParameters(ButtonElement.ClassName, ButtonElement.Part, Convert.ToInt32(button_state));
			// The drawing is clipped to the graphics clip bounds, truncated to whole pixels.
			ButtonRenderer.DrawBackground(graphics, bounds, Rectangle.Truncate(graphics.ClipBounds));
		}

		public static void DrawText(Graphics graphics, Rectangle bounds, string formatted_string, DataGridViewCellStyle cell_style, bool is_enabled)
		{
			// A disabled button always uses the system gray text colour instead of the theme text
			// colour.
			Color text_color = is_enabled ? ButtonRenderer.GetColor(ColorProperty.TextColor) : SystemColors.GrayText;
			TextRenderer.DrawText(graphics, formatted_string, cell_style.Font, bounds, text_color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
	}

	private bool _enabled = true;
	private Rectangle _currentButtonRect;
	private Rectangle _currentButtonRectWithinBounds;
	/// <summary>
	/// Only the Pushed flag is ever set or cleared on this value.
	/// </summary>
	private ButtonState _buttonState;
	private bool _isMouseOverContent;

	/// <summary>
	/// A null edit type means the grid never opens an editing control for this cell.
	/// </summary>
	public override Type EditType => null;

	public bool Enabled
	{
		get => _enabled;
		set
		{
			if (value != _enabled)
			{
				_enabled = value;
				// The null check covers a cell that is not yet in a grid and so has nothing to
				// repaint.
				DataGridView?.InvalidateCell(ColumnIndex, RowIndex);
			}
		}
	}

	private ButtonState ButtonState
	{
		get => _buttonState;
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
		get => _isMouseOverContent;
		set
		{
			if (value != _isMouseOverContent)
			{
				_isMouseOverContent = value;
				DataGridView?.InvalidateCell(ColumnIndex, RowIndex);
			}
		}
	}

	public DataGridViewDockedButtonCell() : base()
	{
		// Default constructor
	}

	protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
	{
		// A press counts only when it starts over the painted button of an enabled cell; presses
		// elsewhere leave Pushed clear, so the release raises nothing.
		if (e.RowIndex == RowIndex && e.Button == MouseButtons.Left && IsMouseOverContent && Enabled)
		{
			ButtonState |= ButtonState.Pushed;
		}
	}

	protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
	{
		// The grid itself raises DataGridView.CellClick for every click in the cell, so the cell
		// does not raise it again.
	}

	protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
	{
		// Clicks are raised only if the pointer is still over the button on release, so dragging
		// off before letting go cancels the click.
		if (e.RowIndex == RowIndex && e.Button == MouseButtons.Left && (ButtonState & ButtonState.Pushed) != 0)
		{
			ButtonState &= ~ButtonState.Pushed;
			if (IsMouseOverContent)
			{
				RaiseCellContentClick(new DataGridViewCellEventArgs(ColumnIndex, RowIndex));
			}
		}
	}

	protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
	{
		// Only an unmodified Space presses the button, and marking the key handled keeps the grid
		// from processing it too.
		if (rowIndex == RowIndex && e.KeyCode == Keys.Space && !e.Alt && !e.Control && !e.Shift)
		{
			ButtonState |= ButtonState.Pushed;
			e.Handled = true;
		}
	}

	protected override void OnKeyUp(KeyEventArgs e, int rowIndex)
	{
		if (rowIndex == RowIndex && e.KeyCode == Keys.Space && !e.Alt && !e.Control && !e.Shift)
		{
			ButtonState &= ~ButtonState.Pushed;
			// The key path checks Enabled here because the key press sets Pushed whatever the
			// enabled state.
			if (Enabled)
			{
				RaiseCellContentClick(new DataGridViewCellEventArgs(ColumnIndex, RowIndex));
			}
			e.Handled = true;
		}
	}

	protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
	{
		if (RowIndex == e.RowIndex)
		{
			// The rectangle is empty until the first Paint, so hover stays false before then; the
			// cell-relative copy is used because e.Location is relative to the cell.
			if (!_currentButtonRect.IsEmpty)
			{
				IsMouseOverContent = e.Location.IsWithin(_currentButtonRectWithinBounds);
				return;
			}

			IsMouseOverContent = false;
		}
	}

	protected override void OnMouseLeave(int rowIndex)
	{
		if (rowIndex == RowIndex)
		{
			IsMouseOverContent = false;
			// Leaving the cell also clears Pushed, so a release outside the cell raises no click.
			ButtonState &= ~ButtonState.Pushed;
		}
	}

	protected override Size GetPreferredSize(Graphics graphics, DataGridViewCellStyle cell_style, int row_index, Size constraint_size)
	{
		if (DataGridView == null)
		{
			// A cell with no grid reports (-1, -1).
			return new Size(-1, -1);
		}

		if (cell_style == null)
		{
			throw new ArgumentNullException(nameof(cell_style));
		}

		// A formatted value that is not a string becomes null here and is then measured as a
		// single space.
		string formatted_string = GetFormattedValue(GetValue(row_index), row_index, ref cell_style, null, null, DataGridViewDataErrorContexts.Formatting | DataGridViewDataErrorContexts.PreferredSize) as string;
		return CalculateButtonSize(graphics, formatted_string, cell_style, constraint_size);
	}

	private Size CalculateButtonSize(Graphics graphics, string formatted_string, DataGridViewCellStyle cell_style, Size constraint_size)
	{
		// A space keeps an empty caption from measuring as zero, so the button still gets the
		// height of one text line.
		if (string.IsNullOrEmpty(formatted_string))
		{
			formatted_string = " ";
		}

		SizeF size_f = graphics.MeasureString(formatted_string, cell_style.Font, constraint_size);
		// Adds 4 pixels per axis for the frame; Convert.ToInt32 rounds halves to even, e.g. 57.5 x
		// 13.2 measured gives 58 + 4 by 13 + 4 = 62 x 17.
		return new Size(Convert.ToInt32(size_f.Width) + 4, Convert.ToInt32(size_f.Height) + 4);
	}

	protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
	{
		string formatted_string = formattedValue as string ?? string.Empty;

		// Paint the border if needed.
		if ((paintParts & DataGridViewPaintParts.Border) != 0)
		{
			PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
		}

		// Calculate a proper cell value bounds.
		Rectangle border_widths = BorderWidths(advancedBorderStyle);
		// Value bounds are the cell bounds shrunk by each side's border width.
		Rectangle value_bounds = Rectangle.FromLTRB(cellBounds.Left + border_widths.Left, cellBounds.Top + border_widths.Top, cellBounds.Right - border_widths.Right, cellBounds.Bottom - border_widths.Bottom);
		bool selected = (cellState & DataGridViewElementStates.Selected) != 0;

		// Paint the background if needed.
		if ((paintParts & DataGridViewPaintParts.Background) != 0)
		{
			using (SolidBrush cell_background = new SolidBrush(selected ? cellStyle.SelectionBackColor : cellStyle.BackColor))
			{
				graphics.FillRectangle(cell_background, value_bounds);
			}
		}

		// Define the button bounds.
		Size button_size = CalculateButtonSize(graphics, formatted_string, cellStyle, value_bounds.Size);
		// The measurement is constrained to the value area, and the button rectangle is placed
		// relative to it.
		Rectangle button_bounds = new Rectangle(Point.Empty, button_size).CenterWithin(value_bounds);
		_currentButtonRect = button_bounds;
		_currentButtonRectWithinBounds = button_bounds;
		// Subtracting the cell origin matches the coordinate space of mouse events, e.g. a button
		// at (210, 45) in a cell at (200, 40) is stored as (10, 5).
		_currentButtonRectWithinBounds.Offset(-cellBounds.Left, -cellBounds.Top);

		// Paint the button.
		if ((paintParts & DataGridViewPaintParts.ContentBackground) != 0)
		{
			PushButtonState render_state;

			// Disabled wins over pressed, and pressed wins over hover.
			if (!Enabled)
			{
				render_state = PushButtonState.Disabled;
			}
			else if ((ButtonState & ButtonState.Pushed) != 0)
			{
				render_state = PushButtonState.Pressed;
			}
			else if (IsMouseOverContent)
			{
				render_state = PushButtonState.Hot;
			}
			else
			{
				render_state = PushButtonState.Normal;
			}

			CellContentRenderer.DrawButton(graphics, button_bounds, render_state);
		}

		if ((paintParts & DataGridViewPaintParts.Focus) != 0)
		{
			// The focus cue is drawn only when this cell is current and the grid has focus, 1
			// pixel inside the button edge.
			if (DataGridView?.CurrentCell == this && (DataGridView?.Focused ?? false))
			{
				ControlPaint.DrawFocusRectangle(graphics, Rectangle.Inflate(button_bounds, -1, -1));
			}
		}

		if ((paintParts & DataGridViewPaintParts.ContentForeground) != 0)
		{
			// Text is drawn last so it lies on top of the button background.
			CellContentRenderer.DrawText(graphics, button_bounds, formatted_string, cellStyle, Enabled);
		}
	}
}
