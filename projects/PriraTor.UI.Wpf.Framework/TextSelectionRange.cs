/*
 * Immutable start-and-length pair for a text selection that rejects negative values; Empty is the
 * default instance with both values at zero, and equality compares both fields.
 */
using System;

namespace PriraTor.UI.Wpf.Framework
{
    public readonly struct TextSelectionRange
    {
        public static readonly TextSelectionRange Empty;

        public int Length { get; }
        public int Start { get; }

        public TextSelectionRange(int start, int length)
        {
            if (start < 0)
                throw new ArgumentOutOfRangeException(nameof(start));

            if (length < 0)
                throw new ArgumentOutOfRangeException(nameof(length));

            Start = start;
            Length = length;
        }

        public override bool Equals(object obj) => obj is TextSelectionRange range && Length == range.Length && Start == range.Start;
        /// <summary>
        /// The hash combines the same two fields that Equals compares, so equal ranges hash alike.
        /// </summary>
        public override int GetHashCode() => ((unchecked(-1947096068 * -1521134295) + Length.GetHashCode()) * -1521134295) + Start.GetHashCode();
    }
}
