/*
 * Maps fixed display labels to AuthenticationTypes values and lists those labels.
 */
using System;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Authentication;

public static class AuthenticationTypeNames
{
    public const string Basic = "Basic";
    public const string OpenIdConnect = "OpenID Connect";
    public const string Windows = "Windows";
    public const string WindowsPassThrough = "Windows (Single Sign-On)";

    /// <summary>
    /// Matching is exact and case-sensitive, so "basic" throws ArgumentException quoting the input.
    /// </summary>
    public static AuthenticationTypes Parse(string input)
    {
        return input switch
        {
            Basic                   => AuthenticationTypes.Basic,
            OpenIdConnect           => AuthenticationTypes.OpenIdConnect,
            Windows                 => AuthenticationTypes.Windows,
            WindowsPassThrough      => AuthenticationTypes.WindowsPassThrough,
            _                       => throw new ArgumentException("Unexpected authentication type: '" + input + "'")
        };
    }
    
    /// <summary>
    /// Returns a new array on every read, in declaration order, so a caller changing it affects no
    /// later read.
    /// </summary>
    public static string[] All => new[] { Basic, OpenIdConnect, Windows, WindowsPassThrough };
    
}
