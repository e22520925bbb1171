namespace PriraTor.Configuration.Models;

/// <summary>
/// Six search directions; Down, listed first, is the zero default.
/// </summary>
public enum TargetWordSearchDirections
{
    Down,
    FirstWordOnLine,
    FirstWordOnNextLine,
    SecondWordOnLine,
    ThirdWordOnLine,
    Up
}
