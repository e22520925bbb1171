namespace ObjectivePlugin.Plugin.Other
{
    /// <summary>
    /// Results of the KFI calls: OK (a value was picked), NonCriticalFail (failed, the field is left as it was),
    /// CriticalFail (not connected: the host connects and browses again).
    /// </summary>
    internal enum StandardResult
    {
        NonCriticalFail = -1,
        OK = 1,
        CriticalFail = 2
    }
}
