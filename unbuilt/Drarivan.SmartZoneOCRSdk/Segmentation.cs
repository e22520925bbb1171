using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;

using ErrorHandling;

namespace Drarivan.SmartZoneOCRSdk
{
	/// <summary>
	/// The Segmentation class is a helper class that makes calls to the
	/// low-level C segmentation functions.
	/// </summary>
	public class Segmentation
	{
		///<summary>
		/// the default minimum text line height, used by SmartZoneOCR.
		///</summary>
		private const long cMinTextLineHeightDefault = 8;

		// these variables store the underlying data for the properties	
		private bool modified;
		private bool splitOverlappingChars;
		private bool splitMergedChars;
		private bool detectSpaces;
		private bool multipleTextLines;
		private int maximumBlobSize;
		private int minimumTextLineHeight;
		private int segPlus;
		private int fdCharHeight;

		///<summary>
		/// constructor that initializes default values
		///</summary>
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
		public Segmentation()
		{
			// The flag starts true so the first WriteParameters call pushes every value to the
			// engine even when force is false.
			modified = true;
			splitOverlappingChars = true;
			splitMergedChars = true;
			detectSpaces = true;
			multipleTextLines = true;
			maximumBlobSize = 0;
			// The default is also the floor enforced by the MinimumTextLineHeight setter, so a
			// fresh instance always holds the smallest accepted value.
			minimumTextLineHeight = (int)cMinTextLineHeightDefault;
			segPlus = 0;
			fdCharHeight = 0;
		}

		/// <summary>
		/// If set to true, SmartZoneOCR will attempt to split characters that
		/// touch.
		/// </summary>
        /// <remarks>
        /// Accepted values for this property are true and false.
        /// The default setting is true - SmartZoneOCR will attempt to split
        /// overlapping characters.
		/// <p>
		/// When this value is false, SmartZoneOCR will treat
		/// overlapping characters as if they were one character.
		/// </p>
		/// </remarks>
		public bool SplitOverlappingChars
		{
			[DebuggerStepThrough]
			[DebuggerNonUserCode]
			get
			{
				return splitOverlappingChars;
			}
			[DebuggerStepThrough]
			[DebuggerNonUserCode]
			set
			{
				// Every setter marks the instance modified only when the value actually changes,
				// so assigning the same value does not trigger a rewrite to the engine.
				if (splitOverlappingChars != value)
				{
					splitOverlappingChars = value;
					modified = true;
				}
			}
		}

		/// <summary>
		/// If set to true, SmartZoneOCR will attempt to split characters that
		/// appear grouped.
		/// </summary>
        /// <remarks>
        /// Accepted values for this property are true and false.
        /// The default setting is true - SmartZoneOCR will attempt to split merged
        /// overlapping characters.
		/// <p>
        /// When this value is false, SmartZoneOCR will treat merged
		/// characters as if they were one character.
		/// </p>
		/// </remarks>
		public bool SplitMergedChars
		{
			[DebuggerStepThrough]
			[DebuggerNonUserCode]
			get
			{
				return splitMergedChars;
			}
			[DebuggerNonUserCode]
			[DebuggerStepThrough]
			set
			{
				if (splitMergedChars != value)
				{
					splitMergedChars = value;
					modified = true;
				}
			}
		}

		/// <summary>
		/// Determines whether SmartZoneOCR will attempt to determine spacing
		/// between words in text lines.
		/// </summary>
        /// <remarks>
		/// The default setting is true.
		/// <p>
		/// If this property is enabled, every time SmartZoneOCR detects a
		/// wider than normal space between certain characters, it considers
		/// the characters enclosed within these spaces a word. A space is added
		/// between such words in the returned text string.
		/// </p>
		/// </remarks>
		public bool DetectSpaces
		{
			[DebuggerNonUserCode]
			[DebuggerStepThrough]
			get
			{
				return detectSpaces;
			}
			[DebuggerNonUserCode]
			[DebuggerStepThrough]
			set
			{
				if (detectSpaces != value)
				{
					detectSpaces = value;
					modified = true;
				}
			}
		}

		/// <summary>
		/// Determines whether SmartZoneOCR will attempt to detect multiple
		/// lines of text in the image.
		/// </summary>
        /// <remarks>
		/// If this property is set to false, SmartZoneOCR will not
		/// recognized text on more than one line of text.  In other words,
		/// single lines of text in a SmartZone that flow from left to right,
		/// and then wrap around to the next line will not be recognized. This
		/// property is useful as a speed enhancement, if multiple lines of text are
		/// not expected or present.
		/// </remarks>
		public bool MultipleTextLines
		{
			[DebuggerNonUserCode]
			[DebuggerStepThrough]
			get
			{
				return multipleTextLines;
			}
			[DebuggerNonUserCode]
			[DebuggerStepThrough]
			set
			{
				if (multipleTextLines != value)
				{
					multipleTextLines = value;
					modified = true;
				}
			}
		}

		/// <summary>
		/// The maximum blob size which will be processed by the segmentation
		/// routines.
		/// </summary>
		/// <remarks>
		///	<p>
		/// Blobs with a height greater than the maximumBlobSize will be discarded.
		///  This property can help prevent recognition of non-text lines in an image, simply
		///  because the characters containing horizontal lines are removed. (Many tables or forms
		/// will have lines through or above the text, tending to cause recognition of those lines
		/// in addition to the DataZone text.)
		/// </p>
		/// <p>
		/// With documents processed at typical resolutions (for
		/// example 200 or 300 DPI), this number can be thought of as the length
		/// in dots of pixels of the longest characters expected in the document.
		/// This value depends somewhat upon the resolution of the document, but
		/// also depends on the style (font) of characters expected.  Users
		/// should experiment on sample input to find the optimal setting.
		/// </p>
		/// <p>
		/// This parameter can sometimes be set improperly, causing the removal
		/// of non-noise characters.  With images of degraded quality, overlapping
		/// characters tend to be merged together when THMAX is set to a low
		/// number, resulting in decreased recognition accuracy.
        /// </p>
		/// </remarks>
		public int MaximumBlobSize
		{
			[DebuggerNonUserCode]
			[DebuggerStepThrough]
			get
			{
				return maximumBlobSize;
			}
			[DebuggerNonUserCode]
			[DebuggerStepThrough]
			set
			{
				// Zero is accepted and is the constructor default; only negative sizes are
				// rejected, before any state changes.
				if (value < 0) throw new ArgumentOutOfRangeException("MaximumBlobSize", "MaximumBlobSize must be a non-negative number");
				if (maximumBlobSize != value)
				{
					maximumBlobSize = value;
					modified = true;
				}
			}
		}

		/// <summary>
		/// The MinimumTextLineHeight property determines the line height below which characters will be deemed to be noise.
		/// </summary>
        /// <remarks>
		///	<p>
		/// The value is specified in pixels, and refers to the height of a textline.
		/// Characters not part of a textline having the specified height, will not 
		/// be separated from the image and will not be recognized.  By default, no
		/// difference is made between a body of characters that form a text line and a group of characters
		/// that don't.  Text lines may be within a line drawing (inside tables) or outside of artwork in a
		/// graphic next to a price.
		/// </p>
		/// <p>
		/// SmartZoneOCR must know the minimum textline size in order to
		/// eliminate non-textual data from consideration.  This is especially
		/// important with multi-column documents and forms.  When the minimum
		/// textline setting is too small, SmartZoneOCR must limit the
		/// distance over which characters are connected, or it may
		/// misinterpret noise connected to legitimate text as being itself text
		/// data.  Since the resolution of the image determines the number of
		/// pixels used to describe the textline, the default size is scaled
		/// based on the resolution of the input.
		/// </p>
		/// </remarks>
		public int MinimumTextLineHeight
		{
			[DebuggerNonUserCode]
			[DebuggerStepThrough]
			get
			{
				return minimumTextLineHeight;
			}
			[DebuggerStepThrough]
			[DebuggerNonUserCode]
			set
			{
				// The check compares against the long constant, so values of 7 or less throw and
				// the stored height never drops below 8.
				if (value < cMinTextLineHeightDefault) throw new ArgumentOutOfRangeException("MinimumTextLineHeight", "MinimumTextLineHeight must be greater-than or equal-to " + cMinTextLineHeightDefault.ToString());
				if (minimumTextLineHeight != value)
				{
					minimumTextLineHeight = value;
					modified = true;
				}
			}
		}

		/// <summary>
		/// Character baseline parameter passed to the segmentation engine.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal int SecondaryOption
		{
			[DebuggerNonUserCode]
			[DebuggerStepThrough]
			get
			{
				return segPlus;
			}
			[DebuggerNonUserCode]
			[DebuggerStepThrough]
			set
			{
				// No range check is made here; any int, including negatives, is stored and later
				// passed to the engine as the character baseline.
				if (segPlus != value)
				{
					segPlus = value;
					modified = true;
				}
			}
		}

		/// <summary>
		/// Character ascender height parameter passed to the segmentation engine.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal int TertiaryOption
		{
			[DebuggerStepThrough]
			[DebuggerNonUserCode]
			get
			{
				return fdCharHeight;
			}
			[DebuggerStepThrough]
			[DebuggerNonUserCode]
			set
			{
				// As with SecondaryOption, any int is accepted and is sent unchanged as the
				// character ascender height.
				if (fdCharHeight != value)
				{
					fdCharHeight = value;
					modified = true;
				}
			}
		}

		/// <summary>
		/// Writes the segmentation parameters to the SmartZone.
		/// </summary>
		/// <param name="smartZoneId">id of the SmartZone</param>
		/// <param name="force">bool that says whether or not to write even though "modified" says we should not, this parameter is
		/// for speeding operation.</param>
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public void WriteParameters(IntPtr smartZoneId, bool force)
		{
			int error = 0;

			// When neither force nor modified is set, nothing is sent to the engine, so values
			// already on the SmartZone are left as they are.
			if (force || modified)
			{
                // Each native call is checked on its own; if HandleError throws, the remaining
                // parameters are not written and modified stays true, so the next call resends all
                // of them.
                error = WorkerNative.WorkerSetSegmentationDetectSpaces(smartZoneId, detectSpaces);
				if (error != 0) ErrorMapper.HandleError(error);

                error = WorkerNative.WorkerSetSegmentationSplitOverlappingChars(smartZoneId, splitOverlappingChars);
				if (error != 0) ErrorMapper.HandleError(error);

                error = WorkerNative.WorkerSetSegmentationSplitMergedChars(smartZoneId, splitMergedChars);
				if (error != 0) ErrorMapper.HandleError(error);

                error = WorkerNative.WorkerSetSegmentationMultipleTextLines(smartZoneId, multipleTextLines);
				if (error != 0) ErrorMapper.HandleError(error);

                error = WorkerNative.WorkerSetSegmentationMaximumBlobSize(smartZoneId, maximumBlobSize);
				if (error != 0) ErrorMapper.HandleError(error);

                error = WorkerNative.WorkerSetSegmentationMinimumTextLineHeight(smartZoneId, minimumTextLineHeight);
				if (error != 0) ErrorMapper.HandleError(error);

                error = WorkerNative.WorkerSetSegmentationCharacterBaseline(smartZoneId, segPlus);
				if (error != 0) ErrorMapper.HandleError(error);

                error = WorkerNative.WorkerSetSegmentationCharacterAscenderHeight(smartZoneId, fdCharHeight);
				if (error != 0) ErrorMapper.HandleError(error);

				// Cleared only after all eight writes return without error.
				modified = false;
			}
		}

		/// <summary>
		/// Reads the segmentation parameters from the SmartZone.
		/// </summary>
		/// <param name="smartZoneId">id of the SmartZone</param>
		[DebuggerNonUserCode]
		[DebuggerStepThrough]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public void ReadParameters(IntPtr smartZoneId)
		{
			int error = 0;

            // The native getters write straight into the backing fields, bypassing the setters, so
            // the range checks on MaximumBlobSize and MinimumTextLineHeight do not apply to values
            // read back.
            error = WorkerNative.WorkerGetSegmentationDetectSpaces(smartZoneId, out this.detectSpaces);
			if (error != 0) ErrorMapper.HandleError(error);

            error = WorkerNative.WorkerGetSegmentationSplitOverlappingChars(smartZoneId, out this.splitOverlappingChars);
			if (error != 0) ErrorMapper.HandleError(error);

            error = WorkerNative.WorkerGetSegmentationSplitMergedChars(smartZoneId, out this.splitMergedChars);
			if (error != 0) ErrorMapper.HandleError(error);

            error = WorkerNative.WorkerGetSegmentationMultipleTextLines(smartZoneId, out this.multipleTextLines);
			if (error != 0) ErrorMapper.HandleError(error);

            error = WorkerNative.WorkerGetSegmentationMaximumBlobSize(smartZoneId, out this.maximumBlobSize);
			if (error != 0) ErrorMapper.HandleError(error);

            error = WorkerNative.WorkerGetSegmentationMinimumTextLineHeight(smartZoneId, out this.minimumTextLineHeight);
			if (error != 0) ErrorMapper.HandleError(error);

            error = WorkerNative.WorkerGetSegmentationCharacterBaseline(smartZoneId, out this.segPlus);
			if (error != 0) ErrorMapper.HandleError(error);

            error = WorkerNative.WorkerGetSegmentationCharacterAscenderHeight(smartZoneId, out this.fdCharHeight);
			if (error != 0) ErrorMapper.HandleError(error);

			// After a read the fields mirror the SmartZone, so a following non-forced
			// WriteParameters does nothing until a property changes.
			modified = false;
		}
	}
}
