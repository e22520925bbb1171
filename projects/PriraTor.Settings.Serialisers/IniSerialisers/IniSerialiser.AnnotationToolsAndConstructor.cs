/*
 * Loads the annotation tool settings from an ini file into an AnnotationToolsConfiguration, and
 * brings settings written by older builds up to the current layout. Deserialise reads every key
 * from the Annotations section, using _defaultAnnotationTools for each fallback. Only when the
 * parent PrimaryMetaSettings reports NeedsUpgrade does it pass the same object to UpgradeSettings.
 * That method runs steps gated by the file's build version in ascending order: it moves keys out
 * of the general Settings section, quarters font sizes, and turns stored NotateXpress style
 * numbers into the enum types. The constructor stores the config file and logger these reads
 * share, and builds two helper serialisers over the same config.
 */
using PriraTor.Configuration;
using PriraTor.Configuration.Exceptions;
using PriraTor.Configuration.Models;
using PriraTor.Primitives;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

/// <summary>
/// Facility to read/write strongly typed application settings from ini files.
/// </summary>
/// <remarks>
/// This class is where knowledge of the structure and keyword sections of ini files
/// and the types of setting values they represent is hardcoded.
/// </remarks>
public partial class IniSerialiser
{
    #region serialisers


    /// <summary>
    /// Fills the passed object in place instead of returning a new one, so every property read here
    /// is overwritten on the caller's instance. The returned DeserialiseResult only carries what
    /// the upgrade step reports. The first pass must finish before any upgrade because
    /// UpgradeSettings starts from these values, replaces some of them and re-reads some keys
    /// itself.
    /// </summary>
    internal DeserialiseResult Deserialise(AnnotationToolsConfiguration annotation_tools, PrimaryMetaSettings parent_meta)
    {
        // Starts empty, and in this method only the upgrade call adds to it, so a file that needs
        // no upgrade yields an empty result.
        DeserialiseResult result = new();

        // Every key in the first pass comes from this section, and the same name is passed to
        // UpgradeSettings so its build 3300 re-reads target this section rather than the old
        // Settings one.
        String section_name = ANNOTATIONS_SECTION;

        // The *_PenFillStyle, _PenStyle, and _BackStyle values are retrieved from config BEFORE the upgrades are applied since we can't make assumptions about
        // what version of the configuration file is being read.  Later on they are converted (if neccessary) from the NotateXpress constants
        // that were previously used to identify their values.

        annotation_tools.EllipseToolBackStyle   = (AnnotationBackStyles)_config.GetSetting(section_name, "EllipseTool_BackStyle", (Int32)_defaultAnnotationTools.EllipseToolBackStyle);

        // Colours, sizes and flags pass their default from _defaultAnnotationTools straight
        // through, so a key the file lacks leaves the property at the configured default.
        annotation_tools.EllipseToolFillColour  = _config.GetSetting(section_name, "EllipseTool_FillColour",  _defaultAnnotationTools.EllipseToolFillColour);
        annotation_tools.EllipseToolPenColour   = _config.GetSetting(section_name, "EllipseTool_PenColour",   _defaultAnnotationTools.EllipseToolPenColour);
        annotation_tools.EllipseToolPenSize     = _config.GetSetting(section_name, "EllipseTool_PenSize",     _defaultAnnotationTools.EllipseToolPenSize);

        annotation_tools.FreehandPenColour      = _config.GetSetting(section_name, "Freehand_PenColour",      _defaultAnnotationTools.FreehandPenColour);
        // Style enums are stored as plain integers: the default is cast to Int32 for the lookup
        // and the number read back is cast to the enum. For a file from before build 3300 that
        // number is a NotateXpress constant, so the enum value here is only provisional until
        // UpgradeSettings converts it.
        annotation_tools.FreehandPenFillStyle   = (AnnotationFillStyles)_config.GetSetting(section_name, "Freehand_PenFillStyle",   (Int32)_defaultAnnotationTools.FreehandPenFillStyle);
        annotation_tools.FreehandPenSize        = _config.GetSetting(section_name, "Freehand_PenSize",        _defaultAnnotationTools.FreehandPenSize);

        annotation_tools.HighlightPenColour     = _config.GetSetting(section_name, "Highlight_PenColour",     _defaultAnnotationTools.HighlightPenColour);
        annotation_tools.HighlightPenFillStyle  = (AnnotationFillStyles)_config.GetSetting(section_name, "Highlight_PenFillStyle",  (Int32)_defaultAnnotationTools.HighlightPenFillStyle);
        annotation_tools.HighlightPenSize       = _config.GetSetting(section_name, "Highlight_PenSize",       _defaultAnnotationTools.HighlightPenSize);

        annotation_tools.KeepStampToolSelected  = _config.GetSetting(section_name, "KeepStampToolSelected",   _defaultAnnotationTools.KeepStampToolSelected);

        annotation_tools.LineToolPenColour      = _config.GetSetting(section_name, "LineTool_PenColour",      _defaultAnnotationTools.LineToolPenColour);
        annotation_tools.LineToolPenFillStyle   = (AnnotationFillStyles)_config.GetSetting(section_name, "LineTool_PenFillStyle",   (Int32)_defaultAnnotationTools.LineToolPenFillStyle);
        annotation_tools.LineToolPenSize        = _config.GetSetting(section_name, "LineTool_PenSize",        _defaultAnnotationTools.LineToolPenSize);
        // The line style follows the same integer round trip as the fill styles, and the build
        // 3300 step converts it with LineStyleFromNotateXpressConstant.
        annotation_tools.LineToolPenStyle       = (AnnotationLineStyles)_config.GetSetting(section_name, "LineTool_PenStyle",       (Int32)_defaultAnnotationTools.LineToolPenStyle);

        annotation_tools.RectangleToolBackStyle = (AnnotationBackStyles)_config.GetSetting(section_name, "RectangleTool_BackStyle", (Int32)_defaultAnnotationTools.RectangleToolBackStyle);

        annotation_tools.RectangleToolFillColour = _config.GetSetting(section_name, "RectangleTool_FillColour", _defaultAnnotationTools.RectangleToolFillColour);
        annotation_tools.RectangleToolPenColour = _config.GetSetting(section_name, "RectangleTool_PenColour",  _defaultAnnotationTools.RectangleToolPenColour);
        annotation_tools.RectangleToolPenSize   = _config.GetSetting(section_name, "RectangleTool_PenSize",    _defaultAnnotationTools.RectangleToolPenSize);
        annotation_tools.RectangleToolRecent    = _config.GetSetting(section_name, "RectangleTool_Recent",     _defaultAnnotationTools.RectangleToolRecent);

        annotation_tools.StampToolBackColour    = _config.GetSetting(section_name, "StampTool_BackColour",    _defaultAnnotationTools.StampToolBackColour);
        annotation_tools.StampToolBackStyle     = (AnnotationBackStyles)_config.GetSetting(section_name, "StampTool_BackStyle",     (Int32)_defaultAnnotationTools.StampToolBackStyle);
        // A new font object is built from six separate keys, each falling back to the matching
        // property of the default stamp font, so the result never shares an instance with
        // _defaultAnnotationTools.StampToolFont.
        annotation_tools.StampToolFont          = new AnnotationFontConfiguration
                                                    {
                                                        Bold = _config.GetSetting(section_name, "StampTool_FontBold", _defaultAnnotationTools.StampToolFont.Bold),
                                                        Italic = _config.GetSetting(section_name, "StampTool_FontItalic", _defaultAnnotationTools.StampToolFont.Italic),
                                                        Name = _config.GetSetting(section_name, "StampTool_FontName", _defaultAnnotationTools.StampToolFont.Name),
                                                        Size = _config.GetSetting(section_name, "StampTool_FontSize", _defaultAnnotationTools.StampToolFont.Size),
                                                        Strikethrough = _config.GetSetting(section_name, "StampTool_FontStrikethrough", _defaultAnnotationTools.StampToolFont.Strikethrough),
                                                        Underline = _config.GetSetting(section_name, "StampTool_FontUnderline", _defaultAnnotationTools.StampToolFont.Underline)
                                                    };
        annotation_tools.StampToolPenColour     = _config.GetSetting(section_name, "StampTool_PenColour",     _defaultAnnotationTools.StampToolPenColour);
        annotation_tools.StampToolPenSize       = _config.GetSetting(section_name, "StampTool_PenSize",       _defaultAnnotationTools.StampToolPenSize);
        // The recent stamp text list is replaced, not appended to, and the loop below always gives
        // it exactly STAMP_COUNT entries.
        annotation_tools.StampToolRecentText    = new List<string>(STAMP_COUNT);
        for (Int32 i = 0; i < STAMP_COUNT; i++)
        {
            // Keys in this section are numbered from zero (StampTool_Text0, StampTool_Text1, ...),
            // and the text is read as multi-line. A null from the lookup is turned into an empty
            // string, so the list holds no null entries and a missing slot is just blank.
            annotation_tools.StampToolRecentText.Add(_config.GetMultiLineSetting(section_name, $"StampTool_Text{i}", String.Empty) ?? String.Empty);
        }
        annotation_tools.StampToolTextColour    = _config.GetSetting(section_name, "StampTool_TextColour",    _defaultAnnotationTools.StampToolTextColour);

        annotation_tools.StickyBackColour       = _config.GetSetting(section_name, "Sticky_BackColour",       _defaultAnnotationTools.StickyBackColour);
        // Built the same way as the stamp tool font, from the six Sticky_Font* keys with the
        // default sticky font as fallback.
        annotation_tools.StickyFont             = new AnnotationFontConfiguration
                                                    {
                                                        Bold = _config.GetSetting(section_name, "Sticky_FontBold", _defaultAnnotationTools.StickyFont.Bold),
                                                        Italic = _config.GetSetting(section_name, "Sticky_FontItalic", _defaultAnnotationTools.StickyFont.Italic),
                                                        Name = _config.GetSetting(section_name, "Sticky_FontName", _defaultAnnotationTools.StickyFont.Name),
                                                        Size = _config.GetSetting(section_name, "Sticky_FontSize", _defaultAnnotationTools.StickyFont.Size),
                                                        Strikethrough = _config.GetSetting(section_name, "Sticky_FontStrikethrough", _defaultAnnotationTools.StickyFont.Strikethrough),
                                                        Underline = _config.GetSetting(section_name, "Sticky_FontUnderline", _defaultAnnotationTools.StickyFont.Underline)
                                                    };
        annotation_tools.StickyPenColour        = _config.GetSetting(section_name, "Sticky_PenColour",        _defaultAnnotationTools.StickyPenColour);
        annotation_tools.StickyPenSize          = _config.GetSetting(section_name, "Sticky_PenSize",          _defaultAnnotationTools.StickyPenSize);
        annotation_tools.StickyTextColour       = _config.GetSetting(section_name, "Sticky_TextColour",       _defaultAnnotationTools.StickyTextColour);

        annotation_tools.TextToolBackColour     = _config.GetSetting(section_name, "TextTool_BackColour",     _defaultAnnotationTools.TextToolBackColour);
        annotation_tools.TextToolBackStyle      = (AnnotationBackStyles)_config.GetSetting(section_name, "TextTool_BackStyle",      (Int32)_defaultAnnotationTools.TextToolBackStyle);
        // The text tool font follows the same six-key pattern, falling back to the default text
        // tool font.
        annotation_tools.TextToolFont           = new AnnotationFontConfiguration
                                                    {
                                                        Bold = _config.GetSetting(section_name, "TextTool_FontBold", _defaultAnnotationTools.TextToolFont.Bold),
                                                        Italic = _config.GetSetting(section_name, "TextTool_FontItalic", _defaultAnnotationTools.TextToolFont.Italic),
                                                        Name = _config.GetSetting(section_name, "TextTool_FontName", _defaultAnnotationTools.TextToolFont.Name),
                                                        Size = _config.GetSetting(section_name, "TextTool_FontSize", _defaultAnnotationTools.TextToolFont.Size),
                                                        Strikethrough = _config.GetSetting(section_name, "TextTool_FontStrikethrough", _defaultAnnotationTools.TextToolFont.Strikethrough),
                                                        Underline = _config.GetSetting(section_name, "TextTool_FontUnderline", _defaultAnnotationTools.TextToolFont.Underline)
                                                    };
        annotation_tools.TextToolPenColour      = _config.GetSetting(section_name, "TextTool_PenColour",      _defaultAnnotationTools.TextToolPenColour);
        annotation_tools.TextToolPenSize        = _config.GetSetting(section_name, "TextTool_PenSize",        _defaultAnnotationTools.TextToolPenSize);
        annotation_tools.TextToolTextColour     = _config.GetSetting(section_name, "TextTool_TextColour",     _defaultAnnotationTools.TextToolTextColour);

        // Upgrades run only for files the parent meta settings marks as older. A current file
        // keeps exactly the values read above, including its enum numbers as stored.
        if (parent_meta.NeedsUpgrade)
        {
            // UpgradeSettings works on the same annotation_tools instance, so its changes land
            // directly on the caller's object, and whatever it reports is merged into this result.
            result.CombineWith(UpgradeSettings(annotation_tools, section_name, parent_meta));
        }

        // The result holds only what the upgrade merged in, or nothing if no upgrade ran.
        return result;
    }



    /// <summary>
    /// Applies the version steps in ascending order of build number, each guarded by its own
    /// comparison. A file from before build 3174 therefore passes through all three: move, font
    /// scaling, then constant conversion. Besides changing annotation_tools it also removes keys
    /// from the config's Settings section, and moved_from_settings carries state from the first
    /// step into the last.
    /// </summary>
    private DeserialiseResult UpgradeSettings(AnnotationToolsConfiguration annotation_tools, String section_name, PrimaryMetaSettings parent_meta)
    {
        DeserialiseResult result = new ();
        // Set only when the Settings section block runs. Since that block needs a build below
        // 3174, it is always also below 3300, so the conversion step always sees this flag when it
        // is true.
        Boolean moved_from_settings = false;
        // Logs both the file's build version and the current one before any step runs, which helps
        // trace which thresholds apply to a given file.
        _logger.LogDebug($"Checking if any Annotation Tools setting upgrades need to be applied. Upgrading from {FormatBuildVersion(parent_meta.BuildVersion)} to {PrimaryMetaSettings.CurrentBuildVersion}");

        // Annotation Upgrade Part 1.
        //  Move settings from Settings section to Annotations (this only applies to ini files!)
        #region Version 3174
        if (parent_meta.BuildVersion < 3174 && !_config.SettingExists(ANNOTATIONS_SECTION, "EllipseTool_BackStyle"))
        {
            #pragma warning disable S1481 // Unused local variables should be removed
            #pragma warning disable CA1854 // Prefer the 'IDictionary.TryGetValue(TKey, out TValue)' method
            #pragma warning disable S3267 // Loops should be simplified with "LINQ" expressions

            // Older ini files kept the annotation keys in the general Settings section. Every
            // value is read again from there with the same defaults (the styles with the
            // NotateXpress fallbacks of the build 3300 step below), and it overwrites what the
            // first pass took from the Annotations section. The block only runs when the
            // Annotations section has no EllipseTool_BackStyle key, which is used as the sign that
            // nothing has been written there yet.
            String section_name2 = "Settings";
            // Raised before the reads so the build 3300 step knows the style fields now hold raw
            // constants from the Settings section, whose keys are about to be removed and can no
            // longer be re-read.
            moved_from_settings = true;
            // The fallback here is the NotateXpress constant 3002, not an enum default, so a
            // missing key still yields a number the conversion step understands and maps to
            // Sunken.
            annotation_tools.EllipseToolBackStyle   = (AnnotationBackStyles)_config.GetSetting(section_name2, "EllipseTool_BackStyle", 3002);

            annotation_tools.EllipseToolFillColour  = _config.GetSetting(section_name2, "EllipseTool_FillColour", _defaultAnnotationTools.EllipseToolFillColour);
            annotation_tools.EllipseToolPenColour   = _config.GetSetting(section_name2, "EllipseTool_PenColour", _defaultAnnotationTools.EllipseToolPenColour);
            annotation_tools.EllipseToolPenSize     = _config.GetSetting(section_name2, "EllipseTool_PenSize", _defaultAnnotationTools.EllipseToolPenSize);

            annotation_tools.FreehandPenColour      = _config.GetSetting(section_name2, "Freehand_PenColour", _defaultAnnotationTools.FreehandPenColour);
            // Fill styles fall back to NotateXpress numbers too: 5513 becomes Outline in the
            // conversion step, and the highlight tool's 5509 becomes FillInterior.
            annotation_tools.FreehandPenFillStyle   = (AnnotationFillStyles)_config.GetSetting(section_name2, "Freehand_PenFillStyle", 5513);
            annotation_tools.FreehandPenSize        = _config.GetSetting(section_name2, "Freehand_PenSize", _defaultAnnotationTools.FreehandPenSize);

            annotation_tools.HighlightPenColour     = _config.GetSetting(section_name2, "Highlight_PenColour", _defaultAnnotationTools.HighlightPenColour);
            annotation_tools.HighlightPenFillStyle  = (AnnotationFillStyles)_config.GetSetting(section_name2, "Highlight_PenFillStyle", 5509);
            annotation_tools.HighlightPenSize       = _config.GetSetting(section_name2, "Highlight_PenSize",_defaultAnnotationTools.HighlightPenSize);

            annotation_tools.KeepStampToolSelected  = _config.GetSetting(section_name2, "KeepStampToolSelected", _defaultAnnotationTools.KeepStampToolSelected);

            annotation_tools.LineToolPenColour      = _config.GetSetting(section_name2, "LineTool_PenColour", _defaultAnnotationTools.LineToolPenColour);
            annotation_tools.LineToolPenFillStyle   = (AnnotationFillStyles)_config.GetSetting(section_name2, "LineTool_PenFillStyle", 5513);
            annotation_tools.LineToolPenSize        = _config.GetSetting(section_name2, "LineTool_PenSize", _defaultAnnotationTools.LineToolPenSize);
            // A missing line style falls back to 5000, which LineStyleFromNotateXpressConstant
            // later maps to Solid.
            annotation_tools.LineToolPenStyle       = (AnnotationLineStyles)_config.GetSetting(section_name2, "LineTool_PenStyle", 5000);

            // The rectangle tool's back style uses the same 3002 fallback as the ellipse tool.
            annotation_tools.RectangleToolBackStyle = (AnnotationBackStyles)_config.GetSetting(section_name2, "RectangleTool_BackStyle", 3002);
            annotation_tools.RectangleToolFillColour= _config.GetSetting(section_name2, "RectangleTool_FillColour", _defaultAnnotationTools.RectangleToolFillColour);
            annotation_tools.RectangleToolPenColour = _config.GetSetting(section_name2, "RectangleTool_PenColour", _defaultAnnotationTools.RectangleToolPenColour);
            annotation_tools.RectangleToolPenSize   = _config.GetSetting(section_name2, "RectangleTool_PenSize", _defaultAnnotationTools.RectangleToolPenSize);
            annotation_tools.RectangleToolRecent    = _config.GetSetting(section_name2, "RectangleTool_Recent", _defaultAnnotationTools.RectangleToolRecent);

            annotation_tools.StampToolBackColour    = _config.GetSetting(section_name2, "StampTool_BackColour", _defaultAnnotationTools.StampToolBackColour);
            annotation_tools.StampToolBackStyle     = (AnnotationBackStyles)_config.GetSetting(section_name2, "StampTool_BackStyle", 3002);
            // The fonts are rebuilt from the Settings section in full. If this block runs, the
            // build 3253 step below then quarters the sizes read here.
            annotation_tools.StampToolFont          = new AnnotationFontConfiguration
                                                        {
                                                            Bold = _config.GetSetting(section_name2, "StampTool_FontBold", _defaultAnnotationTools.StampToolFont.Bold),
                                                            Italic = _config.GetSetting(section_name2, "StampTool_FontItalic", _defaultAnnotationTools.StampToolFont.Italic),
                                                            Name = _config.GetSetting(section_name2, "StampTool_FontName", _defaultAnnotationTools.StampToolFont.Name),
                                                            Size = _config.GetSetting(section_name2, "StampTool_FontSize", _defaultAnnotationTools.StampToolFont.Size),
                                                            Strikethrough = _config.GetSetting(section_name2, "StampTool_FontStrikethrough", _defaultAnnotationTools.StampToolFont.Strikethrough),
                                                            Underline = _config.GetSetting(section_name2, "StampTool_FontUnderline", _defaultAnnotationTools.StampToolFont.Underline)
                                                        };
            annotation_tools.StampToolPenColour     = _config.GetSetting(section_name2, "StampTool_PenColour", _defaultAnnotationTools.StampToolPenColour);
            annotation_tools.StampToolPenSize       = _config.GetSetting(section_name2, "StampTool_PenSize", _defaultAnnotationTools.StampToolPenSize);
            // The list is rebuilt, so entries taken from the Annotations section in the first pass
            // are dropped.
            annotation_tools.StampToolRecentText    = new List<string>(STAMP_COUNT);
            for (Int32 i = 0; i < STAMP_COUNT; i++)
            {
                // In the Settings section the keys are numbered from one, so slot 0 is read from
                // StampTool_Text1. Literal \013 placeholders become real newlines here already,
                // and the later build 3300 replacement then finds none left in these strings.
                annotation_tools.StampToolRecentText.Add(_config.GetSetting(section_name2, $"StampTool_Text{i + 1}", String.Empty)?.Replace(@"\013", System.Environment.NewLine) ?? String.Empty);
            }
            annotation_tools.StampToolTextColour    = _config.GetSetting(section_name2, "StampTool_TextColour", _defaultAnnotationTools.StampToolTextColour);

            annotation_tools.StickyBackColour       = _config.GetSetting(section_name2, "Sticky_BackColour", _defaultAnnotationTools.StickyBackColour);
            annotation_tools.StickyFont             = new AnnotationFontConfiguration
                                                        {
                                                            Bold = _config.GetSetting(section_name2, "Sticky_FontBold", _defaultAnnotationTools.StickyFont.Bold),
                                                            Italic = _config.GetSetting(section_name2, "Sticky_FontItalic", _defaultAnnotationTools.StickyFont.Italic),
                                                            Name = _config.GetSetting(section_name2, "Sticky_FontName", _defaultAnnotationTools.StickyFont.Name),
                                                            Size = _config.GetSetting(section_name2, "Sticky_FontSize", _defaultAnnotationTools.StickyFont.Size),
                                                            Strikethrough = _config.GetSetting(section_name2, "Sticky_FontStrikethrough", _defaultAnnotationTools.StickyFont.Strikethrough),
                                                            Underline = _config.GetSetting(section_name2, "Sticky_FontUnderline", _defaultAnnotationTools.StickyFont.Underline)
                                                        };
            annotation_tools.StickyPenColour        = _config.GetSetting(section_name2, "Sticky_PenColour", _defaultAnnotationTools.StickyPenColour);
            annotation_tools.StickyPenSize          = _config.GetSetting(section_name2, "Sticky_PenSize", _defaultAnnotationTools.StickyPenSize);
            annotation_tools.StickyTextColour       = _config.GetSetting(section_name2, "Sticky_TextColour", _defaultAnnotationTools.StickyTextColour);

            annotation_tools.TextToolBackColour     = _config.GetSetting(section_name2, "TextTool_BackColour", _defaultAnnotationTools.TextToolBackColour);
            // Unlike the other tools, the text tool's back style falls back to 3003, which the
            // conversion maps to Raised rather than Sunken.
            annotation_tools.TextToolBackStyle      = (AnnotationBackStyles)_config.GetSetting(section_name2, "TextTool_BackStyle", 3003);
            annotation_tools.TextToolFont           = new AnnotationFontConfiguration
                                                        {
                                                            Bold = _config.GetSetting(section_name2, "TextTool_FontBold", _defaultAnnotationTools.TextToolFont.Bold),
                                                            Italic = _config.GetSetting(section_name2, "TextTool_FontItalic", _defaultAnnotationTools.TextToolFont.Italic),
                                                            Name = _config.GetSetting(section_name2, "TextTool_FontName", _defaultAnnotationTools.TextToolFont.Name),
                                                            Size = _config.GetSetting(section_name2, "TextTool_FontSize", _defaultAnnotationTools.TextToolFont.Size),
                                                            Strikethrough = _config.GetSetting(section_name2, "TextTool_FontStrikethrough", _defaultAnnotationTools.TextToolFont.Strikethrough),
                                                            Underline = _config.GetSetting(section_name2, "TextTool_FontUnderline", _defaultAnnotationTools.TextToolFont.Underline)
                                                        };
            annotation_tools.TextToolPenColour      = _config.GetSetting(section_name2, "TextTool_PenColour", _defaultAnnotationTools.TextToolPenColour);
            annotation_tools.TextToolPenSize        = _config.GetSetting(section_name2, "TextTool_PenSize", _defaultAnnotationTools.TextToolPenSize);
            annotation_tools.TextToolTextColour     = _config.GetSetting(section_name2, "TextTool_TextColour", _defaultAnnotationTools.TextToolTextColour);

            // Removal comes only after every value has been read; removing first would make each
            // read fall back to its default. The keys go only from the Settings section, and
            // nothing in this method writes them to Annotations.
            _config.RemoveSetting(section_name2, "EllipseTool_BackStyle");
            _config.RemoveSetting(section_name2, "EllipseTool_FillColour");
            _config.RemoveSetting(section_name2, "EllipseTool_PenColour");
            _config.RemoveSetting(section_name2, "EllipseTool_PenSize");

            _config.RemoveSetting(section_name2, "Freehand_PenColour");
            _config.RemoveSetting(section_name2, "Freehand_PenFillStyle");
            _config.RemoveSetting(section_name2, "Freehand_PenSize");

            _config.RemoveSetting(section_name2, "Highlight_PenColour");
            _config.RemoveSetting(section_name2, "Highlight_PenFillStyle");
            _config.RemoveSetting(section_name2, "Highlight_PenSize");

            _config.RemoveSetting(section_name2, "KeepStampToolSelected");

            _config.RemoveSetting(section_name2, "LineTool_PenColour");
            _config.RemoveSetting(section_name2, "LineTool_PenFillStyle");
            _config.RemoveSetting(section_name2, "LineTool_PenSize");
            _config.RemoveSetting(section_name2, "LineTool_PenStyle");

            _config.RemoveSetting(section_name2, "RectangleTool_BackStyle");
            _config.RemoveSetting(section_name2, "RectangleTool_FillColour");
            _config.RemoveSetting(section_name2, "RectangleTool_PenColour");
            _config.RemoveSetting(section_name2, "RectangleTool_PenSize");
            _config.RemoveSetting(section_name2, "RectangleTool_Recent");

            _config.RemoveSetting(section_name2, "StampTool_BackColour");
            _config.RemoveSetting(section_name2, "StampTool_BackStyle");
            _config.RemoveSetting(section_name2, "StampTool_FontBold");
            _config.RemoveSetting(section_name2, "StampTool_FontItalic");
            _config.RemoveSetting(section_name2, "StampTool_FontName");
            _config.RemoveSetting(section_name2, "StampTool_FontSize");
            _config.RemoveSetting(section_name2, "StampTool_FontStrikethrough");
            _config.RemoveSetting(section_name2, "StampTool_FontUnderline");
            _config.RemoveSetting(section_name2, "StampTool_PenColour");
            _config.RemoveSetting(section_name2, "StampTool_PenSize");
            // Removes the same one-based keys the read loop used, StampTool_Text1 up to
            // StampTool_Text{STAMP_COUNT}.
            for (Int32 i = 0; i < STAMP_COUNT; i++) _config.RemoveSetting(section_name2, $"StampTool_Text{i + 1}");
            _config.RemoveSetting(section_name2, "StampTool_TextColour");

            _config.RemoveSetting(section_name2, "Sticky_BackColour");
            _config.RemoveSetting(section_name2, "Sticky_FontBold");
            _config.RemoveSetting(section_name2, "Sticky_FontItalic");
            _config.RemoveSetting(section_name2, "Sticky_FontName");
            _config.RemoveSetting(section_name2, "Sticky_FontSize");
            _config.RemoveSetting(section_name2, "Sticky_FontStrikethrough");
            _config.RemoveSetting(section_name2, "Sticky_FontUnderline");
            _config.RemoveSetting(section_name2, "Sticky_PenColour");
            _config.RemoveSetting(section_name2, "Sticky_PenSize");
            _config.RemoveSetting(section_name2, "Sticky_TextColour");

            _config.RemoveSetting(section_name2, "TextTool_BackColour");
            _config.RemoveSetting(section_name2, "TextTool_BackStyle");
            _config.RemoveSetting(section_name2, "TextTool_FontBold");
            _config.RemoveSetting(section_name2, "TextTool_FontItalic");
            _config.RemoveSetting(section_name2, "TextTool_FontName");
            _config.RemoveSetting(section_name2, "TextTool_FontSize");
            _config.RemoveSetting(section_name2, "TextTool_FontStrikethrough");
            _config.RemoveSetting(section_name2, "TextTool_FontUnderline");
            _config.RemoveSetting(section_name2, "TextTool_PenColour");
            _config.RemoveSetting(section_name2, "TextTool_PenSize");
            _config.RemoveSetting(section_name2, "TextTool_TextColour");

            #pragma warning restore S3267 // Loops should be simplified with "LINQ" expressions
            #pragma warning restore CA1854 // Prefer the 'IDictionary.TryGetValue(TKey, out TValue)' method
            #pragma warning restore S1481 // Unused local variables should be removed
        }
        #endregion 3174
        // end Part 1.


        // Annotation Upgrade.
        //  Change the sizes of fonts that are too big.
        #region 3253
        if (parent_meta.BuildVersion < 3253)
        {
            // All three font sizes are scaled by a quarter, for example a stored size of 40
            // becomes 10. This runs after the move step, so fonts just taken from the Settings
            // section are scaled as well. It runs once per upgrade, because the caller only
            // upgrades when NeedsUpgrade is set.
            annotation_tools.TextToolFont.Size    *= 0.25M;
            annotation_tools.StampToolFont.Size   *= 0.25M;
            annotation_tools.StickyFont.Size      *= 0.25M;
        }
        #endregion 3253


        #region 3300
        // Runs for any file older than build 3300, including those moved from the Settings section
        // above. In that case the style fields already hold the raw constants and are converted
        // without another read.
        if (parent_meta.BuildVersion < 3300)
        {
            // There are two steps needed to migrate the old (0.116) settings files to the new (0.119+) style annotations tools settings.
            //
            // 1) Convert newline (\013) placeholders within stamp tool text to environment newlines.  There was no way of doing this within ini_migration.  Moved here.
            // 2) Convert the Backstyle, FillStyle, and LineStyle values from NotateXpress constants into values of their respective enum types.

            annotation_tools.StampToolRecentText    = annotation_tools.StampToolRecentText?.Select(text => text?.Replace(@"\013", System.Environment.NewLine) ?? String.Empty).ToList() ?? [];

            // The back style is read again as a raw integer rather than taken from the already
            // cast enum (unless it was just moved from the Settings section, whose keys are now
            // removed), because before build 3300 the stored number is a NotateXpress constant
            // and not an AnnotationBackStyles value. If the key is missing, the fallback constant
            // is converted instead of the default enum. For example, a missing
            // EllipseTool_BackStyle gives 3002, which maps to Sunken. Any number the switch does
            // not recognise, including one that is already an enum value, falls back to the
            // default for that tool.
            annotation_tools.EllipseToolBackStyle   = BackStyleFromNotateXpressConstant(moved_from_settings ? (Int32)annotation_tools.EllipseToolBackStyle : _config.GetSetting(section_name, "EllipseTool_BackStyle", 3002), _defaultAnnotationTools.EllipseToolBackStyle);

            // When the value was not moved, RectangleTool_BackStyle is re-read from the
            // Annotations section with fallback 3002. A stored 3001 thus becomes Normal, and a
            // missing key becomes Sunken.
            annotation_tools.RectangleToolBackStyle = BackStyleFromNotateXpressConstant(moved_from_settings ? (Int32)annotation_tools.RectangleToolBackStyle : _config.GetSetting(section_name, "RectangleTool_BackStyle", 3002), _defaultAnnotationTools.RectangleToolBackStyle);

            // Same conversion for the stamp tool. An unrecognised number leaves the stamp tool at
            // its configured default back style.
            annotation_tools.StampToolBackStyle     = BackStyleFromNotateXpressConstant(moved_from_settings ? (Int32)annotation_tools.StampToolBackStyle : _config.GetSetting(section_name, "StampTool_BackStyle", 3002), _defaultAnnotationTools.StampToolBackStyle);

            // The text tool re-reads with fallback 3003, so a missing key converts to Raised.
            annotation_tools.TextToolBackStyle      = BackStyleFromNotateXpressConstant(moved_from_settings ? (Int32)annotation_tools.TextToolBackStyle : _config.GetSetting(section_name, "TextTool_BackStyle", 3003), _defaultAnnotationTools.TextToolBackStyle);

            // A missing Freehand_PenFillStyle yields 5513 and so Outline. A stored 5507 becomes
            // Wrap, and any number outside the three known constants gives the default freehand
            // fill style.
            annotation_tools.FreehandPenFillStyle   = FillStyleFromNotateXpressConstant(moved_from_settings ? (Int32)annotation_tools.FreehandPenFillStyle : _config.GetSetting(section_name, "Freehand_PenFillStyle", 5513), _defaultAnnotationTools.FreehandPenFillStyle);

            // The highlight tool's fallback is 5509, so a missing key gives FillInterior instead
            // of Outline.
            annotation_tools.HighlightPenFillStyle  = FillStyleFromNotateXpressConstant(moved_from_settings ? (Int32)annotation_tools.HighlightPenFillStyle : _config.GetSetting(section_name, "Highlight_PenFillStyle", 5509), _defaultAnnotationTools.HighlightPenFillStyle);

            // The line tool's fill style uses the freehand fallback of 5513, which converts to
            // Outline.
            annotation_tools.LineToolPenFillStyle   = FillStyleFromNotateXpressConstant(moved_from_settings ? (Int32)annotation_tools.LineToolPenFillStyle : _config.GetSetting(section_name, "LineTool_PenFillStyle", 5513), _defaultAnnotationTools.LineToolPenFillStyle);
            // A missing LineTool_PenStyle yields 5000 and so Solid. A stored 5003 becomes Dashdot.
            annotation_tools.LineToolPenStyle       = LineStyleFromNotateXpressConstant(moved_from_settings ? (Int32)annotation_tools.LineToolPenStyle : _config.GetSetting(section_name, "LineTool_PenStyle", 5000), _defaultAnnotationTools.LineToolPenStyle);
        }

        // Local to UpgradeSettings and only used by the build 3300 step. It maps 3001, 3002 and
        // 3003 to Normal, Sunken and Raised. Any other number, such as 7, returns default_value,
        // so the result is always one of these members or the caller's default.
        AnnotationBackStyles BackStyleFromNotateXpressConstant(Int32 back_style, AnnotationBackStyles default_value)
        {
            return back_style switch
            {
                3001 => AnnotationBackStyles.Normal,
                3002 => AnnotationBackStyles.Sunken,
                3003 => AnnotationBackStyles.Raised,

                _    => default_value
            };
        }

        // Maps 5509 to FillInterior, 5513 to Outline and 5507 to Wrap. Every other number,
        // including an already converted enum value, gives default_value.
        AnnotationFillStyles FillStyleFromNotateXpressConstant(Int32 fill_style, AnnotationFillStyles default_value)
        {
            return fill_style switch
            {
                5509 => AnnotationFillStyles.FillInterior,
                5513 => AnnotationFillStyles.Outline,
                5507 => AnnotationFillStyles.Wrap,

                _    => default_value
            };
        }

        // Maps the consecutive constants 5000 to 5004 onto Solid, Dash, Dot, Dashdot and
        // Dashdotdot in that order. For example 5002 gives Dot, and 4999 or 5005 gives
        // default_value.
        AnnotationLineStyles LineStyleFromNotateXpressConstant(Int32 line_style, AnnotationLineStyles default_value)
        {
            return line_style switch
            {
                5000 => AnnotationLineStyles.Solid,
                5001 => AnnotationLineStyles.Dash,
                5002 => AnnotationLineStyles.Dot,
                5003 => AnnotationLineStyles.Dashdot,
                5004 => AnnotationLineStyles.Dashdotdot,

                _    => default_value
            };
        }
        #endregion
        // end Part 2.

        return result;
    }

    #endregion serialisers


    #region Construction

    /// <summary>
    /// Holds the config file and logger that every serialiser method in this class reads through,
    /// so both must be ready before any Deserialise call.
    /// </summary>
    public IniSerialiser(IConfigFile config, ILogger logger)
    {
        _config = config;
        _logger = logger;

        // Both helper serialisers are built over the same _config instance the class itself reads,
        // so named object references are read from the same file as the annotation settings.
        _namedObjectReferenceIniSerialiser = new NamedObjectReferenceIniSerialiser(_config);
        _namedObjectReferenceListIniSerialiser = new NamedObjectReferenceListIniSerialiser(_config);
    }

    #endregion construction
}
