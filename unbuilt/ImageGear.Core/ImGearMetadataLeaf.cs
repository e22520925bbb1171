/*
 * Holds one metadata value together with its tag, format, native type and save flag. Both
 * constructors and the Data setter enforce IsValidDataObject. Clone copies arrays and shares the
 * other accepted values.
 */
using System;
using ImageGear.Internal;

namespace ImageGear.Core
{
    public sealed class ImGearMetadataLeaf : ImGearMetadataNode, ICloneable
    {
		/// <summary>
		/// Starts as ImGearNativeDataTypes.UNKNOWN and is copied as is by Clone.
		/// </summary>
		public object NativeType = ImageGear.Formats.ImGearNativeDataTypes.UNKNOWN;

		object m_data;
		bool m_ignoredOnSave;
        /// <summary>
        /// Leaves data null without validation; Clone uses it.
        /// </summary>
        public ImGearMetadataLeaf()
        {
        }

		public ImGearMetadataLeaf(ImageGear.Formats.ImGearMetadataFormats format, int tag, object data, object nativeType, bool ignoredOnSave, string name)
		{
			this.ConstructInternal(format, tag, data, nativeType, ignoredOnSave, name);
		}
		public ImGearMetadataLeaf(ImageGear.Formats.ImGearMetadataFormats format, int tag, object data, object nativeType, bool ignoredOnSave)
		{
			this.ConstructInternal(format, tag, data, nativeType, ignoredOnSave, null);
		}

        private void ConstructInternal(ImageGear.Formats.ImGearMetadataFormats format, int tag, object data, object nativeType, bool ignoredOnSave, string name)
        {
            Tag = tag;
            Format = format;
            NativeType = nativeType;
            m_ignoredOnSave = ignoredOnSave;
            // A null name leaves Name to be looked up in ImGearMetadataDictionary by format and
            // tag.
            m_name = name == null ? null : string.Copy(name);

            // Null data fails this check, because none of the type tests match null.
            if (!ImGearMetadataLeaf.IsValidDataObject(data))
                ImGearException.ThrowError(ImGearErrorCodes.INVALID_TYPE);

            m_data = data;
        }
		public object Data
		{
			get { return m_data; }
			set
			{
				if(!IsValidDataObject(value))
					ImGearException.ThrowError(ImGearErrorCodes.INVALID_TYPE);

				m_data = value;
			}
		}
		public bool IgnoredOnSave
		{
			get { return m_ignoredOnSave; }
		}
		/// <summary>
		/// IgnoredOnSave is not copied, so a clone always reports false. Data held in a
		/// MetadataObjectWrapper is shared with the clone rather than copied.
		/// </summary>
		public override ImGearMetadataNode Clone()
		{
			ImGearMetadataLeaf clone = new ImGearMetadataLeaf();
			//deep copy if value type
			if(m_data is ValueType)
			{
				clone.m_data = m_data;
			}
			else if(m_data is string)
			{
				clone.m_data = m_data;
			}
			else if(m_data is Array)
			{
				// Only value-type and string arrays pass validation, so this element-by-element
				// copy gives an array independent of the source.
				clone.m_data = ((Array)m_data).Clone();
			}
			else if(m_data is MetadataObjectWrapper)
			{
				clone.m_data = m_data;
			}

			clone.NativeType = NativeType;
			clone.Tag = Tag;
			clone.Format = Format;
			clone.m_name = m_name == null ? null : string.Copy(m_name);
			return clone;
		}
		/// <summary>
		/// Accepts boxed value types, strings, arrays whose element type is a value type or string,
		/// and MetadataObjectWrapper. For example, int[] and string[] pass, while object[] and
		/// int[][] fail because their element types are object and int[].
		/// </summary>
		public static bool IsValidDataObject(object value)
		{
			if(value is ValueType)
			{
				return true;
			}

			if(value is string)
			{
				return true;
			}

			if(value is Array)
			{
				Type t = value.GetType();
				Type et = t.GetElementType();
				if(et.IsValueType)
				{
					return true;
				}

				if(et == typeof(string)) 
				{
					return true;
				}
			}

			if(value is MetadataObjectWrapper)
			{
				return true;
			}

			return false;
		}
	}
}
