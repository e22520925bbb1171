/*
 * Carries one scroll bar change to event handlers: the kind of change, which bar changed, its
 * scroll information, and the redraw, enabled and visible flags. All of these are set once in the
 * constructor and exposed through get-only properties.
 */
using System;

namespace ImageGear.Display
{
  public class ImGearScrollChangedEventArgs : EventArgs
  {
    private ImGearScrollChangeType scrollChangeType;
    private ImGearScrollBarType scrollBarType;
    private ImGearScrollInfo scrollInfo;
    private bool redraw;
    private bool isEnabled;
    private bool isVisible;

    public ImGearScrollChangedEventArgs(
        ImGearScrollChangeType scrollChangeType,
        ImGearScrollBarType scrollBarType,
        ImGearScrollInfo scrollInfo,
        bool redraw,
        bool isEnabled,
        bool isVisible
        )
    {
      // Nothing can change these fields after construction, so every handler given the same
      // instance reads the same values.
      this.scrollChangeType = scrollChangeType;
      this.scrollBarType = scrollBarType;
      this.scrollInfo = scrollInfo;
      this.redraw = redraw;
      this.isEnabled = isEnabled;
      this.isVisible = isVisible;
    }

    public ImGearScrollChangeType ScrollChangeType
    {
      get
      {
        return this.scrollChangeType;
      }
    }

    public ImGearScrollBarType ScrollBarType
    {
      get
      {
        return this.scrollBarType;
      }
    }

    public ImGearScrollInfo ScrollInformation
    {
      get
      {
        return this.scrollInfo;
      }
    }

    public bool Redraw
    {
      get
      {
        return this.redraw;
      }
    }

    public bool IsEnabled
    {
      get
      {
        return this.isEnabled;
      }
    }

    public bool IsVisible
    {
      get
      {
        return this.isVisible;
      }
    }
  }

}
