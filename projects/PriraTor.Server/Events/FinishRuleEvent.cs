/*
 * Routing event marking the end of a rule, carrying its action text.
 */
namespace PriraTor.Server.Events;

public class FinishRuleEvent : IRoutingEvent
{
    public required string RuleAction { get; init; }
}
