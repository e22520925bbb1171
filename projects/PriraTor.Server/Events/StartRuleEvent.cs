/*
 * Routing event marking a rule's start, with rule name, action and target file name.
 */
namespace PriraTor.Server.Events;

public class StartRuleEvent : IRoutingEvent
{
    public required string TargetFileName { get; init; }
    public required string RuleAction { get; init; }
    public required string RuleName { get; init; }
}
