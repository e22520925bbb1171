namespace ImageGear.Formats.PDF
{
	/// <summary>
	/// The list of the reasons which incriminate the document as incompliant with
	/// respect to profile.
	/// </summary>
  public enum ImGearPDFPreflightReportCodes
  {
		/// <summary>
		/// Codes are implicit, running in declaration order from SUCCESS = 0. Inserting or
		/// reordering a member shifts every later value, so new members belong at the end. The
		/// WARNING_ and LIMITS_ members are grouped together with the incompliance reasons.
		/// </summary>
		SUCCESS,
		INCOMPLIANT_DOCUMENT,
    INCOMPLIANT_PAGE,
    INCOMPLIANT_FILE_STRUCTURE,
    INCOMPLIANT_FILE_HEADER,
    INCOMPLIANT_FILE_TRAILER,
    INCOMPLIANT_FILTERS,
    INCOMPLIANT_EMBEDDED_FILES,
    INCOMPLIANT_OPTIONAL_CONTENT,
    INCOMPLIANT_GRAPHICS,
    INCOMPLIANT_COLOR_SPACES,
    INCOMPLIANT_ICC_COLOR_SPACES,
    INCOMPLIANT_DEVICE_COLOR_SPACES,
    INCOMPLIANT_SPECIAL_COLOR_SPACES,
    INCOMPLIANT_IMAGES,
    INCOMPLIANT_FORMS,
    INCOMPLIANT_POSTSCRIPT,
    INCOMPLIANT_EXTGSTATE,
    INCOMPLIANT_FONTS,
    INCOMPLIANT_COMPOSITE_FONTS,
    INCOMPLIANT_CID_FONTS,
    INCOMPLIANT_NOT_EMBEDDED_FONTS,
    INCOMPLIANT_FONTS_SUBSETS,
    INCOMPLIANT_CHAR_ENCODINGS,
    INCOMPLIANT_UCHAR_MAPS,
    INCOMPLIANT_TRANSPARENCY,
    INCOMPLIANT_ANNOTATIONS,
    INCOMPLIANT_MULT_ANNOTATIONS,
    INCOMPLIANT_ANNOTATIONS_DICT,
    INCOMPLIANT_ACTIONS,
    INCOMPLIANT_TRIGGER_EVENTS,
    INCOMPLIANT_METADATA,
    INCOMPLIANT_DOCINFO,
    INCOMPLIANT_IDENTIFICATION_SCHEMA,
    INCOMPLIANT_LOGICAL_STRUCTURE,
    INCOMPLIANT_TAGGED_PDF,
    INCOMPLIANT_ARTIFACTS,
    INCOMPLIANT_INTERACTIVE_FORMS,
    INCOMPLIANT_COLOR_DATA,
    INCOMPLIANT_CHAR_PRINTING_CONDITION,
    INCOMPLIANT_FILE_SPEC,
    INCOMPLIANT_TRAPPING,
    INCOMPLIANT_FILE_IDENTIFICATION,
    INCOMPLIANT_BOUNDING_BOXES,
    INCOMPLIANT_ENCRYPTION,
    INCOMPLIANT_VIEW_PREFERENCES,
    INCOMPLIANT_STREAM_WITH_EXTERNAL_FILE,
    INCOMPLIANT_STREAM_WITH_EXTERNAL_FFILTER,
    INCOMPLIANT_STREAM_WITH_EXTERNAL_FDECODEPARMS,
    INCOMPLIANT_OUTPUT_INTENT,
    WARNING_FONT_EXISTS,
    WARNING_ACTION_EXISTS,
    INCOMPLIANT_INDIRECT_OBJECTS,
    INCOMPLIANT_ANNOTATIONS_TYPE,
    LIMITS_BIG_ARRAY,
    LIMITS_BIG_INTEGER_DICT,
    LIMITS_BIG_INTEGER_CONT_STREAM,
    LIMITS_BIG_NAME,
    INCOMPLIANT_CONTENT_STREAM,
    INCOMPLIANT_CONTENT_STREAM_FILTER_IN_INLINE_IMAGE,
    INCOMPLIANT_CONTENT_STREAM_UNDEFINED_OPERATOR,
    INCOMPLIANT_CONTENT_STREAM_UNDEFINED_RENDERING_INTENT,
    INCOMPLIANT_CMAPS,
    INCOMPLIANT_FONTS_METRICS,
    LIMITS_BIG_DICTIONARY,
  }

	/// <summary>
	/// Status result code of non conformance problem fixing
	/// </summary>
  public enum ImGearPDFPreflightStatusCode
  {
		/// <summary>
		/// Non conformance problem has been fixed
		/// </summary>
		Fixed,
		/// <summary>
		/// Non conformance problem is acceptable and has not been fixed
		/// </summary>
		Warning,
		/// <summary>
		/// Non conformance problem could be fixed
		/// </summary>
		Fixable,
		/// <summary>
		/// Non conformance problem is critical and has not been fixed
		/// </summary>
		Failed,
		/// <summary>
		/// Non conformance problem could not be fixed
		/// </summary>
		Unfixable,
	}
}
