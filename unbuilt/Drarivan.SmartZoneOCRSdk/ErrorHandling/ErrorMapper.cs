/*
 * Turns a numeric error code into a thrown exception, choosing for each known code both the
 * exception type and a message fetched from ResourceStrings by id. Every path through HandleError
 * throws, so a call never returns normally. Codes with no case of their own fall through to a
 * generic InternalException that carries the code in its message.
 */
namespace ErrorHandling
{
	/// <summary>
	/// Holds only a static method; the private constructor keeps it from being instantiated.
	/// </summary>
	internal class ErrorMapper
	{
		[System.Diagnostics.DebuggerNonUserCode, System.Diagnostics.DebuggerStepThrough]
		private ErrorMapper()
		{
		}

		[System.Diagnostics.DebuggerNonUserCode, System.Diagnostics.DebuggerStepThrough]
		public static void HandleError(int errorNumber)
		{
			// Codes without a case, such as 8005 or anything outside 8000–8016 and 8051, leave the
			// switch silently and reach the generic exception below.
			switch (errorNumber)
			{
				case 8000:
				{
					throw new Drarivan.SmartZoneOCRSdk.OutOfMemoryException(errorNumber, ResourceStrings.GetString(2996));
				}
				case 8001:
				{
					// Standard .NET exception types here carry no error number, while the
					// SDK-specific exceptions keep it for callers to inspect.
					throw new System.ArgumentNullException(string.Empty, ResourceStrings.GetString(3023));
				}
				case 8002:
				{
					throw new System.ArgumentOutOfRangeException(string.Empty, ResourceStrings.GetString(3058));
				}
				case 8003:
				{
					throw new Drarivan.SmartZoneOCRSdk.BitDepthException(errorNumber, ResourceStrings.GetString(3103));
				}
				case 8004:
				{
					throw new System.FormatException(ResourceStrings.GetString(3204));
				}
				case 8006:
				{
					throw new System.ArgumentOutOfRangeException(ResourceStrings.GetString(3249));
				}
				case 8007:
				{
					throw new Drarivan.SmartZoneOCRSdk.InvalidStateException(errorNumber, ResourceStrings.GetString(3433));
				}
				case 8008:
				{
					throw new Drarivan.SmartZoneOCRSdk.InvalidFieldTypeException(errorNumber, ResourceStrings.GetString(3490));
				}
				case 8009:
				{
					throw new Drarivan.SmartZoneOCRSdk.InvalidRegularExpressionException(errorNumber, ResourceStrings.GetString(3648));
				}
				case 8010:
				{
					throw new Drarivan.SmartZoneOCRSdk.EmptyDataValidationListException(errorNumber, ResourceStrings.GetString(3792));
				}
				case 8011:
				{
					throw new Drarivan.SmartZoneOCRSdk.InvalidLicenseException(errorNumber, ResourceStrings.GetString(3877));
				}
				case 8012:
				{
					throw new Drarivan.SmartZoneOCRSdk.TimeoutErrorException(errorNumber, ResourceStrings.GetString(3908));
				}
				case 8013:
				{
					throw new Drarivan.SmartZoneOCRSdk.ImageNotAvailableException(errorNumber, ResourceStrings.GetString(3935));
				}
				case 8014:
				{
					throw new Drarivan.SmartZoneOCRSdk.InternalException(errorNumber, ResourceStrings.GetString(3974));
				}
				case 8015:
				{
					throw new Drarivan.SmartZoneOCRSdk.InvalidAreaException(errorNumber, ResourceStrings.GetString(4003));
				}
				case 8016:
				{
					throw new System.FormatException(ResourceStrings.GetString(4064));
				}
				case 8051:
				{
					throw new Drarivan.SmartZoneOCRSdk.UnsupportedClassifierException(errorNumber, ResourceStrings.GetString(4290));
				}
			}
			// An empty culture name gives the invariant culture, so the code is formatted without
			// locale-specific digits or separators.
			System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(string.Empty);
			string errorString = errorNumber.ToString(cultureInfo);
			// For example, code 9000 yields an InternalException whose message is resource string
			// 4379 followed directly by "9000".
			throw new Drarivan.SmartZoneOCRSdk.InternalException(errorNumber, string.Concat(ResourceStrings.GetString(4379), errorString));
		}
	}
}
