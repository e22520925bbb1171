/*
 * Maps each KfiPointConfiguration to and from keys in one INI section, where each key is a
 * property name with the point's zero-based position appended. The list-level Serialise reads the
 * stored point count and deletes the keys of surplus indices from the top down. It then writes the
 * new count and each point. The list-level Deserialise reads the count, creates that many points
 * and fills each one, handing the DataSource settings to DataSourceConnectionSettingsSerialiser.
 * When the parent meta settings ask for an upgrade, each loaded point also passes through
 * UpgradeSettings, which rewrites keys from older build versions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PriraTor.Configuration.Models;
using PriraTor.Primitives;
using Microsoft.Extensions.Logging;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{
	public partial class IniSerialiser
	{
		/// <summary>
		/// Writes one point's settings under section_name, with each key suffixed by index, so
		/// point 2's left edge is stored as "Left2". Only the data source serialiser's result is
		/// merged into the returned result; the SaveChangedSetting calls contribute nothing to it.
		/// </summary>
		internal SerialiseResult Serialise(KfiPointConfiguration kfi_point, int index, string section_name)
		{
			SerialiseResult result = new SerialiseResult();

			// Computed once and appended to every key below; it must match the idx built in
			// Deserialise and RemoveKfiPoint, or the same point is stored and read under different
			// keys.
			string idx = index.ToString();

			// Each call passes the section, the indexed key, the default point's value and this
			// point's value. These key literals are the only link to the matching reads in
			// Deserialise and deletes in RemoveKfiPoint.
			_config.SaveChangedSetting(section_name, "BarcodeIgnoreMissingCode39StartStop" + idx, _defaultKfiPoint.BarcodeIgnoreMissingCode39StartStop, kfi_point.BarcodeIgnoreMissingCode39StartStop);
			_config.SaveChangedSetting(section_name, "BarcodeMaskEndingColumn" + idx, _defaultKfiPoint.BarcodeMaskEndingColumn, kfi_point.BarcodeMaskEndingColumn);
			_config.SaveChangedSetting(section_name, "BarcodeMaskStartingColumn" + idx, _defaultKfiPoint.BarcodeMaskStartingColumn, kfi_point.BarcodeMaskStartingColumn);
			_config.SaveChangedSetting(section_name, "BarcodeMaximumLength" + idx, _defaultKfiPoint.BarcodeMaximumLength, kfi_point.BarcodeMaximumLength);
			_config.SaveChangedSetting(section_name, "BarcodeMinimumLength" + idx, _defaultKfiPoint.BarcodeMinimumLength, kfi_point.BarcodeMinimumLength);
			_config.SaveChangedSetting(section_name, "BarcodeModuloValue" + idx, _defaultKfiPoint.BarcodeModuloValue, kfi_point.BarcodeModuloValue);
			_config.SaveChangedSetting(section_name, "BarcodeModuloWeightingMask" + idx, _defaultKfiPoint.BarcodeModuloWeightingMask, kfi_point.BarcodeModuloWeightingMask);
			_config.SaveChangedSetting(section_name, "BarcodeScanDistance" + idx, _defaultKfiPoint.BarcodeScanDistance, kfi_point.BarcodeScanDistance);
			_config.SaveChangedSetting(section_name, "BarcodeStartsWith" + idx, _defaultKfiPoint.BarcodeStartsWith, kfi_point.BarcodeStartsWith);
			// Enums are stored as their integer value, so renumbering BarcodeTypeFlags members
			// would change how existing files are read back at the matching cast in Deserialise.
			_config.SaveChangedSetting(section_name, "BarcodeTypes" + idx, (int)_defaultKfiPoint.BarcodeTypes, (int)kfi_point.BarcodeTypes);
			// Left, Top, Right and Bottom are written as four separate keys, but Deserialise
			// rebuilds them into a single Rectangle rather than four properties.
			_config.SaveChangedSetting(section_name, "Bottom" + idx, _defaultKfiPoint.Bottom, kfi_point.Bottom);

			_config.SaveChangedSetting(section_name, "ColourBlueEnd" + idx, _defaultKfiPoint.ColourBlueEnd, kfi_point.ColourBlueEnd);
			_config.SaveChangedSetting(section_name, "ColourBlueReplace" + idx, _defaultKfiPoint.ColourBlueReplace, kfi_point.ColourBlueReplace);
			_config.SaveChangedSetting(section_name, "ColourBlueStart" + idx, _defaultKfiPoint.ColourBlueStart, kfi_point.ColourBlueStart);
			_config.SaveChangedSetting(section_name, "ColourDropoutType" + idx, (int)_defaultKfiPoint.ColourDropoutType, (int)kfi_point.ColourDropoutType);
			_config.SaveChangedSetting(section_name, "ColourGreenEnd" + idx, _defaultKfiPoint.ColourGreenEnd, kfi_point.ColourGreenEnd);
			_config.SaveChangedSetting(section_name, "ColourGreenReplace" + idx, _defaultKfiPoint.ColourGreenReplace, kfi_point.ColourGreenReplace);
			_config.SaveChangedSetting(section_name, "ColourGreenStart" + idx, _defaultKfiPoint.ColourGreenStart, kfi_point.ColourGreenStart);
			_config.SaveChangedSetting(section_name, "ColourRedEnd" + idx, _defaultKfiPoint.ColourRedEnd, kfi_point.ColourRedEnd);
			_config.SaveChangedSetting(section_name, "ColourRedReplace" + idx, _defaultKfiPoint.ColourRedReplace, kfi_point.ColourRedReplace);
			_config.SaveChangedSetting(section_name, "ColourRedStart" + idx, _defaultKfiPoint.ColourRedStart, kfi_point.ColourRedStart);
			_config.SaveChangedSetting(section_name, "Deskew" + idx, _defaultKfiPoint.Deskew, kfi_point.Deskew);
			_config.SaveChangedSetting(section_name, "Despeckle" + idx, _defaultKfiPoint.Despeckle, kfi_point.Despeckle);
			_config.SaveChangedSetting(section_name, "DespecklePixels" + idx, _defaultKfiPoint.DespecklePixels, kfi_point.DespecklePixels);
			_config.SaveChangedSetting(section_name, "EnableOdbcLookup" + idx, _defaultKfiPoint.EnableOdbcLookup, kfi_point.EnableOdbcLookup);
			_config.SaveChangedSetting(section_name, "EnhanceOcrLineDetection" + idx, _defaultKfiPoint.EnhanceOcrLineDetection, kfi_point.EnhanceOcrLineDetection);
			_config.SaveChangedSetting(section_name, "FoundText" + idx, _defaultKfiPoint.FoundText, kfi_point.FoundText);
			_config.SaveChangedSetting(section_name, "Left" + idx, _defaultKfiPoint.Left, kfi_point.Left);
			_config.SaveChangedSetting(section_name, "MatchPercentageRequired" + idx, _defaultKfiPoint.MatchPercentageRequired, kfi_point.MatchPercentageRequired);
			_config.SaveChangedSetting(section_name, "MinimumShapeConfidence" + idx, _defaultKfiPoint.MinimumShapeConfidence, kfi_point.MinimumShapeConfidence);
			_config.SaveChangedSetting(section_name, "Negate" + idx, _defaultKfiPoint.Negate, kfi_point.Negate);
			// The stored key is "OcrXpressLanguage" while the property is OcrLanguage; the key
			// text must stay as it is, because Deserialise and RemoveKfiPoint use the same
			// literal.
			_config.SaveChangedSetting(section_name, "OcrXpressLanguage" + idx, _defaultKfiPoint.OcrLanguage, kfi_point.OcrLanguage);
			_config.SaveChangedSetting(section_name, "Ocr_Performance" + idx, (int)_defaultKfiPoint.OcrPerformance, (int)kfi_point.OcrPerformance);
			// The SQL statement goes through the multi-line variant and is read back by
			// GetMultiLineSetting, so the two calls must be changed together.
			_config.SaveChangedMultiLineSetting(section_name, "OdbcSQLStatement" + idx, _defaultKfiPoint.OdbcSQLStatement, kfi_point.OdbcSQLStatement);
			_config.SaveChangedSetting(section_name, "PointEnabled" + idx, _defaultKfiPoint.PointEnabled, kfi_point.PointEnabled);
			_config.SaveChangedSetting(section_name, "PosX" + idx, _defaultKfiPoint.PosX, kfi_point.PosX);
			_config.SaveChangedSetting(section_name, "PosY" + idx, _defaultKfiPoint.PosY, kfi_point.PosY);
			_config.SaveChangedSetting(section_name, "RecognitionType" + idx, (int)_defaultKfiPoint.RecognitionType, (int)kfi_point.RecognitionType);
			_config.SaveChangedSetting(section_name, "RegisteredShapeHeight" + idx, _defaultKfiPoint.RegisteredShapeHeight, kfi_point.RegisteredShapeHeight);
			_config.SaveChangedSetting(section_name, "RegisteredShapeWidth" + idx, _defaultKfiPoint.RegisteredShapeWidth, kfi_point.RegisteredShapeWidth);
			_config.SaveChangedSetting(section_name, "RemoveLines" + idx, _defaultKfiPoint.RemoveLines, kfi_point.RemoveLines);
			_config.SaveChangedSetting(section_name, "RemoveLinesCharacterRepairSize" + idx, _defaultKfiPoint.RemoveLinesCharacterRepairSize, kfi_point.RemoveLinesCharacterRepairSize);
			_config.SaveChangedSetting(section_name, "RemoveLinesLongerThan" + idx, _defaultKfiPoint.RemoveLinesLongerThan, kfi_point.RemoveLinesLongerThan);
			_config.SaveChangedSetting(section_name, "RemoveLinesMinimumAspectRatio" + idx, _defaultKfiPoint.RemoveLinesMinimumAspectRatio, kfi_point.RemoveLinesMinimumAspectRatio);
			_config.SaveChangedSetting(section_name, "RemoveLinesThinnerThan" + idx, _defaultKfiPoint.RemoveLinesThinnerThan, kfi_point.RemoveLinesThinnerThan);
			_config.SaveChangedSetting(section_name, "ResizeHorizontally" + idx, _defaultKfiPoint.ResizeHorizontally, kfi_point.ResizeHorizontally);
			_config.SaveChangedSetting(section_name, "ResizeVertically" + idx, _defaultKfiPoint.ResizeVertically, kfi_point.ResizeVertically);
			_config.SaveChangedSetting(section_name, "Right" + idx, _defaultKfiPoint.Right, kfi_point.Right);
			_config.SaveChangedSetting(section_name, "Rotation" + idx, (int)_defaultKfiPoint.Rotation, (int)kfi_point.Rotation);
			_config.SaveChangedSetting(section_name, "SearchAreaPercent" + idx, _defaultKfiPoint.SearchAreaPercent, kfi_point.SearchAreaPercent);
			_config.SaveChangedSetting(section_name, "SearchText" + idx, _defaultKfiPoint.SearchText, kfi_point.SearchText);
			_config.SaveChangedSetting(section_name, "SmoothObjects" + idx, _defaultKfiPoint.SmoothObjects, kfi_point.SmoothObjects);
			// Both values are cast to IList<string> to select the list overload of
			// SaveChangedSetting; the matching read in Deserialise uses the same cast for its
			// default.
			_config.SaveChangedSetting(section_name, "TemplateShapeArray" + idx, (IList<string>)_defaultKfiPoint.TemplateShapeArray, (IList<string>)kfi_point.TemplateShapeArray);
			_config.SaveChangedSetting(section_name, "ThickenLines" + idx, _defaultKfiPoint.ThickenLines, kfi_point.ThickenLines);
			_config.SaveChangedSetting(section_name, "ThinLines" + idx, _defaultKfiPoint.ThinLines, kfi_point.ThinLines);
			_config.SaveChangedSetting(section_name, "Top" + idx, _defaultKfiPoint.Top, kfi_point.Top);
			_config.SaveChangedSetting(section_name, "UseBarcodeMask" + idx, _defaultKfiPoint.UseBarcodeMask, kfi_point.UseBarcodeMask);
			_config.SaveChangedSetting(section_name, "UseForRecognition" + idx, _defaultKfiPoint.UseForRecognition, kfi_point.UseForRecognition);
			_config.SaveChangedSetting(section_name, "UseSearchTextAsRegex" + idx, _defaultKfiPoint.UseSearchTextAsRegex, kfi_point.UseSearchTextAsRegex);
			// The key says "Maximum" where the property says "Max"; keep this literal in step with
			// the read and remove lists.
			_config.SaveChangedSetting(section_name, "ZoneRemoveLineMaximumPixelGapWidth" + idx, _defaultKfiPoint.ZoneRemoveLineMaxPixelGapWidth, kfi_point.ZoneRemoveLineMaxPixelGapWidth);

			// Data source settings are written under the "DataSource." prefix in the same section,
			// through a static serialiser that receives _config directly. Its result is merged so
			// that its errors reach the caller.
			result.CombineWith(DataSourceConnectionSettingsSerialiser.Serialise(kfi_point.DataSource, SettingNameFormatters.CreatePrefix("DataSource."), section_name, _config));

			return result;
		}

		/// <summary>
		/// Fills an existing point from the section, falling back to _defaultKfiPoint's value for
		/// any absent key. A point with no stored keys therefore takes the default values, apart
		/// from DataSource. Order matters: plain keys are read first, then the data source, and
		/// only then UpgradeSettings, which may overwrite values read above.
		/// </summary>
		internal DeserialiseResult Deserialise(KfiPointConfiguration kfi_point, int index, string section_name, PrimaryMetaSettings parent_meta)
		{
			DeserialiseResult result = new DeserialiseResult();

			string idx = index.ToString();

			kfi_point.BarcodeIgnoreMissingCode39StartStop = _config.GetSetting(section_name, "BarcodeIgnoreMissingCode39StartStop" + idx, _defaultKfiPoint.BarcodeIgnoreMissingCode39StartStop);
			kfi_point.BarcodeMaskEndingColumn = _config.GetSetting(section_name, "BarcodeMaskEndingColumn" + idx, _defaultKfiPoint.BarcodeMaskEndingColumn);
			kfi_point.BarcodeMaskStartingColumn = _config.GetSetting(section_name, "BarcodeMaskStartingColumn" + idx, _defaultKfiPoint.BarcodeMaskStartingColumn);
			kfi_point.BarcodeMaximumLength = _config.GetSetting(section_name, "BarcodeMaximumLength" + idx, _defaultKfiPoint.BarcodeMaximumLength);
			kfi_point.BarcodeMinimumLength = _config.GetSetting(section_name, "BarcodeMinimumLength" + idx, _defaultKfiPoint.BarcodeMinimumLength);
			kfi_point.BarcodeModuloValue = _config.GetSetting(section_name, "BarcodeModuloValue" + idx, _defaultKfiPoint.BarcodeModuloValue);
			kfi_point.BarcodeModuloWeightingMask = _config.GetSetting(section_name, "BarcodeModuloWeightingMask" + idx, _defaultKfiPoint.BarcodeModuloWeightingMask);
			kfi_point.BarcodeScanDistance = _config.GetSetting(section_name, "BarcodeScanDistance" + idx, _defaultKfiPoint.BarcodeScanDistance);
			kfi_point.BarcodeStartsWith = _config.GetSetting(section_name, "BarcodeStartsWith" + idx, _defaultKfiPoint.BarcodeStartsWith);
			// A C# enum cast accepts any integer, so whatever number the file holds becomes the
			// BarcodeTypes value.
			kfi_point.BarcodeTypes = (BarcodeTypeFlags)_config.GetSetting(section_name, "BarcodeTypes" + idx, (int)_defaultKfiPoint.BarcodeTypes);

			kfi_point.ColourBlueEnd = _config.GetSetting(section_name, "ColourBlueEnd" + idx, _defaultKfiPoint.ColourBlueEnd);
			kfi_point.ColourBlueReplace = _config.GetSetting(section_name, "ColourBlueReplace" + idx, _defaultKfiPoint.ColourBlueReplace);
			kfi_point.ColourBlueStart = _config.GetSetting(section_name, "ColourBlueStart" + idx, _defaultKfiPoint.ColourBlueStart);
			kfi_point.ColourDropoutType = (ColourDropoutTypes)_config.GetSetting(section_name, "ColourDropoutType" + idx, (int)_defaultKfiPoint.ColourDropoutType);
			kfi_point.ColourGreenEnd = _config.GetSetting(section_name, "ColourGreenEnd" + idx, _defaultKfiPoint.ColourGreenEnd);
			kfi_point.ColourGreenReplace = _config.GetSetting(section_name, "ColourGreenReplace" + idx, _defaultKfiPoint.ColourGreenReplace);
			kfi_point.ColourGreenStart = _config.GetSetting(section_name, "ColourGreenStart" + idx, _defaultKfiPoint.ColourGreenStart);
			kfi_point.ColourRedEnd = _config.GetSetting(section_name, "ColourRedEnd" + idx, _defaultKfiPoint.ColourRedEnd);
			kfi_point.ColourRedReplace = _config.GetSetting(section_name, "ColourRedReplace" + idx, _defaultKfiPoint.ColourRedReplace);
			kfi_point.ColourRedStart = _config.GetSetting(section_name, "ColourRedStart" + idx, _defaultKfiPoint.ColourRedStart);
			kfi_point.Deskew = _config.GetSetting(section_name, "Deskew" + idx, _defaultKfiPoint.Deskew);
			kfi_point.Despeckle = _config.GetSetting(section_name, "Despeckle" + idx, _defaultKfiPoint.Despeckle);
			kfi_point.DespecklePixels = _config.GetSetting(section_name, "DespecklePixels" + idx, _defaultKfiPoint.DespecklePixels);
			kfi_point.EnableOdbcLookup = _config.GetSetting(section_name, "EnableOdbcLookup" + idx, _defaultKfiPoint.EnableOdbcLookup);
			kfi_point.EnhanceOcrLineDetection = _config.GetSetting(section_name, "EnhanceOcrLineDetection" + idx, _defaultKfiPoint.EnhanceOcrLineDetection);
			kfi_point.FoundText = _config.GetSetting(section_name, "FoundText" + idx, _defaultKfiPoint.FoundText);
			kfi_point.MatchPercentageRequired = _config.GetSetting(section_name, "MatchPercentageRequired" + idx, _defaultKfiPoint.MatchPercentageRequired);
			kfi_point.MinimumShapeConfidence = _config.GetSetting(section_name, "MinimumShapeConfidence" + idx, _defaultKfiPoint.MinimumShapeConfidence);
			kfi_point.Negate = _config.GetSetting(section_name, "Negate" + idx, _defaultKfiPoint.Negate);
			// The key literal differs from the property name, as in Serialise; both must keep
			// "OcrXpressLanguage".
			kfi_point.OcrLanguage = _config.GetSetting(section_name, "OcrXpressLanguage" + idx, _defaultKfiPoint.OcrLanguage);
			kfi_point.OcrPerformance = (RecognitionPerformanceModes)_config.GetSetting(section_name, "Ocr_Performance" + idx, (int)_defaultKfiPoint.OcrPerformance);
			kfi_point.OdbcSQLStatement = _config.GetMultiLineSetting(section_name, "OdbcSQLStatement" + idx, _defaultKfiPoint.OdbcSQLStatement);
			kfi_point.PointEnabled = _config.GetSetting(section_name, "PointEnabled" + idx, _defaultKfiPoint.PointEnabled);
			kfi_point.PosX = _config.GetSetting(section_name, "PosX" + idx, _defaultKfiPoint.PosX);
			kfi_point.PosY = _config.GetSetting(section_name, "PosY" + idx, _defaultKfiPoint.PosY);
			kfi_point.RecognitionType = (RecognitionTypes)_config.GetSetting(section_name, "RecognitionType" + idx, (int)_defaultKfiPoint.RecognitionType);
			// Rectangle.FromLTRB turns the four stored edges into a position and a size. Left 10,
			// Top 20, Right 110 and Bottom 70 give a rectangle at (10, 20) that is 100 wide and 50
			// high.
			kfi_point.Rectangle = Rectangle.FromLTRB(_config.GetSetting(section_name, "Left" + idx, _defaultKfiPoint.Left), _config.GetSetting(section_name, "Top" + idx, _defaultKfiPoint.Top), _config.GetSetting(section_name, "Right" + idx, _defaultKfiPoint.Right), _config.GetSetting(section_name, "Bottom" + idx, _defaultKfiPoint.Bottom));
			kfi_point.RegisteredShapeHeight = _config.GetSetting(section_name, "RegisteredShapeHeight" + idx, _defaultKfiPoint.RegisteredShapeHeight);
			kfi_point.RegisteredShapeWidth = _config.GetSetting(section_name, "RegisteredShapeWidth" + idx, _defaultKfiPoint.RegisteredShapeWidth);
			kfi_point.RemoveLines = _config.GetSetting(section_name, "RemoveLines" + idx, _defaultKfiPoint.RemoveLines);
			kfi_point.RemoveLinesCharacterRepairSize = _config.GetSetting(section_name, "RemoveLinesCharacterRepairSize" + idx, _defaultKfiPoint.RemoveLinesCharacterRepairSize);
			kfi_point.RemoveLinesLongerThan = _config.GetSetting(section_name, "RemoveLinesLongerThan" + idx, _defaultKfiPoint.RemoveLinesLongerThan);
			kfi_point.RemoveLinesMinimumAspectRatio = _config.GetSetting(section_name, "RemoveLinesMinimumAspectRatio" + idx, _defaultKfiPoint.RemoveLinesMinimumAspectRatio);
			kfi_point.RemoveLinesThinnerThan = _config.GetSetting(section_name, "RemoveLinesThinnerThan" + idx, _defaultKfiPoint.RemoveLinesThinnerThan);
			kfi_point.ResizeHorizontally = _config.GetSetting(section_name, "ResizeHorizontally" + idx, _defaultKfiPoint.ResizeHorizontally);
			kfi_point.ResizeVertically = _config.GetSetting(section_name, "ResizeVertically" + idx, _defaultKfiPoint.ResizeVertically);
			kfi_point.Rotation = (PointRotationTypes)_config.GetSetting(section_name, "Rotation" + idx, (int)_defaultKfiPoint.Rotation);
			kfi_point.SearchAreaPercent = _config.GetSetting(section_name, "SearchAreaPercent" + idx, _defaultKfiPoint.SearchAreaPercent);
			kfi_point.SearchText = _config.GetSetting(section_name, "SearchText" + idx, _defaultKfiPoint.SearchText);
			kfi_point.SmoothObjects = _config.GetSetting(section_name, "SmoothObjects" + idx, _defaultKfiPoint.SmoothObjects);
			// The default is cast to IList<string> to pick the list overload of GetSetting,
			// matching how the array was written.
			kfi_point.TemplateShapeArray = _config.GetSetting(section_name, "TemplateShapeArray" + idx, (IList<string>)_defaultKfiPoint.TemplateShapeArray);
			kfi_point.ThickenLines = _config.GetSetting(section_name, "ThickenLines" + idx, _defaultKfiPoint.ThickenLines);
			kfi_point.ThinLines = _config.GetSetting(section_name, "ThinLines" + idx, _defaultKfiPoint.ThinLines);

			kfi_point.UseBarcodeMask = _config.GetSetting(section_name, "UseBarcodeMask" + idx, _defaultKfiPoint.UseBarcodeMask);
			kfi_point.UseForRecognition = _config.GetSetting(section_name, "UseForRecognition" + idx, _defaultKfiPoint.UseForRecognition);
			kfi_point.UseSearchTextAsRegex = _config.GetSetting(section_name, "UseSearchTextAsRegex" + idx, _defaultKfiPoint.UseSearchTextAsRegex);
			kfi_point.ZoneRemoveLineMaxPixelGapWidth = _config.GetSetting(section_name, "ZoneRemoveLineMaximumPixelGapWidth" + idx, _defaultKfiPoint.ZoneRemoveLineMaxPixelGapWidth);

			// The assignment inside the argument gives the point a fresh
			// DataSourceConnectionSettings before it is filled, so nothing from an earlier load of
			// this object survives.
			result.CombineWith(DataSourceConnectionSettingsSerialiser.Deserialise(kfi_point.DataSource = new DataSourceConnectionSettings(), SettingNameFormatters.CreatePrefix("DataSource."), section_name, parent_meta, _config));
			
			// Upgrades run only when the parent meta marks the file as needing them. By this point
			// the point already holds the values read above, and the upgrade steps can replace
			// them.
			if(parent_meta.NeedsUpgrade)
				result.CombineWith(UpgradeSettings(kfi_point, index, section_name, parent_meta));

			return result;
		}

		/// <summary>
		/// Applies version-gated rewrites to a point that has just been loaded, comparing
		/// parent_meta.BuildVersion with fixed thresholds in ascending order. The blocks are
		/// independent: a file from build 3000 passes all three checks, while one from build 4050
		/// reaches only the last. Old keys that a block consumes are removed from _config. Nothing
		/// is added to the returned result.
		/// </summary>
		private DeserialiseResult UpgradeSettings(KfiPointConfiguration kfi_point, int index, string section_name, PrimaryMetaSettings parent_meta)
		{
			var result = new DeserialiseResult();

			string idx = index.ToString();

			// Logs the file's formatted build version and the current one before any check,
			// whether or not a block then applies.
			_logger.LogDebug("Checking if any KFI Point setting upgrades need to be applied. Upgrading from {FormattedVersion} to {LatestVersion}", FormatBuildVersion(parent_meta.BuildVersion), PrimaryMetaSettings.CurrentBuildVersion);

			// Runs only when the file predates the threshold and still holds the singular
			// "BarcodeType" key. A file without that key keeps the BarcodeTypes value read in
			// Deserialise.
			if(parent_meta.BuildVersion < 3174 && _config.SettingExists(section_name, "BarcodeType" + idx))
			{
				// BarcodeTypeFromName turns the stored name into flags, with "UNKNOWN" passed as
				// the fallback text. The old key is then deleted from the section.
				kfi_point.BarcodeTypes = BarcodeTypeFromName(_config.GetSetting(section_name, "BarcodeType" + idx, "UNKNOWN"));
				_config.RemoveSetting(section_name, "BarcodeType" + idx);
			}

			if(parent_meta.BuildVersion < 4043)
			{
				_logger.LogDebug("Upgrading data source connection settings");

				// Replaces the data source that Deserialise has just read under the "DataSource."
				// prefix, so for files older than this threshold the values rebuilt from the
				// separate Odbc keys win.
				kfi_point.DataSource = new  DataSourceConnectionSettings();
				// A true OdbcViaLookup selects the "CsvLookups" connector; anything else,
				// including a missing key (default false), selects "Odbc". Both use the
				// "QueryRows" action.
				kfi_point.DataSource.ConnectorId = _config.GetSetting(section_name, "OdbcViaLookup" + idx, false) ? "CsvLookups" : "Odbc";
				kfi_point.DataSource.ConnectorActionId = "QueryRows";
				
				// The DSN, user id and password move from per-point keys into the
				// ConnectionSettings dictionary. Each is read with an empty-string fallback when
				// its key is absent.
				DictionarySerialiser.SetValue(kfi_point.DataSource.ConnectionSettings, "DataSourceName", string.Empty, _config.GetSetting(section_name, "OdbcDSN" + idx, string.Empty));
				DictionarySerialiser.SetValue(kfi_point.DataSource.ConnectionSettings, "UserId", string.Empty, _config.GetSetting(section_name, "OdbcUserid" + idx, string.Empty));
				DictionarySerialiser.SetValue(kfi_point.DataSource.ConnectionSettings, "Password", string.Empty, _config.GetSetting(section_name, "OdbcPassword" + idx, string.Empty));

				// The four old keys are deleted once their values have been copied into
				// DataSource.
				_config.RemoveSetting(section_name, "OdbcViaLookup" + idx);
				_config.RemoveSetting(section_name, "OdbcDSN" + idx);
				_config.RemoveSetting(section_name, "OdbcPassword" + idx);
				_config.RemoveSetting(section_name, "OdbcUserid" + idx);
			}
			
			// Only points whose RecognitionType is Tables are changed in this block; other types
			// keep the values as loaded.
			if(parent_meta.BuildVersion < 4094)
			{
				// in the case that table recog is enabled, ensure we have these zone cleaning settings enabled
				if(kfi_point.RecognitionType == RecognitionTypes.Tables)
				{
					// Each cleaning group is forced on only if it is currently off. A table point
					// that already has RemoveLines on keeps its own tuning values rather than the
					// fixed 64, -1 and 10 below.
					if(!kfi_point.RemoveLines)
					{
						kfi_point.RemoveLines = true;
						kfi_point.RemoveLinesLongerThan = 64;
						kfi_point.RemoveLinesCharacterRepairSize = -1;
						kfi_point.RemoveLinesMinimumAspectRatio = 10;
					}

					// The same rule applies to despeckling: an enabled Despeckle keeps its pixel
					// count, while a disabled one is switched on with DespecklePixels set to 1.
					if(!kfi_point.Despeckle)
					{
						kfi_point.Despeckle = true;
						kfi_point.DespecklePixels = 1;
					}
				}
			}
			
			return result;
		}

		/// <summary>
		/// Deletes the keys of one point by index, including keys Serialise does not write, such as
		/// "Rectangle", "OdbcDSN", "OdbcUserid", "OdbcPassword" and "OdbcViaLookup". Removing a
		/// point therefore also clears the keys that UpgradeSettings reads.
		/// </summary>
		private RemoveObjectResult RemoveKfiPoint(int index, string section_name)
		{
			RemoveObjectResult result = new RemoveObjectResult();
			string idx = index.ToString();

			_config.RemoveSetting(section_name, "BarcodeIgnoreMissingCode39StartStop" + idx);
			_config.RemoveSetting(section_name, "BarcodeMaskEndingColumn" + idx);
			_config.RemoveSetting(section_name, "BarcodeMaskStartingColumn" + idx);
			_config.RemoveSetting(section_name, "BarcodeMaximumLength" + idx);
			_config.RemoveSetting(section_name, "BarcodeMinimumLength" + idx);
			_config.RemoveSetting(section_name, "BarcodeModuloValue" + idx);
			_config.RemoveSetting(section_name, "BarcodeModuloWeightingMask" + idx);
			_config.RemoveSetting(section_name, "BarcodeScanDistance" + idx);
			_config.RemoveSetting(section_name, "BarcodeStartsWith" + idx);
			_config.RemoveSetting(section_name, "BarcodeTypes" + idx);
			_config.RemoveSetting(section_name, "Bottom" + idx);

			_config.RemoveSetting(section_name, "ColourBlueEnd" + idx);
			_config.RemoveSetting(section_name, "ColourBlueReplace" + idx);
			_config.RemoveSetting(section_name, "ColourBlueStart" + idx);
			_config.RemoveSetting(section_name, "ColourDropoutType" + idx);
			_config.RemoveSetting(section_name, "ColourGreenEnd" + idx);
			_config.RemoveSetting(section_name, "ColourGreenReplace" + idx);
			_config.RemoveSetting(section_name, "ColourGreenStart" + idx);
			_config.RemoveSetting(section_name, "ColourRedEnd" + idx);
			_config.RemoveSetting(section_name, "ColourRedReplace" + idx);
			_config.RemoveSetting(section_name, "ColourRedStart" + idx);
			_config.RemoveSetting(section_name, "Deskew" + idx);
			_config.RemoveSetting(section_name, "Despeckle" + idx);
			_config.RemoveSetting(section_name, "DespecklePixels" + idx);
			_config.RemoveSetting(section_name, "EnableOdbcLookup" + idx);
			_config.RemoveSetting(section_name, "EnhanceOcrLineDetection" + idx);
			_config.RemoveSetting(section_name, "FoundText" + idx);
			_config.RemoveSetting(section_name, "Left" + idx);
			_config.RemoveSetting(section_name, "MatchPercentageRequired" + idx);
			_config.RemoveSetting(section_name, "MinimumShapeConfidence" + idx);
			_config.RemoveSetting(section_name, "Negate" + idx);
			_config.RemoveSetting(section_name, "OcrXpressLanguage" + idx);
			_config.RemoveSetting(section_name, "Ocr_Performance" + idx);
			_config.RemoveSetting(section_name, "OdbcDSN" + idx);
			_config.RemoveSetting(section_name, "OdbcPassword" + idx);
			_config.RemoveSetting(section_name, "OdbcSQLStatement" + idx);
			_config.RemoveSetting(section_name, "OdbcUserid" + idx);
			_config.RemoveSetting(section_name, "OdbcViaLookup" + idx);
			_config.RemoveSetting(section_name, "PointEnabled" + idx);
			_config.RemoveSetting(section_name, "PosX" + idx);
			_config.RemoveSetting(section_name, "PosY" + idx);
			_config.RemoveSetting(section_name, "RecognitionType" + idx);
			_config.RemoveSetting(section_name, "Rectangle" + idx);
			_config.RemoveSetting(section_name, "RegisteredShapeHeight" + idx);
			_config.RemoveSetting(section_name, "RegisteredShapeWidth" + idx);
			_config.RemoveSetting(section_name, "RemoveLines" + idx);
			_config.RemoveSetting(section_name, "RemoveLinesCharacterRepairSize" + idx);
			_config.RemoveSetting(section_name, "RemoveLinesLongerThan" + idx);
			_config.RemoveSetting(section_name, "RemoveLinesMinimumAspectRatio" + idx);
			_config.RemoveSetting(section_name, "RemoveLinesThinnerThan" + idx);
			_config.RemoveSetting(section_name, "ResizeHorizontally" + idx);
			_config.RemoveSetting(section_name, "ResizeVertically" + idx);
			_config.RemoveSetting(section_name, "Right" + idx);
			_config.RemoveSetting(section_name, "Rotation" + idx);
			_config.RemoveSetting(section_name, "SearchAreaPercent" + idx);
			_config.RemoveSetting(section_name, "SearchText" + idx);
			_config.RemoveSetting(section_name, "SmoothObjects" + idx);
			_config.RemoveSetting(section_name, "TemplateShapeArray" + idx);
			_config.RemoveSetting(section_name, "ThickenLines" + idx);
			_config.RemoveSetting(section_name, "ThinLines" + idx);
			_config.RemoveSetting(section_name, "Top" + idx);
			_config.RemoveSetting(section_name, "UseBarcodeMask" + idx);
			_config.RemoveSetting(section_name, "UseForRecognition" + idx);
			_config.RemoveSetting(section_name, "UseSearchTextAsRegex" + idx);
			_config.RemoveSetting(section_name, "ZoneRemoveLineMaximumPixelGapWidth" + idx);

			// The data source keys are removed through the same "DataSource." prefix used to write
			// them, and any errors are merged into the result.
			result.CombineWith(DataSourceConnectionSettingsSerialiser.RemoveSettings(SettingNameFormatters.CreatePrefix("DataSource."), section_name, _config));
			
			return result;
		}


		/// <summary>
		/// Writes the whole list to section_name. First the stored count is compared with the new
		/// one and the keys of surplus points are deleted; then the new count and each point are
		/// written by index. A null list counts as empty, so every stored point is deleted and a
		/// count of 0 is written.
		/// </summary>
		internal SerialiseResult Serialise(List<KfiPointConfiguration> kfi_points, string section_name)
		{
			SerialiseResult result = new SerialiseResult();

			string count_setting = IniSerialiser.KFI_POINT_COUNT_KEY;

			// Reads the count last written, defaulting to 0 when the section has none, so a fresh
			// section deletes nothing.
			int existing_count = _config.GetSetting(section_name, count_setting, 0);
			int count = kfi_points?.Count ?? 0;

			// Trims from the top down. With 5 stored and 3 new, existing_count steps 5 to 4 and
			// then 4 to 3, removing indices 4 and 3 and leaving 0 to 2 to be overwritten below.
			while (existing_count > count)
			{
				existing_count--;
				RemoveObjectResult del_result = RemoveKfiPoint(existing_count, section_name);
				// Only the error messages of each removal are copied into the serialise result.
				result.ErrorMessages.AddRange(del_result.ErrorMessages);
			}
			// The new count is written after the trim, with 0 passed as its default value.
			_config.SaveChangedSetting(section_name, count_setting, 0, count);

			// Points are written at positions 0 to count-1, so list order becomes key-suffix
			// order, and reordering the list reorders the stored keys.
			for (int i = 0; i < count; i++)
				result.CombineWith(Serialise(kfi_points[i], i, section_name));

			return result;
		}

		/// <summary>
		/// Reads the stored count, appends that many new KfiPointConfiguration objects to
		/// kfi_points, then fills each element by position from the section. A missing count key
		/// reads as 0, so nothing is appended.
		/// </summary>
		internal DeserialiseResult Deserialise(List<KfiPointConfiguration> kfi_points, string section_name, PrimaryMetaSettings parent_meta)
		{
			DeserialiseResult result = new DeserialiseResult();

			string count_setting = IniSerialiser.KFI_POINT_COUNT_KEY;

			int count = _config.GetSetting(section_name, count_setting, 0);
			// Enumerable.Range(0, count) with count 3 yields 0, 1 and 2, each mapped to a fresh
			// point. The loop below walks the list by position, so the element at position i is
			// read from keys ending in i.
			kfi_points.AddRange(Enumerable.Range(0, count).Select(i => new KfiPointConfiguration()));

			for (int i = 0; i < kfi_points.Count; i++)
				result.CombineWith(Deserialise(kfi_points[i], i, section_name, parent_meta));

			return result;
		}

		/// <summary>
		/// Deletes every stored point, highest index first, and then removes the count key itself
		/// instead of writing 0, so the section no longer records a point count.
		/// </summary>
		private RemoveObjectResult RemoveAllKfiPoints(string section_name)
		{
			RemoveObjectResult result = new RemoveObjectResult();
			string count_setting = IniSerialiser.KFI_POINT_COUNT_KEY;

			// A missing count reads as 0, in which case no point keys are touched and only the
			// count key removal below runs.
			int count = _config.GetSetting(section_name, count_setting, 0);
			while (count > 0)
			{
				count--;
				result.CombineWith(RemoveKfiPoint(count, section_name));
			}
			_config.RemoveSetting(section_name, count_setting);

			return result;
		}

		/// <summary>
		/// Builds a per-page section name by appending "_Page" and the index, so ("Template", 2)
		/// gives "Template_Page2".
		/// </summary>
		private static string KfiTemplatePageSectionName(string parent_section_name, int index)
		{
			return string.Format("{0}_Page{1}", parent_section_name, index);
		}

	}
}
