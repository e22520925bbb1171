/*
 * Wraps one string value that is set at construction and then read-only.
 */
namespace PriraTor.Connectors.ObjectiveWebTalk.Library
{
    class ObjectBehaviour
    {
        public ObjectBehaviour(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }
}
