/*
 * Maps each native data type to the byte size of one of its values, using a fixed table searched
 * in order.
 */
using System;
using ImageGear.Core;

namespace ImageGear.Formats
{
	/// <summary>
	/// Handles ImGearNativeDataTypes to .NET type conversion.
	/// </summary>
	public class ImGearNativeDataTypeHelper {
		#region ' Types '

		/// <summary>
		/// Pairs a native type with the size in bytes of one value of that type.
		/// </summary>
		private struct TypeValuePair {
			public ImGearNativeDataTypes Type;
			public int Size ;

			public TypeValuePair(ImGearNativeDataTypes type, int size) {
				Type = type;
				Size = size;
			}
		}

		#endregion ' Types '

		#region ' Constants & Static Fields '

		/// <summary>
		/// The rational types take 8 bytes, twice their 32-bit part. STRING and RAW_DATA count 1
		/// byte per element, BOOL takes 4, and UNKNOWN takes 1.
		/// </summary>
		private static TypeValuePair[] typeValues = new TypeValuePair[] {
			new TypeValuePair(ImGearNativeDataTypes.UNKNOWN          , 1),
			new TypeValuePair(ImGearNativeDataTypes.INT8             , 1),
			new TypeValuePair(ImGearNativeDataTypes.UINT8            , 1),
			new TypeValuePair(ImGearNativeDataTypes.INT16            , 2),
			new TypeValuePair(ImGearNativeDataTypes.UINT16           , 2),
			new TypeValuePair(ImGearNativeDataTypes.INT32            , 4),
			new TypeValuePair(ImGearNativeDataTypes.UINT32           , 4),
			new TypeValuePair(ImGearNativeDataTypes.BOOL             , 4),
			new TypeValuePair(ImGearNativeDataTypes.STRING           , 1),
			new TypeValuePair(ImGearNativeDataTypes.RATIONAL_INT32   , 8),
			new TypeValuePair(ImGearNativeDataTypes.RATIONAL_UINT32  , 8),
			new TypeValuePair(ImGearNativeDataTypes.FLOAT            , 4),
			new TypeValuePair(ImGearNativeDataTypes.DOUBLE           , 8),
			new TypeValuePair(ImGearNativeDataTypes.RAW_DATA         , 1),
			new TypeValuePair(ImGearNativeDataTypes.INT64            , 8),
			new TypeValuePair(ImGearNativeDataTypes.UINT64           , 8)
		};

		#endregion ' Constants & Static Fields '

		/// <summary>
		/// Returns the size of the type's value.
		/// </summary>
		/// <param name="typeId"> Type to process. </param>
		/// <returns> Type's value size. </returns>
		public static int GetValueSize(ImGearNativeDataTypes typeId) {
			// A type absent from the table returns 0. This differs from UNKNOWN, which is listed
			// with size 1.
			int result = 0;
			// The scan is linear and stops at the first entry whose type matches.
			foreach (TypeValuePair typeValue in typeValues) {
				if (typeValue.Type == typeId) {
					result = typeValue.Size;
					break;
				}
			}
			return result;
		}
	}
}
