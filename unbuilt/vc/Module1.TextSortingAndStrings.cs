/*
 * Helpers over raw memory for growable buffers, bidi text sorting and tag output. Buffers are read
 * at fixed byte offsets: for tt, uj and ui, offset 0 holds the start and offset 8 the storage end.
 * uj and ui also keep the used end at offset 4, so sizes and capacities are byte spans divided by
 * 24 or 2. Capacity helpers pick a target count, and allocators turn counts into memory, splitting
 * at 4096 bytes between att and new. bqx stores the direction fallback that bqy returns when cbt's
 * direction is unknown, and brq and brr write word and segment data into a TagBuffer.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using CaRE.DocumentObjects;
using CaRE.Geometry;
using Native;
using Native.BidirectionalText;
using Native.Collections;
using Native.Math;
using NetBridge;
using std;
using w;

internal partial class Module1
{
	/// <summary>
	/// Computes a new capacity for a buffer of 24-byte elements. The current capacity is the byte
	/// span from offset 0 to offset 8 divided by 24, and it grows by half. If growing would pass
	/// 178956970, that limit is returned; otherwise the larger of the grown size and _Newsize wins.
	/// Example: capacity 10 grows to 15, so _Newsize 12 yields 15 but _Newsize 20 yields 20.
	/// </summary>
	internal unsafe static uint bpl(tt *self, uint _Newsize)
	{
		uint oldCapacity = (uint)((*(int *)((byte *)self + 8) - *(int *)self) / 24);
		uint growth = oldCapacity >> 1;
		// The test is written as a subtraction so that it cannot itself overflow uint, as
		// oldCapacity + growth could.
		if (oldCapacity > 178956970u - growth)
		{
			return 178956970u;
		}
		uint geometricSize = growth + oldCapacity;
		uint result;
		if (geometricSize >= _Newsize)
		{
			result = geometricSize;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// bpm, bpn and bpt all forward to bpy with the buffer reinterpreted as tu; only bpn passes
	/// back bpy's returned pointer, and bpt does not use category.
	/// </summary>
	internal unsafe static void bpm(tt *self, ft *_First, ft *_Last, ft *_Dest)
	{
		Module1.bpy(_First, _Last, _Dest, (tu *)self);
	}

	internal unsafe static ft *bpn(tt *self, ft *_First, ft *_Last, ft *_Dest)
	{
		return Module1.bpy(_First, _Last, _Dest, (tu *)self);
	}

	/// <summary>
	/// This is the same element-count ceiling that bpl caps at and that bpp checks against.
	/// </summary>
	internal unsafe static uint bpo(tt *self)
	{
		return 178956970u;
	}

	/// <summary>
	/// Allocates room for _Count 24-byte elements. Counts above 178956970 reach aqm first; that
	/// ceiling keeps _Count * 24 within uint (178956970 * 24 = 4294967280). Requests of 4096 bytes
	/// or more go through att, smaller nonzero ones through new, and zero returns null. Example: 10
	/// elements are 240 bytes via new; 200 elements are 4800 bytes via att.
	/// </summary>
	internal unsafe static ft *bpp(tu *self, uint _Count)
	{
		if (_Count > 178956970u)
		{
			Module1.aqm();
		}
		uint byteCount = _Count * 24u;
		void *result;
		if (byteCount >= 4096u)
		{
			result = Module1.att(byteCount);
		}
		else if (byteCount != 0u)
		{
			result = Module1.@new(byteCount);
		}
		else
		{
			result = null;
		}
		return (ft *)result;
	}

	internal unsafe static tu *bpq(tu *self)
	{
		return self;
	}

	internal unsafe static gk *bps(gk *self)
	{
		return self;
	}

	internal unsafe static tu *cdi(tt *self)
	{
		return (tu *)self;
	}

	internal unsafe static void bpt(tt *self, ft *_First, ft *_Last, ft *_Dest, ml category)
	{
		Module1.bpy(_First, _Last, _Dest, (tu *)self);
	}

	/// <summary>
	/// Capacity in elements, computed with the same formula bpl starts from.
	/// </summary>
	internal unsafe static uint bpu(tt *self)
	{
		return (uint)((*(int *)((byte *)self + 8) - *(int *)self) / 24);
	}

	internal unsafe static uint bpv(tu *allocator)
	{
		return 178956970u;
	}

	internal unsafe static tu *cdj(tv *self)
	{
		return (tu *)self;
	}

	internal unsafe static void *bpw(ft *_It)
	{
		return (void *)_It;
	}

	internal unsafe static ft *bpz(ft **_It)
	{
		return *_It;
	}

	/// <summary>
	/// Byte size for _Count 24-byte elements, with the same ceiling check as bpp.
	/// </summary>
	internal static uint bqa(uint _Count)
	{
		if (_Count > 178956970u)
		{
			Module1.aqm();
		}
		return _Count * 24u;
	}

	/// <summary>
	/// Copies the pointer at offset 4 over the one at offset 0 and returns it; bqe is what first
	/// sets both to _Dest and stores the allocator at offset 8.
	/// </summary>
	internal unsafe static ft *bqc(ty *self)
	{
		ft *last = *(ft **)((byte *)self + 4);
		*(ft **)self = last;
		return last;
	}

	internal unsafe static ty *bqe(ty *self, ft *_Dest, tu *_Al_)
	{
		*(ft **)self = _Dest;
		*(ft **)((byte *)self + 4) = _Dest;
		*(tu **)((byte *)self + 8) = _Al_;
		return self;
	}

	internal unsafe static ft *bqf(ft *_Arg)
	{
		return _Arg;
	}

	internal unsafe static ft *bqh(ft *_Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Placement form: nothing is allocated and the caller's _Where comes back unchanged; the
	/// matching delete does nothing.
	/// </summary>
	internal unsafe static void *@new(uint size, void *_Where, __clr_placement_new_t placement)
	{
		return _Where;
	}

	internal unsafe static void delete(void *pointer, void *place, __clr_placement_new_t placement)
	{
	}

	internal unsafe static CRange *bqj(CRange *self)
	{
		*(int *)self = 0;
		*(int *)((byte *)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// Zeroes the first two bytes and writes fixed starting values into the next four.
	/// </summary>
	internal unsafe static BidiChar *bqk(BidiChar *self)
	{
		*(short *)self = 0;
		*(sbyte *)((byte *)self + 2) = 29;
		*(sbyte *)((byte *)self + 3) = 23;
		*(sbyte *)((byte *)self + 4) = 1;
		*(sbyte *)((byte *)self + 5) = 0;
		return self;
	}

	internal unsafe static BidiRun *bql(BidiRun *self)
	{
		*(int *)self = 0;
		*(int *)((byte *)self + 4) = 0;
		*(int *)((byte *)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// True only for LeftToRight and RightToLeft; any other direction value yields false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bqm(BidiTextDirection textDirection)
	{
		int known;
		switch (textDirection)
		{
		case BidiTextDirection.LeftToRight:
		case BidiTextDirection.RightToLeft:
			known = 1;
			break;
		default:
			known = 0;
			break;
		}
		return (byte)known != 0;
	}

	/// <summary>
	/// Zeroes every field except the last two ints, which start at -1.
	/// </summary>
	internal unsafe static BidiBracketPair *bqn(BidiBracketPair *self)
	{
		*(int *)self = 0;
		*(int *)((byte *)self + 4) = 0;
		*(int *)((byte *)self + 8) = 0;
		*(short *)((byte *)self + 12) = 0;
		*(short *)((byte *)self + 14) = 0;
		*(int *)((byte *)self + 16) = 0;
		*(int *)((byte *)self + 20) = -1;
		*(int *)((byte *)self + 24) = -1;
		return self;
	}

	internal unsafe static int bqp(BidiMap *self)
	{
		return *(int *)self;
	}

	/// <summary>
	/// Appends c to the BidiTextBuilder that sits 92 bytes into the sorter.
	/// </summary>
	internal unsafe static void bqs(BidiTextSorter *self, [MarshalAs(UnmanagedType.U2)] char c)
	{
		Module1.cbr((BidiTextBuilder *)((byte *)self + 92), c);
	}

	/// <summary>
	/// Passes the pointer at offset 4 of the embedded buffer to bxx only when it is nonzero, and
	/// then zeroes it, so a repeated call skips bxx. The count at the buffer's start is reset
	/// either way.
	/// </summary>
	internal unsafe static void bqt(BidiMap *self)
	{
		um *buffer = (um *)((byte *)self + 4);
		uint data = (uint)(*(int *)((byte *)buffer + 4));
		if (data != 0u)
		{
			Module1.bxx(data);
			*(int *)((byte *)buffer + 4) = 0;
		}
		*(int *)buffer = 0;
	}

	internal unsafe static void bqv(GeometricalTextSorter *self)
	{
		Module1.cbu((BidiTextSorter *)self, false);
	}

	/// <summary>
	/// Stores 3 at offset 136 when right-to-left support is requested and 2 otherwise; bqy reads
	/// this value as its fallback. It then calls cbu with false, as bqv does.
	/// </summary>
	internal unsafe static void bqx(GeometricalTextSorter *self, [MarshalAs(UnmanagedType.U1)] bool supportRightToLeftText)
	{
		if (supportRightToLeftText)
		{
			*(int *)((byte *)self + 136) = 3;
		}
		else
		{
			*(int *)((byte *)self + 136) = 2;
		}
		Module1.cbu((BidiTextSorter *)self, false);
	}

	/// <summary>
	/// Returns cbt's direction when it is LeftToRight or RightToLeft; any other result is replaced
	/// by the value bqx stored at offset 136.
	/// </summary>
	internal unsafe static BidiTextDirection bqy(GeometricalTextSorter *self)
	{
		BidiTextDirection bidiTextDirection = Module1.cbt((GeometricalTextSorter *)self);
		int known;
		switch (bidiTextDirection)
		{
		case BidiTextDirection.LeftToRight:
		case BidiTextDirection.RightToLeft:
			known = 1;
			break;
		default:
			known = 0;
			break;
		}
		if ((byte)known == 0)
		{
			bidiTextDirection = (BidiTextDirection)(*(int *)((byte *)self + 136));
		}
		return bidiTextDirection;
	}

	internal unsafe static void brb(GeometricalTextSorter *self)
	{
		Module1.brc((BidiTextSorter *)self);
	}

	internal unsafe static void brg(GeometricalTextSorter *self)
	{
		Module1.brc((BidiTextSorter *)self);
	}

	internal unsafe static void brk(ul *self)
	{
		ul *member = (ul *)((byte *)self + 104);
		Module1.brz(member);
		Module1.cai((pd *)member);
	}

	/// <summary>
	/// Starts with tag 1024 and adds width and blank data only when blankWord is given; pitch is
	/// added whenever it is positive, even without a word.
	/// </summary>
	internal unsafe static void brq(Word blankWord, SegmentProperties segmentProps, double verticalResolution, TagBuffer *Tag)
	{
		Module1.cbh(Tag, 1024, 0);
		if (blankWord != null)
		{
			// The width is truncated to int, divided by verticalResolution, scaled by 2540 and cut
			// to short. Example: width 30 at resolution 300 gives 30 / 300 * 2540 = 254.
			short scaledWidth = (short)(int)((int)blankWord.Geometry.GetWidth() / verticalResolution * 2540.0);
			Module1.cbi(Tag, 1029, scaledWidth);
			int blankWidth = segmentProps.BlankWidth;
			if (blankWidth > 0)
			{
				Module1.cbi(Tag, 1040, blankWidth);
				// Rounds to nearest by adding 0.5 before the cast: 254 / 100 + 0.5 = 3.04 gives 3.
				// A result of 0, as with 254 / 600 + 0.5 = 0.92, is written as 1 instead.
				short blankCount = (short)((double)scaledWidth / (double)segmentProps.BlankWidth + 0.5);
				if (blankCount == 0)
				{
					Module1.cbi(Tag, 1028, 1);
				}
				else
				{
					Module1.cbi(Tag, 1028, blankCount);
				}
			}
			else
			{
				// Without a positive BlankWidth the count falls back to 1.
				Module1.cbi(Tag, 1028, 1);
			}
		}
		int pitch = segmentProps.Pitch;
		if (pitch > 0)
		{
			Module1.cbi(Tag, 1041, pitch);
		}
	}

	/// <summary>
	/// Writes the surrounding parallelogram of all the word geometries under tag 1026, then adds
	/// 1025 with 0 through cbh.
	/// </summary>
	internal unsafe static void brr(List<Word> wordList, TagBuffer *Tag)
	{
		List<IntParallelogram> wordGeometries = new List<IntParallelogram>();
		foreach (Word word in wordList)
		{
			wordGeometries.Add(word.Geometry);
		}
		IntParallelogram surroundingParallelogramOfNearlyParallelRectangularInputObjects = IntParallelogram.GetSurroundingParallelogramOfNearlyParallelRectangularInputObjects(wordGeometries);
		Module1.bru(1026, surroundingParallelogramOfNearlyParallelRectangularInputObjects, Tag);
		Module1.cbh(Tag, 1025, 0);
	}

	/// <summary>
	/// Builds style bits from font: 8 for an inhomogeneous style, with 2 for slanted, 4 for bold
	/// and 1 for serif OR'd in. A null font or an unknown style returns 0. Example: homogeneous
	/// bold serif gives 4 | 1 = 5, and inhomogeneous slanted gives 8 | 2 = 10.
	/// </summary>
	internal unsafe static short brw(IFontProperty font)
	{
		short flags = 0;
		if (font != null)
		{
			FontStyle fontStyle = font.FontStyle;
			if (!FontStyleHelper.IsUnknown(fontStyle))
			{
				if (FontStyleHelper.IsInhomogeneous(fontStyle))
				{
					flags = 8;
				}
				else
				{
					flags = 0;
				}
				if (FontStyleHelper.IsSlanted(fontStyle))
				{
					flags |= 2;
				}
				if (FontStyleHelper.IsBold(fontStyle))
				{
					flags |= 4;
				}
				if (FontStyleHelper.IsMember(fontStyle, FontStyle.Serif))
				{
					flags |= 1;
				}
			}
		}
		return flags;
	}

	/// <summary>
	/// AlwaysTrueType and KeepOriginal share code 2; values not listed map to 0, the same code as
	/// ByFontProperties.
	/// </summary>
	internal static short brx(FontSource fontSource)
	{
		short result = (short)(fontSource switch
		{
			FontSource.ByFontProperties => 0, 
			FontSource.BestFit => 1, 
			FontSource.AlwaysTrueType => 2,
			FontSource.KeepOriginal => 2,
			FontSource.GeometryIfPossible => 3,
			_ => 0,
		});
		return result;
	}

	/// <summary>
	/// uk keeps an int count at offset 0 and a pointer to 16-bit values at offset 4. bsd adds i
	/// elements to that pointer with no range test, so i must lie within the stored elements.
	/// </summary>
	internal unsafe static int bsc(uk *self)
	{
		return *(int *)self;
	}

	internal unsafe static short *bsd(uk *self, int i)
	{
		return *(short **)((byte *)self + 4) + i;
	}

	internal unsafe static short *bse(uk *self)
	{
		return *(short **)((byte *)self + 4);
	}

	/// <summary>
	/// Uses the same release pattern as bsy: bxx is called only for a nonzero pointer, which is
	/// then zeroed, and the count is reset either way.
	/// </summary>
	internal unsafe static void bsf(uk *self)
	{
		uint data = (uint)(*(int *)((byte *)self + 4));
		if (data != 0u)
		{
			Module1.bxx(data);
			*(int *)((byte *)self + 4) = 0;
		}
		*(int *)self = 0;
	}

	internal unsafe static uk *bsg(uk *self)
	{
		*(int *)self = 0;
		*(int *)((byte *)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// uj holds its start at offset 0 and its used end at offset 4, and its size is their byte
	/// difference over 2, so 10 bytes apart is 5 elements. bsh indexes from the start with no range
	/// test.
	/// </summary>
	internal unsafe static short *bsh(uj *self, uint _Pos)
	{
		return *(short **)self + _Pos;
	}

	internal unsafe static uint bsi(uj *self)
	{
		return (uint)(*(int *)((byte *)self + 4) - *(int *)self) >> 1;
	}

	internal unsafe static short *bsj(uj *self)
	{
		return *(short **)self;
	}

	internal unsafe static void bsk(uj *self, short *_Val)
	{
		Module1.bsl(self, _Val);
	}

	internal unsafe static void bsn(uj *self)
	{
		Module1.btw(self);
	}

	internal unsafe static uj *bso(uj *self)
	{
		*(int *)self = 0;
		*(int *)((byte *)self + 4) = 0;
		*(int *)((byte *)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// ui uses the same start and end layout as uj, with char elements, and its size halves the
	/// byte span in the same way.
	/// </summary>
	internal unsafe static char *bsp(ui *self, uint _Pos)
	{
		return *(char **)self + _Pos;
	}

	internal unsafe static uint bsq(ui *self)
	{
		return (uint)(*(int *)((byte *)self + 4) - *(int *)self) >> 1;
	}

	internal unsafe static char *bsr(ui *self)
	{
		return *(char **)self;
	}

	internal unsafe static void bss(ui *self, char *_Val)
	{
		Module1.bst(self, _Val);
	}

	internal unsafe static void bsv(ui *self)
	{
		Module1.btz(self);
	}

	internal unsafe static ui *bsw(ui *self)
	{
		*(int *)self = 0;
		*(int *)((byte *)self + 4) = 0;
		*(int *)((byte *)self + 8) = 0;
		return self;
	}

	internal unsafe static int *bsx(um *self)
	{
		return *(int **)((byte *)self + 4);
	}

	internal unsafe static void bsy(um *self)
	{
		uint data = (uint)(*(int *)((byte *)self + 4));
		if (data != 0u)
		{
			Module1.bxx(data);
			*(int *)((byte *)self + 4) = 0;
		}
		*(int *)self = 0;
	}

	internal unsafe static um *bsz(um *self)
	{
		*(int *)self = 0;
		*(int *)((byte *)self + 4) = 0;
		return self;
	}

	internal unsafe static void bta(un *self)
	{
		Module1.bub(self, 0);
	}

	internal unsafe static void btb(uo *self)
	{
		Module1.buc(self, 0);
	}

	[SpecialName]
	internal unsafe static up *btc(up *self, up *staticList)
	{
		*(int *)self = *(int *)staticList;
		*(int *)((byte *)self + 4) = *(int *)((byte *)staticList + 4);
		return self;
	}

	internal unsafe static void btd(uq *self)
	{
		Module1.bud(self, 0);
	}

	/// <summary>
	/// Succeeds only when caw gives a non-null pointer above cax's, and when _Meta is -1, equals
	/// the byte just before that pointer, or bit value 2 of the int at offset 60 is clear. It then
	/// calls cat with -1 and, unless _Meta is -1, writes _Meta's low byte where caw now points.
	/// Returns 0 for -1 and _Meta otherwise, or -1 when the test fails.
	/// </summary>
	internal unsafe static int bth(ot *self, int _Meta)
	{
		sbyte *next = Module1.caw((pl *)self);
		if (next != null && (byte *)next > (byte *)Module1.cax((pl *)self) && (-1 == _Meta || (sbyte)_Meta == *(next - 1) || (*(int *)((byte *)self + 60) & 2) == 0))
		{
			Module1.cat((pl *)self, -1);
			if (-1 != _Meta)
			{
				*Module1.caw((pl *)self) = (sbyte)_Meta;
			}
			int result;
			if (_Meta == -1)
			{
				result = 0;
			}
			else
			{
				result = _Meta;
			}
			return result;
		}
		return -1;
	}

	/// <summary>
	/// Counts 16-bit units before the first zero; null or an empty string gives 0. Example: "ab"
	/// followed by a zero unit gives 2.
	/// </summary>
	internal unsafe static int btk(char *p)
	{
		if (p == null || *(short *)p == 0)
		{
			return 0;
		}
		int length = 0;
		if (*(short *)p != 0)
		{
			do
			{
				length++;
			}
			while (*(short *)(p + length) != 0);
		}
		return length;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool btn(pb.sentry *self)
	{
		return *((byte *)self + 4) != 0;
	}

	internal unsafe static sbyte *btq(sbyte *_Val)
	{
		return _Val;
	}

	/// <summary>
	/// Sum of the long at offset 8 and the long at offset 0.
	/// </summary>
	internal unsafe static long btr(ou *self)
	{
		return *(long *)((byte *)self + 8) + *(long *)self;
	}

	internal unsafe static void btt(uk *self)
	{
		Module1.bsf(self);
	}

	internal unsafe static ut *btu(uj *self)
	{
		return (ut *)self;
	}

	/// <summary>
	/// btv, bty, bur, buu, bvr and bvs have empty bodies, so calling them changes nothing.
	/// </summary>
	internal unsafe static void btv(uj *self, short *first, short *last)
	{
	}

	internal unsafe static gj *btx(ui *self)
	{
		return (gj *)self;
	}

	internal unsafe static void bty(ui *self, char *first, char *last)
	{
	}

	internal unsafe static void bua(um *self)
	{
		Module1.bsy(self);
	}

	/// <summary>
	/// Reads the int at offset 16, which buz uses as the character count.
	/// </summary>
	internal unsafe static uint buh(ft *self)
	{
		return (uint)(*(int *)((byte *)self + 16));
	}

	internal static int bui()
	{
		return -1;
	}

	/// <summary>
	/// Maps -1 to 0 and leaves any other value unchanged, the same rule bth uses for its result.
	/// </summary>
	internal unsafe static int buj(int *_Meta)
	{
		int value = *_Meta;
		int result;
		if (value == -1)
		{
			result = 0;
		}
		else
		{
			result = value;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool buk(int *_Left, int *_Right)
	{
		return (byte)((*_Left == *_Right) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Reads the byte as unsigned, so a char holding -1 yields 255.
	/// </summary>
	internal unsafe static int bul(sbyte *_Ch)
	{
		return (int)((byte)(*_Ch));
	}

	/// <summary>
	/// Keeps only the low byte, so 300 becomes 44.
	/// </summary>
	internal unsafe static sbyte bum(int *_Meta)
	{
		return (sbyte)(*_Meta);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bun(sbyte *_Left, sbyte *_Right)
	{
		return (byte)((*_Left == *_Right) ? 1 : 0) != 0;
	}

	internal unsafe static ut *buq(uu *self)
	{
		return (ut *)self;
	}

	internal unsafe static void bur(uj *self, short *_First, short *_Last)
	{
	}

	internal unsafe static gj *but(uv *self)
	{
		return (gj *)self;
	}

	internal unsafe static void buu(ui *self, char *_First, char *_Last)
	{
	}

	/// <summary>
	/// Translates mode bits: bit value 1 clear adds 4, bit value 2 clear adds 2, bit value 8 adds
	/// 8, and bit value 4 adds 16. Example: mode 0 gives 6, mode 3 gives 0, and mode 12 gives 4 | 2
	/// | 8 | 16 = 30.
	/// </summary>
	internal static int buv(int _Mode)
	{
		int flags = 0;
		int readFlag;
		if ((_Mode & 1) == 0)
		{
			readFlag = 4;
		}
		else
		{
			readFlag = 0;
		}
		flags = (flags | readFlag);
		if ((_Mode & 2) == 0)
		{
			flags |= 2;
		}
		if ((_Mode & 8) != 0)
		{
			flags |= 8;
		}
		if ((_Mode & 4) != 0)
		{
			flags |= 16;
		}
		return flags;
	}

	/// <summary>
	/// Returns the pointer to the smaller value; _Right wins only when it is strictly less, so a
	/// tie returns _Left.
	/// </summary>
	internal unsafe static int *buy(int *_Left, int *_Right)
	{
		int* result;
		if (*_Right >= *_Left)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	/// <summary>
	/// Chooses the character source from the string's fields, with the length at offset 16 and the
	/// capacity at offset 20. A capacity below 16 means the characters sit inline at _Str itself;
	/// 16 or more means offset 0 holds a pointer to them. Example: capacity 15 reads inline, and
	/// capacity 31 follows the pointer. The length and the chosen start go to bwt.
	/// </summary>
	internal unsafe static pb *buz(pb *_Ostr, ft *_Str)
	{
		uint length = (uint)(*(int *)((byte *)_Str + 16));
		sbyte* text = (sbyte*)_Str;
		int usesHeap;
		if (16u > (uint)(*(int *)((byte *)_Str + 20)))
		{
			usesHeap = 0;
		}
		else
		{
			usesHeap = 1;
		}
		if ((byte)usesHeap != 0)
		{
			text = *(sbyte **)_Str;
		}
		return Module1.bwt(_Ostr, text, length);
	}

	/// <summary>
	/// Returns the pointer to the larger value; a tie returns _Left.
	/// </summary>
	internal unsafe static int *bvb(int *_Left, int *_Right)
	{
		int* result;
		if (*_Left >= *_Right)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal unsafe static ot *bvc(ot *_Val)
	{
		return _Val;
	}

	internal unsafe static short *bvd(short *_Ptr)
	{
		return _Ptr;
	}

	internal unsafe static short *bve(short *_Arg)
	{
		return _Arg;
	}

	internal unsafe static short *bvf(short *_Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void bvg(ut *allocator, short *_Ptr, short *value)
	{
		*_Ptr = *value;
	}

	internal unsafe static uu *bvi(uu *self, _Zero_then_variadic_args_t tag)
	{
		*(int *)self = 0;
		*(int *)((byte *)self + 4) = 0;
		*(int *)((byte *)self + 8) = 0;
		return self;
	}

	internal unsafe static char *bvj(char *_Ptr)
	{
		return _Ptr;
	}

	internal unsafe static char *bvk(char *_Arg)
	{
		return _Arg;
	}

	internal unsafe static char *bvl(char *_Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void bvm(gj *allocator, char *_Ptr, char *value)
	{
		*_Ptr = *value;
	}

	internal unsafe static uv *bvo(uv *self, _Zero_then_variadic_args_t tag)
	{
		*(int *)self = 0;
		*(int *)((byte *)self + 4) = 0;
		*(int *)((byte *)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Compares the pointers themselves, not what they point to; a tie returns _Left.
	/// </summary>
	internal unsafe static sbyte **bvp(sbyte **_Left, sbyte **_Right)
	{
		sbyte** result;
		if (*_Left >= *_Right)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal unsafe static sbyte *bvq(sbyte *_Val)
	{
		return _Val;
	}

	internal unsafe static void bvr(short *_First, short *_Last, ut *_Al)
	{
	}

	internal unsafe static void bvs(char *_First, char *_Last, gj *_Al)
	{
	}

	internal unsafe static ux *bvu(ux *self)
	{
		*(int *)self = 0;
		*(int *)((byte *)self + 4) = 0;
		*(int *)((byte *)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// The 2-byte-element form of bpl: capacity is offset 8 minus offset 0 halved, grown by half
	/// and capped at 2147483647. Example: 20 bytes is capacity 10, which grows to 15.
	/// </summary>
	internal unsafe static uint bvx(uj *self, uint _Newsize)
	{
		uint oldCapacity = (uint)(*(int *)((byte *)self + 8) - *(int *)self) >> 1;
		uint growth = oldCapacity >> 1;
		if (oldCapacity > 2147483647u - growth)
		{
			return 2147483647u;
		}
		uint geometricSize = growth + oldCapacity;
		uint result;
		if (geometricSize >= _Newsize)
		{
			result = geometricSize;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	internal unsafe static void bvy(uj *self, short *_First, short *_Last, short *_Dest)
	{
		Module1.bwx(_First, _Last, _Dest, (ut *)self);
	}

	internal unsafe static short *bvz(uj *self, short *_First, short *_Last, short *_Dest)
	{
		return Module1.bwx(_First, _Last, _Dest, (ut *)self);
	}

	internal unsafe static uint bwa(uj *self)
	{
		return 2147483647u;
	}

	/// <summary>
	/// Uses the same allocation split as bpp for 2-byte elements; the 2147483647 ceiling keeps
	/// _Count * 2 within uint.
	/// </summary>
	internal unsafe static short *bwb(ut *self, uint _Count)
	{
		if (_Count > 2147483647u)
		{
			Module1.aqm();
		}
		uint byteCount = _Count * 2u;
		void *result;
		if (byteCount >= 4096u)
		{
			result = Module1.att(byteCount);
		}
		else if (byteCount != 0u)
		{
			result = Module1.@new(byteCount);
		}
		else
		{
			result = null;
		}
		return (short *)result;
	}

	internal unsafe static ut *bwc(ut *self)
	{
		return self;
	}

	internal unsafe static uy *bwd(uy *self)
	{
		*(int *)self = 0;
		*(int *)((byte *)self + 4) = 0;
		*(int *)((byte *)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Uses the same computation as bvx, for ui.
	/// </summary>
	internal unsafe static uint bwg(ui *self, uint _Newsize)
	{
		uint oldCapacity = (uint)(*(int *)((byte *)self + 8) - *(int *)self) >> 1;
		uint growth = oldCapacity >> 1;
		if (oldCapacity > 2147483647u - growth)
		{
			return 2147483647u;
		}
		uint geometricSize = growth + oldCapacity;
		uint result;
		if (geometricSize >= _Newsize)
		{
			result = geometricSize;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	internal unsafe static void bwh(ui *self, char *_First, char *_Last, char *_Dest)
	{
		Module1.bxa(_First, _Last, _Dest, (gj *)self);
	}

	internal unsafe static char *bwi(ui *self, char *_First, char *_Last, char *_Dest)
	{
		return Module1.bxa(_First, _Last, _Dest, (gj *)self);
	}

	internal unsafe static uint bwj(ui *self)
	{
		return 2147483647u;
	}

	internal unsafe static char *bwk(gj *self, uint _Count)
	{
		if (_Count > 2147483647u)
		{
			Module1.aqm();
		}
		uint byteCount = _Count * 2u;
		void *result;
		if (byteCount >= 4096u)
		{
			result = Module1.att(byteCount);
		}
		else if (byteCount != 0u)
		{
			result = Module1.@new(byteCount);
		}
		else
		{
			result = null;
		}
		return (char *)result;
	}

	internal unsafe static gj *bwl(gj *self)
	{
		return self;
	}

	/// <summary>
	/// Makes the same inline-or-pointer choice as buz, but returns only the start, without the
	/// length.
	/// </summary>
	internal unsafe static sbyte *bwm(ft *self)
	{
		sbyte* text = (sbyte*)self;
		int usesHeap;
		if (16u > (uint)(*(int *)((byte *)self + 20)))
		{
			usesHeap = 0;
		}
		else
		{
			usesHeap = 1;
		}
		if ((byte)usesHeap != 0)
		{
			text = *(sbyte **)self;
		}
		return text;
	}

	internal unsafe static ut *cdk(uj *self)
	{
		return (ut *)self;
	}

	internal unsafe static void bwn(uj *self, short *_First, short *_Last, short *_Dest, ml category)
	{
		Module1.bwx(_First, _Last, _Dest, (ut *)self);
	}

	/// <summary>
	/// Capacity comes from offset 8, whereas bsi measures size up to offset 4.
	/// </summary>
	internal unsafe static uint bwo(uj *self)
	{
		return (uint)(*(int *)((byte *)self + 8) - *(int *)self) >> 1;
	}

	internal unsafe static uint bwp(ut *allocator)
	{
		return 2147483647u;
	}

	internal unsafe static gj *cdl(ui *self)
	{
		return (gj *)self;
	}

	internal unsafe static void bwq(ui *self, char *_First, char *_Last, char *_Dest, ml category)
	{
		Module1.bxa(_First, _Last, _Dest, (gj *)self);
	}

	internal unsafe static uint bwr(ui *self)
	{
		return (uint)(*(int *)((byte *)self + 8) - *(int *)self) >> 1;
	}

	internal unsafe static uint bws(gj *allocator)
	{
		return 2147483647u;
	}

	internal unsafe static ut *cdm(uu *self)
	{
		return (ut *)self;
	}

	internal unsafe static gj *cdn(uv *self)
	{
		return (gj *)self;
	}

	internal unsafe static void *bwu(short *_It)
	{
		return (void *)_It;
	}

	internal unsafe static void *bwv(char *_It)
	{
		return (void *)_It;
	}

	internal unsafe static gk *bww(gk *_Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the range through bxj, then returns _Dest advanced by the number of elements copied:
	/// 6 bytes between _First and _Last gives _Dest plus 3 elements.
	/// </summary>
	internal unsafe static short *bwx(short *_First, short *_Last, short *_Dest, ut *_Al)
	{
		Module1.bxj(_First, _Last, _Dest);
		return (short *)(((long)_Last - (long)_First >> 1) * 2L + (long)_Dest);
	}

	internal unsafe static short *bwy(short **_It)
	{
		return *_It;
	}

	/// <summary>
	/// Byte size for _Count 2-byte elements; the shift equals multiplying by 2.
	/// </summary>
	internal static uint bwz(uint _Count)
	{
		if (_Count > 2147483647u)
		{
			Module1.aqm();
		}
		return _Count << 1;
	}

	internal unsafe static char *bxa(char *_First, char *_Last, char *_Dest, gj *_Al)
	{
		Module1.bxn(_First, _Last, _Dest);
		return (char *)(((long)_Last - (long)_First >> 1) * 2L + (long)_Dest);
	}

	internal unsafe static char *bxb(char **_It)
	{
		return *_It;
	}

	/// <summary>
	/// uz and va follow the ty pattern: bxe and bxh set offsets 0 and 4 to _Dest and store the
	/// allocator at 8, and bxc and bxf copy offset 4 back into offset 0.
	/// </summary>
	internal unsafe static char *bxc(uz *self)
	{
		char *last = *(char **)((byte *)self + 4);
		*(char **)self = last;
		return last;
	}

	internal unsafe static void bxd(uz *self)
	{
	}

	internal unsafe static uz *bxe(uz *self, char *_Dest, gj *_Al_)
	{
		*(char **)self = _Dest;
		*(char **)((byte *)self + 4) = _Dest;
		*(gj **)((byte *)self + 8) = _Al_;
		return self;
	}

	internal unsafe static short *bxf(va *self)
	{
		short *last = *(short **)((byte *)self + 4);
		*(short **)self = last;
		return last;
	}

	internal unsafe static void bxg(va *self)
	{
	}

	internal unsafe static va *bxh(va *self, short *_Dest, ut *_Al_)
	{
		*(short **)self = _Dest;
		*(short **)((byte *)self + 4) = _Dest;
		*(ut **)((byte *)self + 8) = _Al_;
		return self;
	}

	internal unsafe static short *bxi(short *_Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// memmove copies overlapping source and destination correctly. The byte count is cast to uint,
	/// and the returned pointer is one past the last byte written.
	/// </summary>
	internal unsafe static short *bxj(short *_First, short *_Last, short *_Dest)
	{
		long byteCount = (long)_Last - (long)_First;
		memmove((void *)_Dest, (void *)_First, (uint)byteCount);
		return (short *)(byteCount + (long)_Dest);
	}

	internal unsafe static short *bxk(short **_Val)
	{
		return *_Val;
	}

	internal unsafe static char *bxm(char *_Arg)
	{
		return _Arg;
	}

	internal unsafe static char *bxn(char *_First, char *_Last, char *_Dest)
	{
		long byteCount = (long)_Last - (long)_First;
		memmove((void *)_Dest, (void *)_First, (uint)byteCount);
		return (char *)(byteCount + (long)_Dest);
	}

	internal unsafe static char *bxo(char **_Val)
	{
		return *_Val;
	}

	internal unsafe static short *bxq(short *_Arg)
	{
		return _Arg;
	}

	internal unsafe static void bxr(ut *allocator, short *_Ptr, short *value)
	{
		*_Ptr = *value;
	}

	internal unsafe static char *bxs(char *_Arg)
	{
		return _Arg;
	}

	internal unsafe static void bxt(gj *allocator, char *_Ptr, char *value)
	{
		*_Ptr = *value;
	}

	/// <summary>
	/// Forwards to the overload that takes the count as uint.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void __ehvec_ctor(void *ptr, uint size, int count, delegate*<void*,void> constructor, delegate*<void*,void> destructor)
	{
		Module1.__ehvec_ctor(ptr, size, (uint)count, constructor, destructor);
	}
}
