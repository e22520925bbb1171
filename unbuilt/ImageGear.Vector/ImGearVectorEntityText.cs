using System;
using ImageGear.Core;

namespace ImageGear.Vector
{
	/// <summary>
	/// Represents an ImGearVectorTextObject.
	/// </summary>
	public class ImGearVectorTextObject : ImGearVectorObject
	{
		/// <summary>
		/// Constructs a new ImGearVectorTextObject object. 
		/// </summary>
		/// <param name="handle">Internal handle</param>
		internal ImGearVectorTextObject(IntPtr handle)
		{
			// The wrapper only keeps the native handle. Every member below forwards it, so this
			// object is valid only while the native text object lives.
			A = handle;
		}

		/// <summary>
		/// Gets or sets string value of text object.
		/// </summary>
		public string Text
		{
			get
			{
				// The native call writes UTF-8 bytes into a fixed 1024-byte buffer, so the
				// returned text is limited to what fits in it. The unused bytes stay zero.
				byte[] output = new byte[1024];
				int retval = ImGearVectorApi.ImGearVectorTextObjectGetText(A, output, output.Length);
				return ImGearVectorUtils.UtfToUnicodeString(output);
			}
			set
			{
				// The string is converted to UTF-8 bytes before the call, matching the encoding
				// the getter decodes.
				int retval = ImGearVectorApi.ImGearVectorTextObjectSetText(A, ImGearVectorUtils.UnicodeStringToUtf( value ));
			}
		}
		
		/// <summary>
		/// Gets or sets the ImGearVectorFont object for the object.
		/// </summary>
		public ImGearVectorFont Font
		{
			get
			{
				IntPtr retval = IntPtr.Zero;
				int IG_retval = ImGearVectorApi.ImGearVectorTextObjectGetFont(A, ref retval);
				// A zero handle from the native side means there is no font, and callers get null
				// instead of a wrapper around a zero handle.
				if (retval == IntPtr.Zero)
					return null;
				return new ImGearVectorFont(retval);
			}
			set
			{
				// value.A is read directly, so assigning null throws a NullReferenceException
				// before the native call.
				int retval = ImGearVectorApi.ImGearVectorTextObjectSetFont(A, value.A);
			}
		}
		
		/// <summary>
		/// Gets or sets font width scale.
		/// </summary>
		public float FontWidth
		{
			get
			{
				float width = 0;
				int retval = ImGearVectorApi.ImGearVectorTextObjectGetFontWidth(A, ref width);
				return width;
			}
			set
			{
				int retval = ImGearVectorApi.ImGearVectorTextObjectSetFontWidth(A, value);
			}
		}
		
		/// <summary>
		/// Gets or sets font height scale.
		/// </summary>
		public float FontHeight
		{
			get
			{
				float height = 0;
				int retval = ImGearVectorApi.ImGearVectorTextObjectGetFontHeight(A, ref height);
				return height;
			}
			set
			{
				ImGearVectorApi.ImGearVectorTextObjectSetFontHeight(A, value);
			}
		}
		
		/// <summary>
		/// Gets or sets bottom of character line.
		/// </summary>
		public float CharBase
		{
			get
			{
				float charBase = 0;
				ImGearVectorApi.ImGearVectorTextObjectGetCharBase(A, ref charBase);
				return charBase;
			}
			set
			{
				ImGearVectorApi.ImGearVectorTextObjectSetCharBase(A, value);
			}
		}
		
		/// <summary>
		/// Gets or sets top of character line.
		/// </summary>
		public float CharUp
		{
			get
			{
				float charUp = 0;
				int retval = ImGearVectorApi.ImGearVectorTextObjectGetCharTop(A, ref charUp);
				return charUp;
			}
			set
			{
				ImGearVectorApi.ImGearVectorTextObjectSetCharTop(A, value);
			}
		}

		/// <summary>
		/// Gets or sets spacing value between adjacent characters in object. 
		/// </summary>
		public float CharSpacing
		{
			get
			{
				float charSpacing = 0;
				ImGearVectorApi.ImGearVectorTextObjectGetCharSpacing(A, ref charSpacing);
				return charSpacing;
			}
			set
			{
				int retval = ImGearVectorApi.ImGearVectorTextObjectSetCharSpacing(A, value);
			}
		}
		
		/// <summary>
		/// Returns color used drawing text object.
		/// </summary>
		/// <returns>	Text color. </returns>
		public ImGearVectorColorEx GetTextColor()
		{
			ImGearVectorColorEx color = new ImGearVectorColorEx();
			ImGearVectorApi.ImGearVectorTextObjectGetColor(A, ref color);
			return color;
		}

		/// <summary>
		/// Sets color used drawing text object. 
		/// </summary>
		/// <param name="value">
		/// Text color.
		/// </param>
		public void SetTextColor(ImGearVectorColorEx value)
		{
			ImGearVectorApi.ImGearVectorTextObjectSetColor(A, value);
		}

		/// <summary>
		/// Copies the settings of the given text object to this one. 
		/// </summary>
		/// <param name="textObject">
		/// Source text object.
		/// </param>
		public void CopySettingsFrom(ImGearVectorTextObject textObject)
		{
			// Reads textObject.A, so a null source throws before anything is copied.
			int retval = ImGearVectorApi.ImGearVectorTextObjectCopySettingsFrom(A, textObject.A);
		}

		/// <summary>
		/// Retrieves the length of the given text, or of the object's own text when null. 
		/// </summary>
		/// <param name="text">
		/// Text
		/// </param>
		/// <returns>
		/// Text length.
		/// </returns>
		public float GetTextWidth(string text)
		{
			float length = 0;
			// With null, the object's own Text is measured. That text is re-read through the
			// 1024-byte buffer of the Text getter.
			if (text == null)
				ImGearVectorApi.ImGearVectorTextObjectGetTextLength( A, ImGearVectorUtils.UnicodeStringToUtf(Text), ref length );
			else
			{
				int retval = ImGearVectorApi.ImGearVectorTextObjectGetTextLength( A, ImGearVectorUtils.UnicodeStringToUtf(text), ref length );
			}
			return length;
		}

		/// <summary>
		/// Gets or sets flags specifying how text is drawn: first bit - italic 
		/// </summary>
		public int Flags
		{
			get
			{
				int newFlags = 0;
				ImGearVectorApi.ImGearVectorTextObjectGetFlags(A, ref newFlags);
				return newFlags;
			}
			set
			{
				int retval = ImGearVectorApi.ImGearVectorTextObjectSetFlags(A, value);
			}
		}
    };

	/// <summary>
	/// Represents an ImGearVectorEntityText.
	/// </summary>
	public class ImGearVectorEntityText : ImGearVectorEntity
    {
		/// <summary>
		/// Constructs a new ImGearVectorEntityText object. 
		/// </summary>
		/// <param name="handle">Internal handle</param>
		internal ImGearVectorEntityText(IntPtr handle): base(handle)
		{
		}

		/// <summary>
		/// Returns text objects count.
		/// </summary>
		public int TextObjectCount
		{
			get
			{
				int count = 0;
				ImGearVectorApi.ImGearVectorTextEntityGetTextObjectCount(A, ref count);
				return count;
			}
		}

		/// <summary>
		/// Gets a specific text object. 
		/// </summary>
		/// <param name="index">
		/// Object index.
		/// </param>
		/// <returns>ImGearVectorTextObject object</returns>
		public ImGearVectorTextObject GetTextObject(int index)
		{
			IntPtr retval = IntPtr.Zero;
			int IG_retval = ImGearVectorApi.ImGearVectorTextEntityGetTextObject(A, index, ref retval);
			// A zero handle, for example from an index the native side rejects, is returned as
			// null.
			if (retval == IntPtr.Zero)
				return null;
			return new ImGearVectorTextObject(retval);

		}

		/// <summary>
		/// Creates and/or returns new text object. 
		/// </summary>
		/// <param name="index">
		/// Object index.
		/// </param>
		/// <returns>ImGearVectorTextObject object</returns>
		public ImGearVectorTextObject CreateTextObject(int index)
		{
			IntPtr retval = IntPtr.Zero;
			int IG_retval = ImGearVectorApi.ImGearVectorTextEntityCreateTextObjectByIdx(A, index, ref retval);
			// As with GetTextObject, a zero handle gives null rather than a wrapper.
			if (retval == IntPtr.Zero)
				return null;
			return new ImGearVectorTextObject(retval);
		}

		/// <summary>
		/// Deletes a text object. 
		/// </summary>
		/// <param name="index">
		/// Object index.
		/// </param>
		public void DeleteTextObject(int index)
		{
			int retval = ImGearVectorApi.ImGearVectorTextEntityDeleteTextObjectByIdx(A, index);
		}

		/// <summary>
		/// Gets or sets text aligning method. 
		/// </summary>
		public int Alignment
		{
			get
			{
				int align = 0;
				ImGearVectorApi.ImGearVectorTextEntityGetAlign(A, ref align);
				return align;
			}
			set
			{
				int retval = ImGearVectorApi.ImGearVectorTextEntitySetAlign(A, value);
			}
		}

		/// <summary>
		/// Gets or sets the aligning point. 
		/// </summary>
		public ImGearVectorPoint2D GetAlignPoint()
		{
			ImGearVectorPoint2D point = new ImGearVectorPoint2D();
			ImGearVectorApi.ImGearVectorEntityGetAlignPoint(A, ref point);
			return point;
		}
		/// <param name="value">
		/// Aligning point.
		/// </param>
		public void SetAlignPoint(ImGearVectorPoint2D value)
		{
			// The point is passed by ref to match the native signature. It is the method's own
			// copy, so the caller's variable is not touched.
			int retval = ImGearVectorApi.ImGearVectorEntitySetAlignPoint(A, ref value);
		}

		/// <summary>
		/// Returns restrict point. 
		/// </summary>
		/// <returns>
		/// Aligning point. 
		/// </returns>
		public ImGearVectorPoint2D GetRestrictPoint()
		{
			ImGearVectorPoint2D point = new ImGearVectorPoint2D();
			int retval = ImGearVectorApi.ImGearVectorEntityGetRestrictPoint(A, ref point);
			return point;
		}
		/// <param name="value">
		/// Aligning point.
		/// </param>
		public void SetRestrictPoint(ImGearVectorPoint2D value)
		{
			ImGearVectorApi.ImGearVectorEntitySetRestrictPoint(A, ref value);
		}

		/// <summary>
		/// Gets or sets current base line. 
		/// </summary>
		public float BaseLine
		{
			get
			{
				float baselineY = 0;
				int retval = ImGearVectorApi.ImGearVectorTextEntityGetBaselineY(A, ref baselineY);
				return baselineY;
			}
			set
			{
				int retval = ImGearVectorApi.ImGearVectorTextEntitySetBaselineY(A, value);
			}
		}

		/// <summary>
		/// Copies the settings of the given text entity to this one. 
		/// </summary>
		/// <param name="textEntity">
		/// Source entity.
		/// </param>
		public void CopySettingsFrom(ImGearVectorEntityText textEntity)
		{
			// Reads textEntity.A, so passing null throws a NullReferenceException.
			ImGearVectorApi.ImGearVectorTextEntityCopySettingsFrom(A, textEntity.A);
		}
	}
}
