/*
 * A mutable value type for the line being scanned: its index, the array index of its first letter
 * and the index of its end-of-line letter. Length is the end index minus the start index, so the
 * end letter itself is not counted.
 */
namespace A
{
  internal struct WatermarkLineSpan
  {
    private int mLineIndex;
    private int mLineStart;
    private int mLineEnd;

    internal int LineIndex
    {
      get { return mLineIndex; }
      set { mLineIndex = value; }
    }

    internal int LineStart
    {
      get { return mLineStart; }
      set { mLineStart = value; }
    }

    internal int LineEnd
    {
      get { return mLineEnd; }
      set { mLineEnd = value; }
    }

    internal int Length
    {
      get { return mLineEnd - mLineStart; }
    }
  }
}
