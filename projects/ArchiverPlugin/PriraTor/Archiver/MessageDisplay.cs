/*
 * Declares callbacks for added messages and status text, plus message severities.
 */
namespace PriraTor.Archiver
{
    using System;

    public delegate void MessageAddedEventHandler(object sender);

    public enum MessageSeverity
    {
        /// <summary>
        /// -1 sets it apart from the powers-of-two severities.
        /// </summary>
        TodoItem = -1,
        ErrorSevere = 1,
        WarnSevere = 2,
        WarnNormal = 4,
        InfoNormal = 8,
        InfoDetail = 16
    }

    public delegate void StatusUpdateDelegate(String status_message);
}
