/*
 * Overwrites recognized letters on an ImGearRecPage with watermark strings, but only when
 * constructed with isNativeWatermark set to true. ApplyTextWatermark reads the page's letters and
 * walks them line by line, using ENDOFLINE makeup flags tracked in a WatermarkLineSpan. It writes
 * a padded watermark into the first eligible line long enough to hold it, then skips a random
 * number of lines before trying again. Finally it writes the whole array back with SetLetters. The
 * text, gap and justification properties must be set before Apply to have any effect.
 */
using ImageGear.Recognition;
namespace A
{
  internal class TextWatermarker
  {
    private ImGearRecPage mPage;
    /// <summary>
    /// When false, Apply leaves the page untouched and reports success.
    /// </summary>
    private bool mIsNativeWatermark = true;
    /// <summary>
    /// Random.Next excludes its upper bound, so these defaults give gaps of 5 to 9 lines.
    /// </summary>
    private int mMinLineGap = 5;
    private int mMaxLineGap = 10;
    /// <summary>
    /// Indexed modulo their length, so an empty array throws inside ApplyTextWatermark, which
    /// reports that as false.
    /// </summary>
    private string[] mPrimaryWatermarks, mSecondaryWatermarks;
    private TextWatermarkJustification mJustification = TextWatermarkJustification.Center;
    internal TextWatermarker(ImGearRecPage page, bool isNativeWatermark)
    {
      this.mPage = page;
      this.mIsNativeWatermark = isNativeWatermark;
      mPrimaryWatermarks = new[] { LIE.B(7644), LIE.B(7687) };
      mSecondaryWatermarks = new[] { LIE.B(7724), LIE.B(7749) };
    }
    internal string[] PrimaryWatermarks
    {
      get
      {
        return mPrimaryWatermarks;
      }
      set
      {
        mPrimaryWatermarks = value;
      }
    }
    internal string[] SecondaryWatermarks
    {
      get
      {
        return mSecondaryWatermarks;
      }
      set
      {
        mSecondaryWatermarks = value;
      }
    }
    internal int MinLineGap
    {
      get
      {
        return mMinLineGap;
      }
      set
      {
        mMinLineGap = value;
      }
    }
    internal int MaxLineGap
    {
      get
      {
        return mMaxLineGap;
      }
      set
      {
        mMaxLineGap = value;
      }
    }
    internal TextWatermarkJustification Justification
    {
      get
      {
        return mJustification;
      }
      set
      {
        mJustification = value;
      }
    }
    /// <summary>
    /// Returns true without reading the page when the watermarker is not native.
    /// </summary>
    internal bool Apply()
    {
      bool returnValue = true;
      if (mIsNativeWatermark)
      {
        returnValue = ApplyTextWatermark();
        return returnValue;
      }
      return returnValue;
    }
    /// <summary>
    /// Returns false when the page has no letters or any step throws, and true otherwise. After an
    /// exception, SetLetters is never called.
    /// </summary>
    private bool ApplyTextWatermark()
    {
      bool returnValue = true;
      WatermarkLineSpan countWtrMark;
      try
      {
        ImGearRecLetter[] theLetterArray = mPage.GetLetters();
        if (theLetterArray == null || theLetterArray.Length == 0)
          return false;
        countWtrMark = new WatermarkLineSpan();
        System.Random randomWtrMark = new System.Random();
        int watermarkCounter = 0;
        int linecount = 0;
        for (int letterCounter = 0; letterCounter < theLetterArray.Length; letterCounter++)
        {
          // An ENDOFLINE letter closes the line. Its index becomes LineEnd, so Length counts the
          // letters from LineStart up to but not including that letter.
          if ((theLetterArray[letterCounter].Makeup & ImGearRecMakeupInfo.ENDOFLINE) == ImGearRecMakeupInfo.ENDOFLINE)
          {
            countWtrMark.LineEnd = letterCounter;
            bool isTextFitInLine = false;
            string wtrMark = "";
            TextWatermarkJustification wtrMarkJustification = Justification;
            // linecount is the first line index allowed to carry the next watermark. It starts at
            // 0, so the first line is a candidate.
            if (countWtrMark.LineIndex >= linecount)
            {
              isTextFitInLine = true;
              if (TextWatermarkJustification.Auto == wtrMarkJustification)
              {
                // Auto is resolved by taking watermarkCounter modulo one less than the number of
                // TextWatermarkJustification values and casting the remainder back, so successive
                // watermarks cycle through that many values.
                wtrMarkJustification = (TextWatermarkJustification)(watermarkCounter % (System.Enum.GetValues(typeof(TextWatermarkJustification)).Length - 1));
              }
              string wtrMark1 = JustifyWatermark(PrimaryWatermarks[watermarkCounter % PrimaryWatermarks.Length], wtrMarkJustification);
              string wtrMark2 = JustifyWatermark(SecondaryWatermarks[watermarkCounter % SecondaryWatermarks.Length], wtrMarkJustification);
              // The primary text is tried first, then the secondary. Example: on a 20-letter line,
              // a 25-character primary fails and a 12-character secondary fits. If neither fits,
              // linecount is left unchanged, so the next line is tried.
              if (countWtrMark.Length >= wtrMark1.Length)
              {
                wtrMark = wtrMark1;
              }
              else if (countWtrMark.Length >= wtrMark2.Length)
              {
                wtrMark = wtrMark2;
              }
              else
              {
                isTextFitInLine = false;
              }
            }
            if (isTextFitInLine)
            {
              if (!string.IsNullOrEmpty(wtrMark))
              {
                // The offset is relative to the line, so the letters overwritten are
                // LineStart+offset onward.
                int wrmrkStrtPos = GetWatermarkStartPosition(wtrMark, countWtrMark.Length, wtrMarkJustification);
                ushort heightValue = 0;
                int letterArrayPos = 0;
                for (int wtrCntr = 0; wtrCntr < wtrMark.Length; wtrCntr++)
                {
                  letterArrayPos = countWtrMark.LineStart + wrmrkStrtPos + wtrCntr;
                  // The capital height of the first overwritten letter is copied to every replaced
                  // letter so the watermark has uniform height.
                  if (heightValue == 0)
                  {
                    heightValue = theLetterArray[letterArrayPos].CapitalLetterHeight;
                  }
                  theLetterArray[letterArrayPos].Code = wtrMark[wtrCntr];
                  theLetterArray[letterArrayPos].CapitalLetterHeight = heightValue;
                }
                linecount = randomWtrMark.Next(MinLineGap, MaxLineGap) + countWtrMark.LineIndex;
                watermarkCounter += 1;
              }
            }
            // Moves to the next line. LineStart skips past the ENDOFLINE letter just processed.
            countWtrMark.LineIndex += 1;
            countWtrMark.LineStart = letterCounter + 1;
            countWtrMark.LineEnd = 0;
          }
        }
        mPage.SetLetters(theLetterArray);
      }
      catch (System.Exception)
      {
        returnValue = false;
      }
      return returnValue;
    }
    /// <summary>
    /// Left adds one trailing space, Right one leading space and Center one of each. Any other
    /// value leaves the text unchanged, and null or empty gives "". Example: "ABC" centered becomes
    /// " ABC " (5 characters).
    /// </summary>
    private string JustifyWatermark(string str, TextWatermarkJustification textJustification)
    {
      if (string.IsNullOrEmpty(str))
      {
        return "";
      }
      string watermarkString = str;
      switch (textJustification)
      {
        default:
          break;
        case TextWatermarkJustification.Left:
          {
            watermarkString = watermarkString.PadRight(watermarkString.Length + 1);
          }
          break;
        case TextWatermarkJustification.Center:
          {
            watermarkString = watermarkString.PadLeft(watermarkString.Length + 1);
            watermarkString = watermarkString.PadRight(watermarkString.Length + 1);
          }
          break;
        case TextWatermarkJustification.Right:
          {
            watermarkString = watermarkString.PadLeft(watermarkString.Length + 1);
          }
          break;
      }
      return watermarkString;
    }
    /// <summary>
    /// Example with a 20-letter line and a 5-character mark: Center gives 10 - 2 = 8, Right gives
    /// 15, and Left or any other value gives 0.
    /// </summary>
    private int GetWatermarkStartPosition(string wtrMark, int widthOfPage, TextWatermarkJustification textJustification)
    {
      int arrayPosition = 0;
      switch (textJustification)
      {
        default:
          break;
        case TextWatermarkJustification.Left:
          {
            arrayPosition = 0;
          }
          break;
        case TextWatermarkJustification.Center:
          {
            arrayPosition = (widthOfPage / 2) - (wtrMark.Length / 2);
          }
          break;
        case TextWatermarkJustification.Right:
          {
            arrayPosition = widthOfPage - wtrMark.Length;
          }
          break;
      }
      return arrayPosition;
    }
  }
}
