/*
 * Three conflict actions; AutomaticallyPostfixFilename, being first, is the default value.
 */
namespace PriraTor.Configuration.Models;

public enum NamingConflictActions
{
    AutomaticallyPostfixFilename,
    NoPromptReplaceExisting,
    PromptUser
}
