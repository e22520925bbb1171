using System.Windows;

namespace PriraTor.Windows.Wpf;

// WindowPosition
//
// This class encapsulates WPF window positional data into 
// a single unit, so passing position data is easier.

public class WindowPosition
{
	/// <summary>
	/// Bounds hold restore bounds in DIPs whenever State is not Normal.
	/// </summary>
	public WindowState State { get; set; }
	public Rect Bounds { get; set; }
}
