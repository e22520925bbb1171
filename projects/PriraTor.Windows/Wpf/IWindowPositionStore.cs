/*
 * Loads and saves a window's position; Load takes a default state and default bounds, and both
 * calls take the allow_resize flag.
 */
using System;
using System.Windows;

namespace PriraTor.Windows.Wpf;

public interface IWindowPositionStore
{
    WindowPosition Load(WindowState default_window_state, Rect default_bounds, Boolean allow_resize);
    void Save(WindowPosition window_position, Boolean allow_resize);
}
