namespace PriraTor.Connectors.ObjectiveWebTalk.Library
{
    /// <summary>A zero-based, inclusive range of search result items.</summary>
    public class ItemRange
    {
        public ItemRange(int start, int end)
        {
            Start = start;
            End = end;
        }

        public int Start { get; }
        public int End { get; }

        public override string ToString() => $"{Start}-{End}";
    }
}
