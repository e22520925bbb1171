/*
 * File combining action; Append, value 0, is the default choice.
 */
namespace PriraTor.Configuration.Models;

public enum CombineFileActions
{
    Append,
    AppendAndAddSeparator,
    InsertSeparatorsAndCombine
}
