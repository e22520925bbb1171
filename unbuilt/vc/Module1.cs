/*
 * Static helpers that act as constructors, destructors, assignments and accessors for native
 * structures reached through raw pointers, each reading or writing fixed byte offsets. The barcode
 * path starts at aoi, which fills a CBarcodeParam embedded at offset 8 of a CBarcode through aqy.
 * aru then turns such a parameter block into a BarcodeDetection filter, using ars to expand the
 * type bitmask into PixBarcodeType values, while art maps one type back to a mask bit.
 * CBarcodeResult accessors expose a text pointer, numeric fields and a position box, and apu
 * copies that box into either of two parallelogram layouts. Other members zero or copy string and
 * buffer headers, grow buffers by half plus seven, pair profiling start and end events, and invert
 * image bytes in place.
 */
using Native;
using PixTools;
using PixTools.PixIp;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

internal partial class Module1
{
	/// <summary>
	/// Placement form: returns _Where unchanged and allocates nothing, ignoring size and placement;
	/// the overloads taking the j and g placement tags and the two-argument form behave the same
	/// way.
	/// </summary>
	internal unsafe static void* @new(uint size, void* _Where, h.__clr_placement_new_t placement)
	{
		return _Where;
	}

	internal unsafe static void delete(void* pointer, void* where, h.__clr_placement_new_t placement)
	{
	}

	/// <summary>
	/// Assignment that copies the single 4-byte value of codePage into self and returns self so
	/// assignments can chain.
	/// </summary>
	[SpecialName]
	internal unsafe static Native.CodePage8* amy(Native.CodePage8* self, Native.CodePage8* codePage)
	{
		*(int*)self = *(int*)codePage;
		return self;
	}

	internal unsafe static void ank(std.exception_ptr* self)
	{
		__ExceptionPtrDestroy(self);
	}

	/// <summary>
	/// Assignment: __ExceptionPtrCopy does the copy, and self is returned for chaining.
	/// </summary>
	[SpecialName]
	internal unsafe static std.exception_ptr* anl(std.exception_ptr* self, std.exception_ptr* _Rhs)
	{
		__ExceptionPtrCopy(self, _Rhs);
		return self;
	}

	/// <summary>
	/// Copies only the first 4-byte field from _Right and clears the field at offset 4 of self; anp
	/// below copies the same field but leaves offset 4 as it was.
	/// </summary>
	[SpecialName]
	internal unsafe static std._Iterator_base12* ano(std._Iterator_base12* self, std._Iterator_base12* _Right)
	{
		*(int*)((global::System.IntPtr)self + 4) = 0;
		*(int*)self = *(int*)_Right;
		return self;
	}

	internal unsafe static std._Iterator_base12* anp(std._Iterator_base12* self, std._Iterator_base12* _Right)
	{
		*(int*)self = *(int*)_Right;
		return self;
	}

	/// <summary>
	/// Nulls the stored object pointer; anw reads the same slot back as an IObject pointer, so it
	/// yields null until something else fills the slot.
	/// </summary>
	internal unsafe static stdapi.PObject* anu(stdapi.PObject* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal unsafe static stdapi.IObject* anw(stdapi.PObject* self)
	{
		return (stdapi.IObject*)*(int*)self;
	}

	/// <summary>
	/// Assignment that copies nothing and returns self unchanged; aoa behaves the same way.
	/// </summary>
	[SpecialName]
	internal unsafe static stdapi.CFactoryOutletHelper* anz(stdapi.CFactoryOutletHelper* self, stdapi.CFactoryOutletHelper* other)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static CStdRunLine* aoa(CStdRunLine* self, CStdRunLine* other)
	{
		return self;
	}

	/// <summary>
	/// Returns 1 when aqy rejects the number or the search order, 2 when the settings were stored
	/// but fail the type check below, and 0 otherwise. On a 2 result the parameter block has
	/// already been overwritten.
	/// </summary>
	internal unsafe static int aoi(CBarcode* self, int* pBarcodeTypes, int nBarcodeTypesCount, int nBarcodeSearchOrder, int nBarcodeWidth, int nBarcodeHeight, int nBarcodeOrientation, int nBarcodeQuality, int nBarcodeChecksum, int nBarcodeSpotfilterSize, int nBarcodeNumber, int nBarcodeMinLength, int nBarcodeFixedLen, int nBarcodeMaxTime)
	{
		if (aqy((CBarcodeParam*)((global::System.IntPtr)self + 8), pBarcodeTypes, nBarcodeTypesCount, nBarcodeSearchOrder, nBarcodeWidth, nBarcodeHeight, nBarcodeOrientation, nBarcodeQuality, nBarcodeChecksum, nBarcodeSpotfilterSize, nBarcodeNumber, nBarcodeMinLength, nBarcodeFixedLen, nBarcodeMaxTime) != 0)
		{
			return 1;
		}
		else
		{
			// The mask at offset 8 of self is offset 0 of the parameter block, the OR of the
			// requested types. The check fails when vy is false and the mask has any bit that wi
			// lacks. For example, mask 1025 against wi 1 gives 1025 != 1, so the result is 2.
			if (!vy && (wi | *(int*)((global::System.IntPtr)self + 8)) != wi)
			{
				return 2;
			}
			else
			{
				return 0;
			}
		}
	}

	/// <summary>
	/// Offset 40 of CBarcode is offset 32 of the embedded parameter block, the same orientation
	/// slot that aqy fills. This lets orientation change without revalidating anything, and it
	/// always reports 0.
	/// </summary>
	internal unsafe static int aoj(CBarcode* self, int nBarcodeOrientation)
	{
		*(int*)((global::System.IntPtr)self + 40) = nBarcodeOrientation;
		return 0;
	}

	/// <summary>
	/// Changes only the three search-order ranks of the embedded block and returns the result of
	/// aos: 0, or 1 for an unknown order.
	/// </summary>
	internal unsafe static int aok(CBarcode* self, int nBarcodeSearchOrder)
	{
		return aos((CBarcodeParam*)((global::System.IntPtr)self + 8), nBarcodeSearchOrder);
	}

	internal unsafe static int aol(CBarcode* self, int nBarcodeNumber)
	{
		return aot((CBarcodeParam*)((global::System.IntPtr)self + 8), nBarcodeNumber);
	}

	/// <summary>
	/// Replaces the whole type mask. It always returns 0 because aqz has no failure path.
	/// </summary>
	internal unsafe static int aom(CBarcode* self, int* pBarcodeTypes, int nBarcodeTypseCount)
	{
		aqz((CBarcodeParam*)((global::System.IntPtr)self + 8), pBarcodeTypes, nBarcodeTypseCount);
		return 0;
	}

	/// <summary>
	/// Sets the byte at offset 40 of the parameter block, the checksum flag aqy derives from
	/// nBarcodeChecksum, so aru will later turn on UseChecksum.
	/// </summary>
	internal unsafe static void aon(CBarcode* self)
	{
		aou((CBarcodeParam*)((global::System.IntPtr)self + 8));
	}

	internal unsafe static void aor(CBarcodeParam* self)
	{
	}

	/// <summary>
	/// Assigns ranks 1 to 3 to the three slots at offsets 48, 52 and 56, where 0 means the slot is
	/// unused. All three are cleared first, so an unknown order returns 1 with every slot at 0.
	/// Order 1 is accepted and leaves every slot at 0.
	/// </summary>
	internal unsafe static int aos(CBarcodeParam* self, int nBarcodeSearchOrder)
	{
		*(int*)((global::System.IntPtr)self + 48) = 0;
		*(int*)((global::System.IntPtr)self + 52) = 0;
		*(int*)((global::System.IntPtr)self + 56) = 0;
		// Example: order 6 gives 48=1, 52=3, 56=2. Orders 0 and 5 are the same full 1, 2, 3
		// ranking.
		switch (nBarcodeSearchOrder)
		{
			case 0:
			case 5:
				*(int*)((global::System.IntPtr)self + 48) = 1;
				*(int*)((global::System.IntPtr)self + 52) = 2;
				*(int*)((global::System.IntPtr)self + 56) = 3;
				break;
			case 1:
				break;
			case 2:
				*(int*)((global::System.IntPtr)self + 48) = 1;
				break;
			case 3:
				*(int*)((global::System.IntPtr)self + 48) = 1;
				*(int*)((global::System.IntPtr)self + 52) = 2;
				break;
			case 4:
				*(int*)((global::System.IntPtr)self + 48) = 1;
				*(int*)((global::System.IntPtr)self + 56) = 2;
				break;
			case 6:
				*(int*)((global::System.IntPtr)self + 48) = 1;
				*(int*)((global::System.IntPtr)self + 52) = 3;
				*(int*)((global::System.IntPtr)self + 56) = 2;
				break;
			case 7:
				*(int*)((global::System.IntPtr)self + 52) = 1;
				break;
			case 8:
				*(int*)((global::System.IntPtr)self + 48) = 2;
				*(int*)((global::System.IntPtr)self + 52) = 1;
				break;
			case 9:
				*(int*)((global::System.IntPtr)self + 52) = 1;
				*(int*)((global::System.IntPtr)self + 56) = 2;
				break;
			case 10:
				*(int*)((global::System.IntPtr)self + 48) = 2;
				*(int*)((global::System.IntPtr)self + 52) = 1;
				*(int*)((global::System.IntPtr)self + 56) = 3;
				break;
			case 11:
				*(int*)((global::System.IntPtr)self + 48) = 3;
				*(int*)((global::System.IntPtr)self + 52) = 1;
				*(int*)((global::System.IntPtr)self + 56) = 2;
				break;
			case 12:
				*(int*)((global::System.IntPtr)self + 56) = 1;
				break;
			case 13:
				*(int*)((global::System.IntPtr)self + 48) = 2;
				*(int*)((global::System.IntPtr)self + 56) = 1;
				break;
			case 14:
				*(int*)((global::System.IntPtr)self + 52) = 2;
				*(int*)((global::System.IntPtr)self + 56) = 1;
				break;
			case 15:
				*(int*)((global::System.IntPtr)self + 48) = 2;
				*(int*)((global::System.IntPtr)self + 52) = 3;
				*(int*)((global::System.IntPtr)self + 56) = 1;
				break;
			case 16:
				*(int*)((global::System.IntPtr)self + 48) = 3;
				*(int*)((global::System.IntPtr)self + 52) = 2;
				*(int*)((global::System.IntPtr)self + 56) = 1;
				break;
			// Any value outside 0..16 is rejected.
			default:
				return 1;
		}
		return 0;
	}

	internal unsafe static void aou(CBarcodeParam* self)
	{
		*(sbyte*)((global::System.IntPtr)self + 40) = 1;
	}

	internal unsafe static stdapi.cb* aov(stdapi.cb* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// Works on the single pointer stored in a ch and treats it as a zero-terminated byte string.
	/// </summary>
	internal unsafe static void aow(Native.ch* self)
	{
		int empty;
		sbyte* text;

		int value = *(int*)self;
		text = (sbyte*)value;
		if ((text != null && *text != 0))
		{
			empty = 0;
		}
		else
		{
			empty = 1;
		}
		// Only a non-empty string is passed to bxv with 0, and the result replaces the stored
		// pointer. A null or empty pointer is left as it is, so calling this twice on an emptied
		// value does nothing more.
		if (((byte)empty) == 0)
		{
			*(int*)self = bxv(value, 0);
		}
	}

	internal unsafe static void aox(Native.ch* self)
	{
		aow(self);
	}

	internal unsafe static Native.ch* aoy(Native.ch* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// Same steps as aow for 16-bit text: the first character is read as a ushort, and bxw is
	/// called instead of bxv.
	/// </summary>
	internal unsafe static void aoz(Native.cj* self)
	{
		int empty;
		char* text;

		int value = *(int*)self;
		text = (char*)value;
		if ((((global::System.IntPtr)text != global::System.IntPtr.Zero) && *(ushort*)text != 0))
		{
			empty = 0;
		}
		else
		{
			empty = 1;
		}
		if (((byte)empty) == 0)
		{
			*(int*)self = bxw(value, 0);
		}
	}

	internal unsafe static void apa(Native.cj* self)
	{
		aoz(self);
	}

	internal unsafe static Native.cj* apb(Native.cj* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// Returns true when the stored pointer is null or points at a terminating zero, and false only
	/// when the string has at least one character. apd applies the same rule to 16-bit text.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool apc(Native.ch* self)
	{
		int empty;
		sbyte* text = (sbyte*)*(int*)self;
		if ((text != null && *text != 0))
		{
			empty = 0;
		}
		else
		{
			empty = 1;
		}
		return ((byte)empty) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool apd(Native.cj* self)
	{
		int empty;
		char* text = (char*)*(int*)self;
		if (((global::System.IntPtr)text != global::System.IntPtr.Zero) && *(ushort*)text != 0)
		{
			empty = 0;
		}
		else
		{
			empty = 1;
		}
		return ((byte)empty) != 0;
	}

	/// <summary>
	/// Null-or-empty test on a raw pointer: both null and a pointer to a zero byte give true. apf
	/// is the 16-bit form.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ape(sbyte* p)
	{
		int empty;
		if (p != null && *p != 0)
		{
			empty = 0;
		}		
		else
		{
			empty = 1;
		}
		return (byte)empty != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool apf(char* p)
	{
		int empty;
		if (((global::System.IntPtr)p != global::System.IntPtr.Zero) && *(ushort*)p != 0)
		{
			empty = 0;
		}		
		else
		{
			empty = 1;
		}
		return (byte)empty != 0;
	}

	internal unsafe static void* @new(uint size, void* _Where, j.__clr_placement_new_t placement)
	{
		return _Where;
	}

	internal unsafe static void delete(void* pointer, void* where, j.__clr_placement_new_t placement)
	{
	}

	/// <summary>
	/// Reads the String8 as the same single-pointer layout as ch and runs aow on it.
	/// </summary>
	internal unsafe static void apg(Native.String8* self)
	{
		aow((Native.ch*)self);
	}

	/// <summary>
	/// Zeroes three 4-byte fields. apj, aqc, aqi, aqj, arz and asi build the same shape, and the
	/// casts in apk, apz, aqk and aqv show these builders share a collection layout.
	/// </summary>
	internal unsafe static Native.Text.StringBuilder8* aph(Native.Text.StringBuilder8* self)
	{
		*(int*)self = 0;
		*(int*)((global::System.IntPtr)self + 4) = 0;
		*(int*)((global::System.IntPtr)self + 8) = 0;
		
		return self;
	}

	internal unsafe static Native.Text.bg* apj(Native.Text.bg* self)
	{
		*(int*)self = 0;
		*(int*)((global::System.IntPtr)self + 4) = 0;
		*(int*)((global::System.IntPtr)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Passes 0 to aqe, the routine aqg calls with a grown capacity.
	/// </summary>
	internal unsafe static void apk(Native.Text.bg* self)
	{
		aqe((Native.Collections.ce*)self, 0);
	}

	/// <summary>
	/// Copy construction: apx does the field copy, and self is returned.
	/// </summary>
	internal unsafe static CBarcodeResult* apo(CBarcodeResult* self, CBarcodeResult* barcodeResult)
	{
		apx(self, barcodeResult);
		return self;
	}

	/// <summary>
	/// Returns the pointer stored at offset 4 itself, not a copy of the text it points to.
	/// </summary>
	internal unsafe static sbyte* app(CBarcodeResult* self)
	{
		return (sbyte*)*(int*)((global::System.IntPtr)self + 4);
	}

	internal unsafe static int apq(CBarcodeResult* self)
	{
		return *(int*)((global::System.IntPtr)self + 12);
	}

	internal unsafe static int apr(CBarcodeResult* self)
	{
		return *(int*)((global::System.IntPtr)self + 16);
	}

	/// <summary>
	/// aps reads, and apw below writes, the same 16-bit value at offset 20.
	/// </summary>
	internal unsafe static short aps(CBarcodeResult* self)
	{
		return *(short*)((global::System.IntPtr)self + 20);
	}

	/// <summary>
	/// Offsets 24, 28, 32 and 36 hold X, Y, width and height. Both apu overloads copy these same
	/// four values into other shapes.
	/// </summary>
	internal unsafe static void apt(CBarcodeResult* self, int* pPosX, int* pPosY, int* pWidth, int* pHeight)
	{
		*pPosX = *(int*)((global::System.IntPtr)self + 24);
		*pPosY = *(int*)((global::System.IntPtr)self + 28);
		*pWidth = *(int*)((global::System.IntPtr)self + 32);
		*pHeight = *(int*)((global::System.IntPtr)self + 36);
	}

	/// <summary>
	/// Integer layout: X and Y go to offsets 0 and 4, width to 8 and height to 20, with 12 and 16
	/// cleared. Example: a box at (10, 20) of size 30 by 40 gives 10, 20, 30, 0, 0, 40.
	/// </summary>
	internal unsafe static void apu(CBarcodeResult* self, Native.Parallelogram* geom)
	{
		*(int*)((global::System.IntPtr)geom + 4) = *(int*)((global::System.IntPtr)self + 28);
		*(int*)geom = *(int*)((global::System.IntPtr)self + 24);
		*(int*)((global::System.IntPtr)geom + 20) = *(int*)((global::System.IntPtr)self + 36);
		*(int*)((global::System.IntPtr)geom + 16) = 0;
		*(int*)((global::System.IntPtr)geom + 12) = 0;
		*(int*)((global::System.IntPtr)geom + 8) = *(int*)((global::System.IntPtr)self + 32);
	}

	/// <summary>
	/// Double layout: unlike the integer overload, Y goes to the first field at offset 0 and X to
	/// offset 8. Width is written to 24, height to 32, and offsets 16 and 40 are cleared. The same
	/// box gives 20.0, 10.0, 0.0, 30.0, 40.0, 0.0.
	/// </summary>
	internal unsafe static void apu(CBarcodeResult* self, PIX_DPGRAM* pPgram)
	{
		*(double*)pPgram = *(int*)((global::System.IntPtr)self + 28);
		*(double*)((global::System.IntPtr)pPgram + 8) = *(int*)((global::System.IntPtr)self + 24);
		*(double*)((global::System.IntPtr)pPgram + 32) = *(int*)((global::System.IntPtr)self + 36);
		*(double*)((global::System.IntPtr)pPgram + 40) = 0.0;
		*(double*)((global::System.IntPtr)pPgram + 16) = 0.0;
		*(double*)((global::System.IntPtr)pPgram + 24) = *(int*)((global::System.IntPtr)self + 32);
	}

	internal unsafe static void apw(CBarcodeResult* self, short StringQval)
	{
		*(short*)((global::System.IntPtr)self + 20) = StringQval;
	}

	internal unsafe static void apz(Native.Text.StringBuilder8* self)
	{
		aqe((Native.Collections.ce*)self, 0);
	}

	/// <summary>
	/// Appends one character at a time through aqd until the terminator, so "ab" makes two calls.
	/// Null or empty input appends nothing.
	/// </summary>
	internal unsafe static void aqa(Native.Text.bg* self, sbyte* s)
	{
		if ((s != null && *s != 0))
		{
			do
			{
				aqd((Native.Collections.ce*)self, s);
				s = s + 1;
			}
			while (*s != 0);
		}
	}

	internal unsafe static void aqb(Native.Collections.ce* self)
	{
		aqe(self, 0);
	}

	/// <summary>
	/// Two-field and three-field constructors like this one zero every field, so a fresh header has
	/// no buffer and a size of 0.
	/// </summary>
	internal unsafe static Native.Collections.ce* aqc(Native.Collections.ce* self)
	{
		*(int*)self = 0;
		*(int*)((global::System.IntPtr)self + 4) = 0;
		*(int*)((global::System.IntPtr)self + 8) = 0;
		return self;
	}

	internal unsafe static Native.Collections.cm* aqf(Native.Collections.cm* self)
	{
		*(int*)self = 0;
		*(int*)((global::System.IntPtr)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// Requests about one and a half times minCapacity plus 7. Example: 10 + (10 &gt;&gt; 1) + 7 =
	/// 22. asm uses the same formula for fv.
	/// </summary>
	internal unsafe static void aqg(Native.Collections.ce* self, int minCapacity)
	{
		aqe(self, minCapacity + (minCapacity >> 1) + 7);
	}

	internal unsafe static void* @new(uint size, void* _Where, g.__clr_placement_new_t placement)
	{
		return _Where;
	}

	internal unsafe static void delete(void* pointer, void* where, g.__clr_placement_new_t placement)
	{
	}

	internal unsafe static void* @new(uint _Size, void* _Where)
	{
		return _Where;
	}

	internal unsafe static Native.String* amz(Native.String* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal unsafe static void aqh(Native.String* self)
	{
		aoz((Native.cj*)self);
	}

	internal unsafe static Native.Text.StringBuilder* aqi(Native.Text.StringBuilder* self)
	{
		*(int*)self = 0;
		*(int*)((global::System.IntPtr)self + 4) = 0;
		*(int*)((global::System.IntPtr)self + 8) = 0;
		return self;
	}

	internal unsafe static Native.Text.bf* aqj(Native.Text.bf* self)
	{
		*(int*)self = 0;
		*(int*)((global::System.IntPtr)self + 4) = 0;
		*(int*)((global::System.IntPtr)self + 8) = 0;
		return self;
	}

	internal unsafe static void aqk(Native.Text.bf* self)
	{
		asr((Native.Collections.cf*)self, 0);
	}

	/// <summary>
	/// Returns int.MaxValue, 2147483647.
	/// </summary>
	internal static int aql()
	{
		return 2147483647;
	}

	internal unsafe static void* aqn(uint _Bytes)
	{
		return @new(_Bytes);
	}

	/// <summary>
	/// Copies the image handle and calls ImgDataLink on it, so both objects hold the same handle.
	/// </summary>
	[SpecialName]
	internal unsafe static PImgData* aqp(PImgData* self, PImgData* Image)
	{
		int image = *(int*)Image;
		*(int*)self = image;
		ImgDataLink(image);
		return self;
	}

	/// <summary>
	/// Sets the first field to -1 and keeps szName only as a pointer, so the name text must stay
	/// valid for as long as the point is used.
	/// </summary>
	internal unsafe static stdapiprofiler.CProfilePoint* aqr(stdapiprofiler.CProfilePoint* self, sbyte* szName)
	{
		*(int*)self = -1;
		*(int*)((global::System.IntPtr)self + 4) = (int)szName;
		return self;
	}

	/// <summary>
	/// Stores the point and writes event 1 for it. aqt later writes event 2 for the stored point,
	/// so an interval built here should be ended with aqt to pair the events.
	/// </summary>
	internal unsafe static stdapiprofiler.CProfileInterval* aqs(stdapiprofiler.CProfileInterval* self, stdapiprofiler.CProfilePoint* pProfilePoint)
	{
		*(int*)self = (int)pProfilePoint;
		StdApiWriteProfile((stdapi.SProfilePoint*)pProfilePoint, 1);
		return self;
	}

	internal unsafe static void aqt(stdapiprofiler.CProfileInterval* self)
	{
		StdApiWriteProfile((stdapi.SProfilePoint*)*(int*)self, 2);
	}

	/// <summary>
	/// Member-wise copy of both 4-byte fields; asj does the same for ci.
	/// </summary>
	[SpecialName]
	internal unsafe static Native.IO.PartOfPath* aqu(Native.IO.PartOfPath* self, Native.IO.PartOfPath* part)
	{
		*(int*)self = *(int*)part;
		*(int*)((global::System.IntPtr)self + 4) = *(int*)((global::System.IntPtr)part + 4);
		return self;
	}

	internal unsafe static void aqv(Native.Text.StringBuilder* self)
	{
		asr((Native.Collections.cf*)self, 0);
	}

	/// <summary>
	/// Validates the number through aot and the search order through aos before writing anything
	/// else. A failure returns 1, and the fields after offset 4 keep their old values.
	/// </summary>
	internal unsafe static int aqy(CBarcodeParam* self, int* pBarcodeTypes, int nBarcodeTypesCount, int nBarcodeSearchOrder, int nBarcodeWidth, int nBarcodeHeight, int nBarcodeOrientation, int nBarcodeQuality, int nBarcodeChecksum, int nBarcodeSpotfilterSize, int nBarcodeNumber, int nBarcodeMinLength, int nBarcodeFixedLen, int nBarcodeMaxTime)
	{
		if (aot(self, nBarcodeNumber) != 0)
		{
			return 1;
		}
		else
		{
			if (aos(self, nBarcodeSearchOrder) != 0)
			{
				return 1;
			}
			else
			{
				// Each dimension is stored both raw and divided by 2540.0. For example, a width of
				// 5080 stores 5080 at offset 8 and 2.0 at offset 16.
				aqz(self, pBarcodeTypes, nBarcodeTypesCount);
				*(int*)((global::System.IntPtr)self + 8) = nBarcodeWidth;
				*(double*)((global::System.IntPtr)self + 16) = nBarcodeWidth / 2540.0;
				*(int*)((global::System.IntPtr)self + 12) = nBarcodeHeight;
				*(double*)((global::System.IntPtr)self + 24) = nBarcodeHeight / 2540.0;
				*(int*)((global::System.IntPtr)self + 32) = nBarcodeOrientation;
				*(int*)((global::System.IntPtr)self + 36) = nBarcodeQuality;
				// Any non-zero value turns the checksum flag on.
				if (nBarcodeChecksum == 0)
				{
					*(sbyte*)((global::System.IntPtr)self + 40) = 0;
				}
				else
				{
					*(sbyte*)((global::System.IntPtr)self + 40) = 1;
				}
				*(int*)((global::System.IntPtr)self + 44) = nBarcodeSpotfilterSize;
				*(int*)((global::System.IntPtr)self + 64) = nBarcodeMinLength;
				// Any non-zero nBarcodeFixedLen sets the fixed-length byte at offset 68.
				if (nBarcodeFixedLen == 0)
				{
					*(sbyte*)((global::System.IntPtr)self + 68) = 0;
				}
				else
				{
					*(sbyte*)((global::System.IntPtr)self + 68) = 1;
				}
				*(int*)((global::System.IntPtr)self + 72) = nBarcodeMaxTime;
				return 0;
			}
		}
	}

	/// <summary>
	/// Clears offsets 0 and 4, then ORs every entry into offset 0. Example: {1, 1024} gives 1025.
	/// </summary>
	internal unsafe static void aqz(CBarcodeParam* self, int* pBarcodeTypes, int nBarcodeTypesCount)
	{
		*(int*)self = 0;
		*(int*)((global::System.IntPtr)self + 4) = 0;
		int index = 0;
		// A zero or negative count leaves the mask at 0 and never reads pBarcodeTypes.
		if (0 < nBarcodeTypesCount)
		{
			do
			{
				*(int*)self = *(int*)self | pBarcodeTypes[index];
				index = index + 1;
			}
			while (index < nBarcodeTypesCount);
		}
	}

	/// <summary>
	/// Destructor thunk: byd runs first, and the object is freed only when bit 1 of flags is set.
	/// self is returned even after it has been freed.
	/// </summary>
	internal unsafe static void* arl(Native.Threading.Thread* self, uint flags)
	{
		byd(self);
		if ((flags & 1u) != 0u)
		{
			delete(self, 4u);
		}
		return self;
	}

	/// <summary>
	/// Complements each byte in place, so 0x0F becomes 0xF0. A null pointer or a zero count leaves
	/// memory untouched.
	/// </summary>
	internal unsafe static void ImgInvert(void* pBytes, uint byteCount)
	{
		if ((pBytes != null && byteCount != 0))
		{
			uint index = 0;
			if (0 < byteCount)
			{
				do
				{
					*(sbyte*)((global::System.IntPtr)pBytes + (int)index) = unchecked((sbyte)~*(byte*)((global::System.IntPtr)pBytes + (int)index));
					index = index + 1;
				}
				while (index < byteCount);
			}
		}
	}

	/// <summary>
	/// Expands a type bitmask by testing each known bit and appending the matching PixBarcodeType
	/// values to types. Bits that are not tested are ignored.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ars(int type, BarcodeDetection.BarcodeTypes types)
	{
		if ((type & 4) != 0)
		{
			types.Add(PixBarcodeType.Aztec);
		}
		if ((type & 1) != 0)
		{
			types.Add(PixBarcodeType.EAN8);
		}
		if ((type & 8388608) != 0)
		{
			types.Add(PixBarcodeType.DotCode);
		}
		if ((type & 16) != 0)
		{
			types.Add(PixBarcodeType.ITF);
		}
		if ((type & 2) != 0)
		{
			types.Add(PixBarcodeType.Code128);
		}
		if ((type & 128) != 0)
		{
			types.Add(PixBarcodeType.Maxicode);
		}
		if ((type & 1024) != 0)
		{
			types.Add(PixBarcodeType.QR);
		}
		if ((type & 32) != 0)
		{
			types.Add(PixBarcodeType.Codabar);
		}
		if ((type & 256) != 0)
		{
			types.Add(PixBarcodeType.PDF417);
		}
		if ((type & 512) != 0)
		{
			types.Add(PixBarcodeType.Code39);
		}
		if ((type & 4096) != 0)
		{
			types.Add(PixBarcodeType.Aimcode);
		}
		if ((type & 8192) != 0)
		{
			types.Add(PixBarcodeType.Code93);
		}
		if ((type & 2048) != 0)
		{
			types.Add(PixBarcodeType.Micro_QR);
		}
		if ((type & 64) != 0)
		{
			types.Add(PixBarcodeType.Code25);
		}
		if ((type & 8) != 0)
		{
			types.Add(PixBarcodeType.EAN13);
		}
		if ((type & 32768) != 0)
		{
			types.Add(PixBarcodeType.PLANET);
		}
		if ((type & 16384) != 0)
		{
			types.Add(PixBarcodeType.POSTNET);
		}
		// Bit 65536 also adds EAN8, so a mask with both bit 1 and bit 65536 adds EAN8 twice.
		if ((type & 65536) != 0)
		{
			types.Add(PixBarcodeType.EAN8);
		}
		if ((type & 262144) != 0)
		{
			types.Add(PixBarcodeType.RSS);
		}
		// A single bit adds three PDF-related types.
		if ((type & 524288) != 0)
		{
			types.Add(PixBarcodeType.MicropdfOptions);
			types.Add(PixBarcodeType.BarcodePdf417Options);
			types.Add(PixBarcodeType.PDF417_macro);
		}
		if ((type & 1048576) != 0)
		{
			types.Add(PixBarcodeType.CODE11);
		}
		if ((type & 33554432) != 0)
		{
			types.Add(PixBarcodeType.GS1DataBar);
		}
		if ((type & 67108864) != 0)
		{
			types.Add(PixBarcodeType.DataMatrixOptions);
		}
		if ((type & 134217728) != 0)
		{
			types.Add(PixBarcodeType.Code16K);
		}
		if ((type & 268435456) != 0)
		{
			types.Add(PixBarcodeType.S25);
		}
		if ((type & 1073741824) != 0)
		{
			types.Add(PixBarcodeType.USPS_IMB);
		}
		if ((type & 536870912) != 0)
		{
			types.Add(PixBarcodeType.OneCode);
		}
		// The result reflects the total count of types, so a list that already held entries gives
		// true even when no bit matched.
		bool result = types.Count != 0;
		return result;
	}

	/// <summary>
	/// Maps one type to a single mask bit, returning 0 for any type not listed. Several types share
	/// a bit, so this does not reverse ars: for example, Codabar and RSS_14 both give 32.
	/// </summary>
	internal static int art(PixBarcodeType type)
	{
		if (type == PixBarcodeType.Aztec)
		{
			return 4;
		}
		if (type == PixBarcodeType.Code25)
		{
			return 64;
		}
		if (type == PixBarcodeType.EAN8)
		{
			return 1;
		}
		if (type == PixBarcodeType.DotCode)
		{
			return 8388608;
		}
		if (type == PixBarcodeType.ITF)
		{
			return 16;
		}
		if (type == PixBarcodeType.Code128)
		{
			return 2;
		}
		// GS1_128 gives the same bit as Code128, and the same pattern applies to UPCA and EAN13
		// (8) and to Code25 and Code93_weak (64).
		if (type == PixBarcodeType.GS1_128)
		{
			return 2;
		}
		if (type == PixBarcodeType.Maxicode)
		{
			return 128;
		}
		if (type == PixBarcodeType.QR)
		{
			return 1024;
		}
		if (type == PixBarcodeType.Codabar)
		{
			return 32;
		}
		if (type == PixBarcodeType.RSS_14)
		{
			return 32;
		}
		if (type == PixBarcodeType.PDF417)
		{
			return 256;
		}
		if (type == PixBarcodeType.Code39)
		{
			return 512;
		}
		if (type == PixBarcodeType.OneCode)
		{
			return 536870912;
		}
		if (type == PixBarcodeType.USPS_IMB)
		{
			return 1073741824;
		}
		if (type == PixBarcodeType.Aimcode)
		{
			return 4096;
		}
		if (type == PixBarcodeType.Micro_QR)
		{
			return 2048;
		}
		if (type == PixBarcodeType.RSS)
		{
			return 262144;
		}
		if (type == PixBarcodeType.Code93_weak)
		{
			return 64;
		}
		if (type == PixBarcodeType.UPCA)
		{
			return 8;
		}
		if (type == PixBarcodeType.EAN13)
		{
			return 8;
		}
		if (type == PixBarcodeType.S25)
		{
			return 268435456;
		}
		if (type == PixBarcodeType.Code16K)
		{
			return 134217728;
		}
		if (type == PixBarcodeType.CODE11)
		{
			return 1048576;
		}
		if (type == PixBarcodeType.PLANET)
		{
			return 32768;
		}
		if (type == PixBarcodeType.POSTNET)
		{
			return 16384;
		}
		if (type == PixBarcodeType.GS1DataBar)
		{
			return 33554432;
		}
		if (type == PixBarcodeType.BarcodePdf417Options)
		{
			return 524288;
		}
		if (type == PixBarcodeType.PDF417_macro)
		{
			return 524288;
		}
		if (type == PixBarcodeType.MicropdfOptions)
		{
			return 524288;
		}
		if (type == PixBarcodeType.DataMatrixOptions)
		{
			return 67108864;
		}
		int result;
		if (type == PixBarcodeType.Code93)
		{
			result = 8192;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Fills filter from a parameter block and returns false when no type bit matched or the
	/// orientation code is unknown. The two feature flags are set before either check, and Types
	/// before the orientation check, so a false result can leave filter partly changed.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aru(CBarcodeParam* Param, BarcodeDetection filter)
	{
		filter.UseExtendedFeatures = true;
		filter.IncludeControlCharacters = true;
		BarcodeDetection.BarcodeTypes types = new BarcodeDetection.BarcodeTypes();
		if (!ars(*(int*)Param, types))
		{
			return false;
		}
		filter.Types = types;
		bool updateForStrong = false;
		// The swap below applies only when Code93 is the one requested type.
		if (types.Count == 1)
		{
			bool updateColor;
			if (types[0] != PixBarcodeType.Code93)
			{
				updateColor = updateForStrong;
			}
			else
			{
				updateColor = true;
			}
			updateForStrong = updateColor;
		}
		// Codes 0 and 3 map to Horizontal, 1 and 4 to Vertical, and 2 and 5 to Oriented.
		switch (*(int*)((global::System.IntPtr)Param + 32))
		{
			case 0:
			{
				filter.Orientation = BarcodeDetection.BarcodeOrientation.Horizontal;
			}
			break;
			case 1:
			{
				filter.Orientation = BarcodeDetection.BarcodeOrientation.Vertical;
			}
			break;
			case 2:
			{
				filter.Orientation = BarcodeDetection.BarcodeOrientation.Oriented;
			}
			break;
			case 3:
			{
				filter.Orientation = BarcodeDetection.BarcodeOrientation.Horizontal;
			}
			break;
			case 4:
			{
				filter.Orientation = BarcodeDetection.BarcodeOrientation.Vertical;
			}
			break;
			case 5:
			{
				filter.Orientation = BarcodeDetection.BarcodeOrientation.Oriented;
			}
			break;
			default:
			return false;
		}
		// Horizontal and Vertical trade places, while Oriented stays unchanged. For example, code
		// 3 with only Code93 ends as Vertical.
		if (updateForStrong)
		{
			if (filter.Orientation == BarcodeDetection.BarcodeOrientation.Horizontal)
			{
				filter.Orientation = BarcodeDetection.BarcodeOrientation.Vertical;
			}
			else if (filter.Orientation == BarcodeDetection.BarcodeOrientation.Vertical)
			{
				filter.Orientation = BarcodeDetection.BarcodeOrientation.Horizontal;
			}
		}
		// UseChecksum is only ever set to true here. When the flag is off, filter keeps whatever
		// value it already had.
		if (*(sbyte*)((global::System.IntPtr)Param + 40) != 0)
		{
			filter.UseChecksum = true;
		}
		return true;
	}

	/// <summary>
	/// Returns the buffer pointer at offset 4 advanced by i bytes. Callers must keep i within the
	/// buffer, since it is not compared with any length.
	/// </summary>
	internal unsafe static byte* arx(Native.Collections.fv* self, int i)
	{
		return (byte*)*(int*)((global::System.IntPtr)self + 4) + i;
	}

	/// <summary>
	/// Passes 0 to asn, the routine asm calls with a grown capacity.
	/// </summary>
	internal unsafe static void ary(Native.Collections.fv* self)
	{
		asn(self, 0);
	}

	internal unsafe static Native.Collections.fv* arz(Native.Collections.fv* self)
	{
		*(int*)self = 0;
		*(int*)((global::System.IntPtr)self + 4) = 0;
		*(int*)((global::System.IntPtr)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Offset 0 holds the length that asa returns, and offset 4 holds the data pointer that asb
	/// returns.
	/// </summary>
	internal unsafe static int asa(Native.Collections.fx* self)
	{
		return *(int*)self;
	}

	internal unsafe static byte* asb(Native.Collections.fx* self)
	{
		return (byte*)*(int*)((global::System.IntPtr)self + 4);
	}

	/// <summary>
	/// Passes the value at offset 0 of self as the position argument to asv, together with _Val.
	/// </summary>
	internal unsafe static void asd(std.fw* self, CBarcodeResult* _Val)
	{
		asv(self, *(int*)self, _Val);
	}

	/// <summary>
	/// Reads the 4-byte field at offset 4 and returns it as unsigned.
	/// </summary>
	internal unsafe static uint ase(std.fw* self)
	{
		return (uint)*(int*)((global::System.IntPtr)self + 4);
	}

	internal unsafe static imgbin.IImageWorkItem* asf(stdapi.cb* self)
	{
		return (imgbin.IImageWorkItem*)*(int*)self;
	}

	internal unsafe static void ash(Native.Collections.cf* self)
	{
		asr(self, 0);
	}

	internal unsafe static Native.Collections.cf* asi(Native.Collections.cf* self)
	{
		*(int*)self = 0;
		*(int*)((global::System.IntPtr)self + 4) = 0;
		*(int*)((global::System.IntPtr)self + 8) = 0;
		return self;
	}

	[SpecialName]
	internal unsafe static stdtk0.ci* asj(stdtk0.ci* self, stdtk0.ci* source)
	{
		*(int*)self = *(int*)source;
		*(int*)((global::System.IntPtr)self + 4) = *(int*)((global::System.IntPtr)source + 4);
		return self;
	}

	internal unsafe static void asm(Native.Collections.fv* self, int minCapacity)
	{
		asn(self, minCapacity + (minCapacity >> 1) + 7);
	}

	internal unsafe static Native.Collections.fx* aso(Native.Collections.fx* self)
	{
		*(int*)self = 0;
		*(int*)((global::System.IntPtr)self + 4) = 0;
		return self;
	}

	internal unsafe static void asp(std.gl* self)
	{
	}

	/// <summary>
	/// Reinterprets self as gm without changing the address; ast does the same for gw.
	/// </summary>
	internal unsafe static std.gm* asq(std.fw* self)
	{
		return (std.gm*)self;
	}

	internal unsafe static Native.Collections.cn* ass(Native.Collections.cn* self)
	{
		*(int*)self = 0;
		*(int*)((global::System.IntPtr)self + 4) = 0;
		return self;
	}

	internal unsafe static std.gm* ast(std.gw* self)
	{
		return (std.gm*)self;
	}

	/// <summary>
	/// Returns the same constant no matter what self holds.
	/// </summary>
	internal unsafe static uint asz(std.fw* self)
	{
		return 89478485;
	}
}
