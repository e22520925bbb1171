/*
 * Manages raw memory records through fixed byte offsets; many hold a capacity at offset 0, a count
 * at offset 4 and an items address at offset 8. The methods here release those records, resize
 * them while keeping their contents, and copy one into another element by element. Copy-assign
 * methods such as bhw reallocate the target only when its capacity is below the source count, and
 * resize methods such as biq capture the old items address before allocating and release it only
 * after copying. Other methods read inline-or-outside text buffers, measure zero-terminated byte
 * strings, walk a strided entry list with an optional transform, and convert angles and millipoint
 * values. Addresses are stored and compared as 32-bit ints throughout.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Releases the items block at offset 8 through bkp with flag 3U when that address is nonzero.
	/// It then zeroes count, capacity and address, so a repeated call finds zero and releases
	/// nothing twice.
	/// </summary>
	internal static unsafe void bhj(oj* a)
	{
		uint items = (uint)(*(int*)((byte*)a + 8));
		if (0U < items)
		{
			bkp((qw*)items, 3U);
		}
		*(int*)((byte*)a + 4) = 0;
		*(int*)a = 0;
		*(int*)((byte*)a + 8) = 0;
	}

	/// <summary>
	/// Same teardown as bhj, except the items block goes to bkq.
	/// </summary>
	internal static unsafe void bhk(ok* a)
	{
		uint items = (uint)(*(int*)((byte*)a + 8));
		if (0U < items)
		{
			bkq((qy*)items, 3U);
		}
		*(int*)((byte*)a + 4) = 0;
		*(int*)a = 0;
		*(int*)((byte*)a + 8) = 0;
	}

	/// <summary>
	/// Hands the memory to bxx; no null check is made here.
	/// </summary>
	internal static unsafe void bhl(CLanguageProposal* p)
	{
		void* memory = p;
		bxx(memory);
	}

	/// <summary>
	/// Treats the int at offset 0 as a handle. A nonzero handle goes to azh and is then set to 0,
	/// so calling again does nothing.
	/// </summary>
	internal static unsafe void bhn(mo* a)
	{
		uint handle = (uint)(*(int*)a);
		if (0U < handle)
		{
			azh(handle);
			*(int*)a = 0;
		}
	}

	/// <summary>
	/// Copy-assigns one record into another. If the target capacity at offset 0 is below the source
	/// count, bhp empties the target and blg sizes it to exactly that count; otherwise the existing
	/// storage is reused. The count is then copied, and bjo receives target items, source items and
	/// count. Example: capacity 4 with source count 6 resets and sizes the target to 6, while
	/// capacity 8 reallocates nothing.
	/// </summary>
	internal static unsafe void bho(pq* a, pq* VectorSrc)
	{
		int sourceCount = *(int*)((byte*)VectorSrc + 4);
		if (*(int*)a < sourceCount)
		{
			int internalMaxCount_ = sourceCount;
			bhp(a);
			blg(a, internalMaxCount_);
		}
		*(int*)((byte*)a + 4) = *(int*)((byte*)VectorSrc + 4);
		bjo(*(int*)((byte*)a + 8), *(int*)((byte*)VectorSrc + 8), *(int*)((byte*)VectorSrc + 4));
	}

	/// <summary>
	/// Teardown for the record bho copies into: releases the items through bkr with flag 3U, then
	/// zeroes count, capacity and address.
	/// </summary>
	internal static unsafe void bhp(pq* a)
	{
		uint items = (uint)(*(int*)((byte*)a + 8));
		if (0U < items)
		{
			bkr((pr*)items, 3U);
		}
		*(int*)((byte*)a + 4) = 0;
		*(int*)a = 0;
		*(int*)((byte*)a + 8) = 0;
	}

	internal static unsafe void bhq(int* p)
	{
		void* memory = p;
		bxx(memory);
	}

	/// <summary>
	/// Copy-assign with the same capacity rule as bho, followed by a loop that copies count 4-byte
	/// values. The loop walks the target and reads each value at a fixed byte distance, the gap
	/// between the two blocks, so one cursor serves both sides. A source count of 0 copies nothing
	/// and leaves the count at 0.
	/// </summary>
	internal static unsafe void bhr(nj* a, nj* VectorSrc)
	{
		int sourceCount = *(int*)((byte*)VectorSrc + 4);
		if (*(int*)a < sourceCount)
		{
			int internalMaxCount_ = sourceCount;
			bhs(a);
			blh(a, internalMaxCount_);
		}
		*(int*)((byte*)a + 4) = *(int*)((byte*)VectorSrc + 4);
		int count = *(int*)((byte*)VectorSrc + 4);
		ELanguageCode* source = (ELanguageCode*)(*(int*)((byte*)VectorSrc + 8));
		ELanguageCode* target = (ELanguageCode*)(*(int*)((byte*)a + 8));
		if (0 < count)
		{
			ELanguageCode* current = target;
			int distance = (int)((byte*)source - (byte*)target);
			int remaining = count;
			do
			{
				*(int*)current = *(int*)((byte*)current + distance);
				current = (ELanguageCode*)((byte*)current + 4);
				remaining--;
			}
			while (0U < (uint)remaining);
		}
	}

	/// <summary>
	/// Teardown that frees the items block directly with bxx instead of an element-aware release.
	/// </summary>
	internal static unsafe void bhs(nj* a)
	{
		uint items = (uint)(*(int*)((byte*)a + 8));
		if (0U < items)
		{
			void* memory = (void*)items;
			bxx(memory);
		}
		*(int*)((byte*)a + 4) = 0;
		*(int*)a = 0;
		*(int*)((byte*)a + 8) = 0;
	}

	/// <summary>
	/// Same handle release as bhn, but through aws.
	/// </summary>
	internal static unsafe void bht(pr* a)
	{
		uint handle = (uint)(*(int*)a);
		if (0U < handle)
		{
			aws(handle);
			*(int*)a = 0;
		}
	}

	internal static unsafe void bhu(pt* a)
	{
		uint items = (uint)(*(int*)((byte*)a + 8));
		if (0U < items)
		{
			void* memory = (void*)items;
			bxx(memory);
		}
		*(int*)((byte*)a + 4) = 0;
		*(int*)a = 0;
		*(int*)((byte*)a + 8) = 0;
	}

	/// <summary>
	/// Grows the capacity by half plus 8 and hands the record to bjs, which keeps the current
	/// items. Example: 10 becomes 10 + 5 + 8 = 23, and 0 becomes 8, so growing from empty still
	/// gives room.
	/// </summary>
	internal static unsafe void bhv(no* a)
	{
		int maxCount = *(int*)a;
		bjs(a, maxCount + (maxCount >> 1) + 8);
	}

	/// <summary>
	/// Same copy-assign as bhr, applied to 4-byte address entries. Only the addresses are copied,
	/// so target and source then point at the same CRoChar objects.
	/// </summary>
	internal static unsafe void bhw(no* a, no* VectorSrc)
	{
		int sourceCount = *(int*)((byte*)VectorSrc + 4);
		if (*(int*)a < sourceCount)
		{
			int internalMaxCount_ = sourceCount;
			bhx(a);
			blj(a, internalMaxCount_);
		}
		*(int*)((byte*)a + 4) = *(int*)((byte*)VectorSrc + 4);
		int count = *(int*)((byte*)VectorSrc + 4);
		CRoChar** source = (CRoChar**)(*(int*)((byte*)VectorSrc + 8));
		CRoChar** target = (CRoChar**)(*(int*)((byte*)a + 8));
		if (0 < count)
		{
			CRoChar** current = target;
			int distance = (int)((byte*)source - (byte*)target);
			int remaining = count;
			do
			{
				*(int*)current = *(int*)((byte*)current + distance);
				current = (CRoChar**)((byte*)current + 4);
				remaining--;
			}
			while (0U < (uint)remaining);
		}
	}

	internal static unsafe void bhx(no* a)
	{
		uint items = (uint)(*(int*)((byte*)a + 8));
		if (0U < items)
		{
			void* memory = (void*)items;
			bxx(memory);
		}
		*(int*)((byte*)a + 4) = 0;
		*(int*)a = 0;
		*(int*)((byte*)a + 8) = 0;
	}

	/// <summary>
	/// Reinterprets the record address; no data moves.
	/// </summary>
	internal static unsafe std.gk* bhz(std.ft* a)
	{
		return (std.gk*)a;
	}

	internal static unsafe std.gk* cdf(std.ft* a)
	{
		return (std.gk*)a;
	}

	/// <summary>
	/// Resets to an empty inline text: length 0 at offset 16, capacity 15 at offset 20 and a zero
	/// in the first byte. With capacity 15, bif and boo read the text from the record itself.
	/// </summary>
	internal static unsafe void bib(std.ft* a)
	{
		*(int*)((byte*)a + 16) = 0;
		*(int*)((byte*)a + 20) = 15;
		*(sbyte*)a = 0;
	}

	internal static unsafe void bie(std.gi._Bxty* a)
	{
	}

	/// <summary>
	/// Returns the start of the text. While the capacity at offset 20 is below 16, the characters
	/// sit inside the record; from 16 up, the first int holds the address of an outside buffer.
	/// Example: capacity 15 returns the record address, and capacity 31 returns the stored address.
	/// </summary>
	internal static unsafe sbyte* bif(std.gi* a)
	{
		sbyte* text = (sbyte*)a;
		int isLarge;
		if (16U > (uint)(*(int*)((byte*)a + 20)))
		{
			isLarge = 0;
		}
		else
		{
			isLarge = 1;
		}
		if (isLarge != 0)
		{
			text = (sbyte*)(*(int*)a);
		}
		return text;
	}

	internal static unsafe std.gk* big(std.gk* a, std.gk* _Al)
	{
		return a;
	}

	internal static unsafe sbyte* bih(std.gk* a, uint _Count)
	{
		void* result;
		if (4096U <= _Count)
		{
			result = att(_Count);
		}
		else if (_Count != 0U)
		{
			result = @new(_Count);
		}
		else
		{
			result = null;
		}
		return (sbyte*)result;
	}

	/// <summary>
	/// Returns the pointer to the larger unsigned value; on a tie it returns _Left.
	/// </summary>
	internal static unsafe uint* bii(uint* _Left, uint* _Right)
	{
		uint* result;
		if ((uint)(*(int*)_Left) >= (uint)(*(int*)_Right))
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
	/// Field order differs from parameter order: Multiplicity goes to offset 4 and Weight to offset
	/// 8.
	/// </summary>
	internal static unsafe mb* bin(mb* a, int OtherNode, int Weight, int Multiplicity)
	{
		*(int*)a = OtherNode;
		*(int*)((byte*)a + 4) = Multiplicity;
		*(int*)((byte*)a + 8) = Weight;
		return a;
	}

	internal static unsafe void bip(pw* a)
	{
		uint items = (uint)(*(int*)((byte*)a + 8));
		if (0U < items)
		{
			void* memory = (void*)items;
			bxx(memory);
		}
		*(int*)((byte*)a + 4) = 0;
		*(int*)a = 0;
		*(int*)((byte*)a + 8) = 0;
	}

	/// <summary>
	/// Changes capacity while keeping contents. The old items address is taken before bla runs,
	/// because offset 8 is read afterwards as the copy target. The count is clamped to the new
	/// capacity, so shrinking drops the tail: count 10 with capacity 4 keeps the first 4. The kept
	/// 136-byte elements are copied one at a time through bzp, and only then is the old block
	/// passed to bgc.
	/// </summary>
	internal static unsafe void biq(nn* a, int NewMaxCount)
	{
		CRoChar* oldItems = (CRoChar*)(*(int*)((byte*)a + 8));
		bla(a, NewMaxCount);
		int maxCount = *(int*)a;
		if (*(int*)((byte*)a + 4) > maxCount)
		{
			*(int*)((byte*)a + 4) = maxCount;
		}
		int count = *(int*)((byte*)a + 4);
		if (count > 0)
		{
			int copyCount = count;
			CRoChar* newItems = (CRoChar*)(*(int*)((byte*)a + 8));
			if (0 < copyCount)
			{
				CRoChar* current = newItems;
				int distance = (int)((byte*)oldItems - (byte*)newItems);
				int remaining = copyCount;
				do
				{
					bzp(current, (CRoChar*)((byte*)current + distance));
					current = (CRoChar*)((byte*)current + 136);
					remaining--;
				}
				while (0U < (uint)remaining);
			}
		}
		// A record that had no block leaves oldItems null, and nothing is released.
		if (oldItems != null)
		{
			bgc(oldItems);
		}
	}

	/// <summary>
	/// Releases the current block through bgc, zeroes the record, then lets bla set the new
	/// capacity. Unlike biq, the contents are discarded.
	/// </summary>
	internal static unsafe void bir(nn* a, int MaxCount)
	{
		uint items = (uint)(*(int*)((byte*)a + 8));
		if (0U < items)
		{
			bgc((CRoChar*)items);
		}
		*(int*)((byte*)a + 4) = 0;
		*(int*)a = 0;
		*(int*)((byte*)a + 8) = 0;
		bla(a, MaxCount);
	}

	/// <summary>
	/// Copies Count 136-byte elements front to back through bzp, using the fixed-distance walk; a
	/// Count of 0 or less copies nothing.
	/// </summary>
	internal static unsafe void bis(CRoChar* pDestination, CRoChar* pSource, int Count)
	{
		if (0 < Count)
		{
			CRoChar* current = pDestination;
			int remaining;
			int distance = (int)((byte*)pSource - (byte*)pDestination);
			remaining = Count;
			do
			{
				bzp(current, (CRoChar*)((byte*)current + distance));
				current = (CRoChar*)((byte*)current + 136);
				remaining--;
			}
			while (0U < (uint)remaining);
		}
	}

	/// <summary>
	/// Capacity change for a block of 12-byte records, with the old records captured, count clamped
	/// and copying done as in biq. Each record is copied with bhw, and a record that is its own
	/// source is skipped. The old block is released through blm with flag 3U.
	/// </summary>
	internal static unsafe void bit(ni* a, int NewMaxCount)
	{
		no* oldItems = (no*)(*(int*)((byte*)a + 8));
		blc(a, NewMaxCount);
		int maxCount = *(int*)a;
		if (*(int*)((byte*)a + 4) > maxCount)
		{
			*(int*)((byte*)a + 4) = maxCount;
		}
		int count = *(int*)((byte*)a + 4);
		if (count > 0)
		{
			int copyCount = count;
			no* newItems = (no*)(*(int*)((byte*)a + 8));
			if (0 < copyCount)
			{
				no* current = newItems;
				int distance = (int)((byte*)oldItems - (byte*)newItems);
				int remaining = copyCount;
				do
				{
					no* source = (no*)((byte*)current + distance);
					if (source != current)
					{
						bhw(current, source);
					}
					current = (no*)((byte*)current + 12);
					remaining--;
				}
				while (0U < (uint)remaining);
			}
		}
		if (oldItems != null)
		{
			blm(oldItems, 3U);
		}
	}

	/// <summary>
	/// Null-checked release: a nonzero pointer goes to bke with flag 3U, and null is ignored.
	/// </summary>
	internal static unsafe void biu(nl* p)
	{
		if (p != null)
		{
			bke(p, 3U);
		}
	}

	internal static unsafe void biv(nm* p)
	{
		if (p != null)
		{
			bkf(p, 3U);
		}
	}

	/// <summary>
	/// Empties the record with bgn, then sets the new capacity with blf.
	/// </summary>
	internal static unsafe void biw(nf* a, int MaxCount)
	{
		bgn(a);
		blf(a, MaxCount);
	}

	internal static unsafe void bix(qi* p)
	{
		if (p != null)
		{
			bkg(p, 3U);
		}
	}

	internal static unsafe void biz(Native.Parallelogram* p)
	{
		void* memory = p;
		bxx(memory);
	}

	internal static unsafe void bja(CRoWord* p)
	{
		if (p != null)
		{
			bkh(p, 3U);
		}
	}

	internal static unsafe void bjb(nw* p)
	{
		if (p != null)
		{
			bki(p, 3U);
		}
	}

	internal static unsafe void bjc(ne* p)
	{
		if (p != null)
		{
			bkj(p, 3U);
		}
	}

	internal static unsafe void bjd(mo* p)
	{
		if (p != null)
		{
			bkk(p, 3U);
		}
	}

	internal static unsafe void bje(np* p)
	{
		if (p != null)
		{
			bkl(p, 3U);
		}
	}

	internal static unsafe void bjf(SOldToNew* p)
	{
		if (p != null)
		{
			bkm(p, 3U);
		}
	}

	internal static unsafe void bjg(CRoIntermediateHomRegResult* p)
	{
		if (p != null)
		{
			bkn(p, 3U);
		}
	}

	/// <summary>
	/// Indexes 32-byte entries by shifting Index left by 5 and adding the items address at offset
	/// 8. Example: index 3 lands 96 bytes in. No bounds check is made.
	/// </summary>
	internal static unsafe pu* bji(qa* a, int Index)
	{
		return (pu*)((Index << 5) + *(int*)((byte*)a + 8));
	}

	internal static unsafe void bjj(pu* p)
	{
		if (p != null)
		{
			bko(p, 3U);
		}
	}

	internal static unsafe void bjk(qw* p)
	{
		if (p != null)
		{
			bkp(p, 3U);
		}
	}

	internal static unsafe void bjl(qy* p)
	{
		if (p != null)
		{
			bkq(p, 3U);
		}
	}

	/// <summary>
	/// Resets, then resizes; any contents are lost.
	/// </summary>
	internal static unsafe void bjm(pq* a, int MaxCount)
	{
		bhp(a);
		blg(a, MaxCount);
	}

	internal static unsafe void bjn(pr* p)
	{
		if (p != null)
		{
			bkr(p, 3U);
		}
	}

	internal static unsafe void bjp(nj* a, int MaxCount)
	{
		bhs(a);
		blh(a, MaxCount);
	}

	internal static unsafe void bjq(ELanguageCode* p)
	{
		void* memory = p;
		bxx(memory);
	}

	/// <summary>
	/// Copies Count 4-byte values front to back, with the same distance walk as bhr.
	/// </summary>
	internal static unsafe void bjr(ELanguageCode* pDestination, ELanguageCode* pSource, int Count)
	{
		if (0 < Count)
		{
			ELanguageCode* current = pDestination;
			int remaining;
			int distance = (int)((byte*)pSource - (byte*)pDestination);
			remaining = Count;
			do
			{
				*(int*)current = *(int*)((byte*)current + distance);
				current = (ELanguageCode*)((byte*)current + 4);
				remaining--;
			}
			while (0U < (uint)remaining);
		}
	}

	/// <summary>
	/// Capacity change for 4-byte address entries. Addresses are copied and the count is clamped as
	/// in biq, then the old block is freed with bxx. The objects behind the addresses are left
	/// untouched.
	/// </summary>
	internal static unsafe void bjs(no* a, int NewMaxCount)
	{
		CRoChar** oldItems = (CRoChar**)(*(int*)((byte*)a + 8));
		blj(a, NewMaxCount);
		int maxCount = *(int*)a;
		if (*(int*)((byte*)a + 4) > maxCount)
		{
			*(int*)((byte*)a + 4) = maxCount;
		}
		int count = *(int*)((byte*)a + 4);
		if (count > 0)
		{
			int copyCount = count;
			CRoChar** newItems = (CRoChar**)(*(int*)((byte*)a + 8));
			if (0 < copyCount)
			{
				CRoChar** current = newItems;
				int distance = (int)((byte*)oldItems - (byte*)newItems);
				int remaining = copyCount;
				do
				{
					*(int*)current = *(int*)((byte*)current + distance);
					current = (CRoChar**)((byte*)current + 4);
					remaining--;
				}
				while (0U < (uint)remaining);
			}
		}
		if (oldItems != null)
		{
			void* memory = oldItems;
			bxx(memory);
		}
	}

	internal static unsafe void bjt(no* a, int MaxCount)
	{
		bhx(a);
		blj(a, MaxCount);
	}

	internal static unsafe void bju(CRoChar** p)
	{
		void* memory = p;
		bxx(memory);
	}

	internal static unsafe void bjv(CRoChar** pDestination, CRoChar** pSource, int Count)
	{
		if (0 < Count)
		{
			CRoChar** current = pDestination;
			int remaining;
			int distance = (int)((byte*)pSource - (byte*)pDestination);
			remaining = Count;
			do
			{
				*(int*)current = *(int*)((byte*)current + distance);
				current = (CRoChar**)((byte*)current + 4);
				remaining--;
			}
			while (0U < (uint)remaining);
		}
	}

	internal static unsafe std.gk* bjw(std.ge* a)
	{
		return (std.gk*)a;
	}

	internal static unsafe std.gk* cdh(std.ge* a)
	{
		return (std.gk*)a;
	}

	internal static unsafe void bjx(std.ft* a, std.ft* _Right)
	{
	}

	/// <summary>
	/// Reports a fixed maximum of 2147483647 whatever the record holds.
	/// </summary>
	internal static unsafe uint bjy(std.ft* a)
	{
		return 2147483647U;
	}

	/// <summary>
	/// Uses the same capacity test as bif but only reports whether the text lives outside the
	/// record.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool bka(std.gi* a)
	{
		int isLarge;
		if (16U > (uint)(*(int*)((byte*)a + 20)))
		{
			isLarge = 0;
		}
		else
		{
			isLarge = 1;
		}
		return isLarge != 0;
	}

	internal static unsafe void bkb(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// Passes asr one and a half times minCapacity plus 7, with the half rounded down by the shift.
	/// Example: 10 gives 22, and 11 gives 11 + 5 + 7 = 23.
	/// </summary>
	internal static unsafe void bkc(Native.Collections.cf* a, int minCapacity)
	{
		asr(a, minCapacity + (minCapacity >> 1) + 7);
	}

	/// <summary>
	/// Copies two ints and returns the target, so assignments can chain.
	/// </summary>
	[SpecialName]
	internal static unsafe stdtk0.cg* bkd(stdtk0.cg* a, stdtk0.cg* source)
	{
		*(int*)a = *(int*)source;
		*(int*)((byte*)a + 4) = *(int*)((byte*)source + 4);
		return a;
	}

	internal static unsafe void bks(SOldToNew* a)
	{
		bes((ps*)a);
	}

	internal static unsafe void bkt(qy* a)
	{
		uint handle = (uint)(*(int*)a);
		if (0U < handle)
		{
			ays(handle);
			*(int*)a = 0;
		}
	}

	internal static unsafe void bku(qw* a)
	{
		uint handle = (uint)(*(int*)a);
		if (0U < handle)
		{
			ayv(handle);
			*(int*)a = 0;
		}
	}

	/// <summary>
	/// Same handle release pattern, through aww.
	/// </summary>
	internal static unsafe void bkw(qi* a)
	{
		uint handle = (uint)(*(int*)a);
		if (0U < handle)
		{
			aww(handle);
			*(int*)a = 0;
		}
	}

	internal static unsafe void bkx(pw* a, int MaxCount)
	{
		bip(a);
		blr(a, MaxCount);
	}

	internal static unsafe void bky(mb* p)
	{
		void* memory = p;
		bxx(memory);
	}

	internal static unsafe void blb(CRoChar* pDestination, CRoChar* pSource, int Count)
	{
		if (0 < Count)
		{
			CRoChar* current = pDestination;
			int remaining;
			int distance = (int)((byte*)pSource - (byte*)pDestination);
			remaining = Count;
			do
			{
				bzp(current, (CRoChar*)((byte*)current + distance));
				current = (CRoChar*)((byte*)current + 136);
				remaining--;
			}
			while (0U < (uint)remaining);
		}
	}

	internal static unsafe void bld(no* p)
	{
		if (p != null)
		{
			blm(p, 3U);
		}
	}

	/// <summary>
	/// Copies Count 12-byte records with bhw, skipping any record that is its own source.
	/// </summary>
	internal static unsafe void ble(no* pDestination, no* pSource, int Count)
	{
		if (0 < Count)
		{
			no* current = pDestination;
			no* source;
			int remaining;
			int distance = (int)((byte*)pSource - (byte*)pDestination);
			remaining = Count;
			do
			{
				source = (no*)((byte*)current + distance);
				if (source != current)
				{
					bhw(current, source);
				}
				current = (no*)((byte*)current + 12);
				remaining--;
			}
			while (0U < (uint)remaining);
		}
	}

	internal static unsafe void blk(CRoChar** pDestination, CRoChar** pSource, int Count)
	{
		if (0 < Count)
		{
			CRoChar** current = pDestination;
			int remaining;
			int distance = (int)((byte*)pSource - (byte*)pDestination);
			remaining = Count;
			do
			{
				*(int*)current = *(int*)((byte*)current + distance);
				current = (CRoChar**)((byte*)current + 4);
				remaining--;
			}
			while (0U < (uint)remaining);
		}
	}

	/// <summary>
	/// Reports uint.MaxValue as the limit.
	/// </summary>
	internal static unsafe uint bll(std.gk* A_0)
	{
		return uint.MaxValue;
	}

	internal static unsafe void bln(qy* a)
	{
		uint handle = (uint)(*(int*)a);
		if (0U < handle)
		{
			ays(handle);
			*(int*)a = 0;
		}
	}

	internal static unsafe void blo(qw* a)
	{
		uint handle = (uint)(*(int*)a);
		if (0U < handle)
		{
			ayv(handle);
			*(int*)a = 0;
		}
	}

	internal static unsafe void blq(qi* a)
	{
		uint handle = (uint)(*(int*)a);
		if (0U < handle)
		{
			aww(handle);
			*(int*)a = 0;
		}
	}

	/// <summary>
	/// Byte size for Count 4-byte entries. Counts up to 1073741823 give 4 times Count, at most
	/// 4294967292. Anything larger, including negative counts read as unsigned, becomes -1 (all
	/// bits set), so the multiplication cannot wrap to a small size.
	/// </summary>
	internal static unsafe ELanguageCode* bmc(int Count)
	{
		int size;
		if ((uint)Count <= 1073741823U)
		{
			size = Count << 2;
		}
		else
		{
			size = -1;
		}
		return (ELanguageCode*)bxz((uint)size);
	}

	internal static unsafe CRoChar** bme(int Count)
	{
		int size;
		if ((uint)Count <= 1073741823U)
		{
			size = Count << 2;
		}
		else
		{
			size = -1;
		}
		return (CRoChar**)bxz((uint)size);
	}

	/// <summary>
	/// Calls bzn with a fixed argument set.
	/// </summary>
	internal static unsafe void bmf(CRoChar* a)
	{
		bzn(a, -1, (CRoObjNoRef.EFont)0, 0, 0, false, false, -1);
	}

	internal static unsafe qi* bmg(qi* a)
	{
		*(int*)a = 0;
		return a;
	}

	/// <summary>
	/// Allocates Count 12-byte entries and fills each with -1, 0, -1, the same values bmj writes.
	/// The size guard mirrors bmc: 357913941 times 12 is 4294967292, the largest product that fits.
	/// A null block returns null with no writes. Example: Count 2 asks for 24 bytes and fills
	/// offsets 0, 4, 8 and 12, 16, 20.
	/// </summary>
	internal static unsafe mb* bmi(int Count)
	{
		mb* items;
		uint remaining;
		mb* current;
		mb* result;
		uint requestedCount = (uint)Count;
		int size;
		if ((uint)Count <= 357913941U)
		{
			size = Count * 12;
		}
		else
		{
			size = -1;
		}
		items = (mb*)bxz((uint)size);
		bool completed = false;
		try
		{
			if (items != null)
			{
				remaining = (uint)Count;
				if ((uint)Count > 0U)
				{
					// The cursor starts at offset 8 and writes back to offsets -8 and -4, so each
					// step covers one whole 12-byte entry.
					current = (mb*)((byte*)items + 8);
					do
					{
						remaining--;
						*(int*)((byte*)current - 8) = -1;
						*(int*)((byte*)current - 4) = 0;
						*(int*)current = -1;
						current = (mb*)((byte*)current + 12);
					}
					while (remaining > 0U);
				}
				result = items;
				completed = true;
			}
			else
			{
				result = null;
				completed = true;
			}
		}
		finally
		{
			// completed stays false only if the fill throws. In that case the block goes back to
			// bxx with the same size computed above.
			if (!completed)
			{
				uint countToFree = requestedCount;
				uint sizeToFree;
				if (countToFree <= 357913941U)
				{
					sizeToFree = countToFree * 12U;
				}
				else
				{
					sizeToFree = uint.MaxValue;
				}
				bxx((void*)items, sizeToFree);
			}
		}
		return result;
	}

	internal static unsafe void bmj(mb* a)
	{
		*(int*)a = -1;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = -1;
	}

	internal static unsafe sbyte* bmk(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe std.gk* bml(std.gk* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void bmn(sbyte** _Obj)
	{
	}

	internal static unsafe void bmo(sbyte** _Obj, sbyte** a)
	{
		*(int*)_Obj = *(int*)a;
	}

	internal static unsafe void bmp(sbyte** _Obj, sbyte** a)
	{
		*(int*)_Obj = *(int*)a;
	}

	internal static uint bmq(uint _Count)
	{
		return _Count;
	}

	internal static unsafe std.gi* bmr(std.gi* _Val)
	{
		return _Val;
	}

	internal static unsafe std.gi* bms(std.gi* _Val)
	{
		return _Val;
	}

	internal static unsafe std.gi._Bxty* bmu(std.gi._Bxty* a)
	{
		*(int*)a = 0;
		return a;
	}

	internal static unsafe std.gk* bmv(std.gk* _Arg)
	{
		return _Arg;
	}

	internal static unsafe sbyte** bmw(sbyte** _Val)
	{
		return _Val;
	}

	internal static unsafe void* bmx(sbyte** _It)
	{
		return _It;
	}

	internal static unsafe sbyte** bmy(sbyte** _Arg)
	{
		return _Arg;
	}

	internal static unsafe sbyte** bmz(sbyte** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Placement form: returns _Where and allocates nothing.
	/// </summary>
	internal static unsafe void* @new(uint __unnamed000, void* _Where, aa.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void delete(void* A_0, void* A_1, aa.__clr_placement_new_t A_2)
	{
	}

	/// <summary>
	/// Hooks bnd into AssemblyResolve, and the aim flag keeps later calls from adding the handler
	/// again.
	/// </summary>
	internal static void bnb()
	{
		if (!aim)
		{
			AppDomain.CurrentDomain.AssemblyResolve += bnd;
			aim = true;
		}
	}

	/// <summary>
	/// Forwards only the requested assembly name to bnc and returns its result.
	/// </summary>
	internal static Assembly bnd(object sender, ResolveEventArgs args)
	{
		return bnc(args.Name);
	}

	internal static unsafe void* @new(uint __unnamed000, void* _Where, v.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static unsafe void delete(void* A_0, void* A_1, v.__clr_placement_new_t A_2)
	{
	}

	internal static uint bne(uint _Len)
	{
		return _Len;
	}

	/// <summary>
	/// True when the address stored at offset 0 equals p.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool bnf(stdapi.PObject* a, stdapi.IObject* p)
	{
		return *(int*)a == (int)p;
	}

	/// <summary>
	/// Zeroes nine ints covering bytes 0 through 35.
	/// </summary>
	internal static unsafe ImgPdfCharacter* bnh(ImgPdfCharacter* a)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		*(int*)((byte*)a + 12) = 0;
		*(int*)((byte*)a + 24) = 0;
		*(int*)((byte*)a + 16) = 0;
		*(int*)((byte*)a + 20) = 0;
		*(int*)((byte*)a + 28) = 0;
		*(int*)((byte*)a + 32) = 0;
		return a;
	}

	/// <summary>
	/// Scales the int at offset 20 by a fixed factor. Example: 9000 yields about 1.5708, and 18000
	/// about 3.1416.
	/// </summary>
	internal static unsafe double bni(ImgPdfCharacter* a)
	{
		return *(int*)((byte*)a + 20) * 0.00017453292519943296;
	}

	internal static unsafe CTiffTagListParser* bnj(CTiffTagListParser* a)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		return a;
	}

	internal static unsafe void bnk(CTiffTagListParser* a)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
	}

	internal static unsafe int bnl(CTiffTagListParser* a)
	{
		return *(int*)a;
	}

	/// <summary>
	/// Zeroing the count at offset 0 makes the first bno call return null.
	/// </summary>
	internal static unsafe CTiffLongListParser* bnm(CTiffLongListParser* a)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		*(int*)((byte*)a + 12) = 0;
		return a;
	}

	/// <summary>
	/// Returns the next entry and advances the cursor. The index at offset 4 is checked against the
	/// count at offset 0; once the count is reached, null is returned and the index stays put. The
	/// address is the base at offset 12 plus index times the stride at offset 8 times 4 bytes.
	/// Example: stride 9 and index 2 give base + 72, and the index becomes 3.
	/// </summary>
	internal static unsafe uint* bno(CTiffLongListParser* a)
	{
		int index = *(int*)((byte*)a + 4);
		if (index >= *(int*)a)
		{
			return null;
		}
		int entry = *(int*)((byte*)a + 8) * index * 4 + *(int*)((byte*)a + 12);
		*(int*)((byte*)a + 4) = index + 1;
		return (uint*)entry;
	}

	internal static unsafe CTiffStringParser* bnp(CTiffStringParser* a)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		return a;
	}

	internal static unsafe void bnq(CTiffStringParser* a)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
	}

	internal static unsafe CImgTrafo* bnu(CImgTrafo* a)
	{
		bnv(a, 1.0);
		return a;
	}

	/// <summary>
	/// Writes factor to the doubles at offsets 16 and 40 and 0 to the other four; bnu passes factor
	/// 1.
	/// </summary>
	internal static unsafe void bnv(CImgTrafo* a, double factor)
	{
		*(double*)a = 0.0;
		*(double*)((byte*)a + 8) = 0.0;
		*(double*)((byte*)a + 16) = factor;
		*(double*)((byte*)a + 24) = 0.0;
		*(double*)((byte*)a + 32) = 0.0;
		*(double*)((byte*)a + 40) = factor;
	}

	/// <summary>
	/// Lays out the parser: ints from 0 to 20 zeroed, a 36-byte character record at 24 cleared by
	/// bnh, and six doubles at 64 set by bnv with factor 1. The flag byte at 112 is cleared, so bny
	/// returns entries unchanged.
	/// </summary>
	internal static unsafe CImgPdfCharacterParser* bnw(CImgPdfCharacterParser* a)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		*(int*)((byte*)a + 12) = 0;
		bnh((ImgPdfCharacter*)((byte*)a + 24));
		bnv((CImgTrafo*)((byte*)a + 64), 1.0);
		*(int*)((byte*)a + 16) = 0;
		*(int*)((byte*)a + 20) = 0;
		*(sbyte*)((byte*)a + 112) = 0;
		return a;
	}

	/// <summary>
	/// Clears the flag at 112 before anything else and returns false if bnz fails; otherwise bnn's
	/// result is returned. bno reads the first 16 bytes of this parser as a CTiffLongListParser,
	/// which is why bnn gets the same address cast.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool bnx(CImgPdfCharacterParser* a, ImgFile* pTiffTags)
	{
		*(sbyte*)((byte*)a + 112) = 0;
		if (!bnz(a, pTiffTags))
		{
			return false;
		}
		return bnn((CTiffLongListParser*)a, pTiffTags, 33026, 36);
	}

	/// <summary>
	/// Fetches the next entry from bno and returns it raw while the flag at 112 is clear. Otherwise
	/// the entry is transformed with the block at 64 into the record at offset 24, and that record
	/// is returned. Each call therefore overwrites the previous result, so callers must copy it
	/// before calling again. Null at the end of the list passes through.
	/// </summary>
	internal static unsafe ImgPdfCharacter* bny(CImgPdfCharacterParser* a)
	{
		ImgPdfCharacter* character = (ImgPdfCharacter*)bno((CTiffLongListParser*)a);
		if (*(byte*)((byte*)a + 112) == 0)
		{
			return character;
		}
		if (character == null)
		{
			return null;
		}
		CImgPdfCharacterParser* transformed = (CImgPdfCharacterParser*)((byte*)a + 24);
		ImgTrafoTransformPdfCharacter((ImgTrafo*)((byte*)a + 64), (ImgPdfCharacter*)transformed, character);
		return (ImgPdfCharacter*)transformed;
	}

	/// <summary>
	/// Rounds half away from zero: 2.5 gives 3, -2.5 gives -3 and 2.4 gives 2.
	/// </summary>
	internal static int boc(double x)
	{
		int result;
		if (x < 0.0)
		{
			result = (int)(x - 0.5);
		}
		else
		{
			result = (int)(x + 0.5);
		}
		return result;
	}

	/// <summary>
	/// Reads the int at offset 20, a field bnw zeroes.
	/// </summary>
	internal static unsafe int bod(CNetBridgeCharacterParser* a)
	{
		return *(int*)((byte*)a + 20);
	}

	internal static unsafe CNetBridgeCharacterParser* boe(CNetBridgeCharacterParser* a)
	{
		bnw((CImgPdfCharacterParser*)a);
		return a;
	}

	internal static unsafe CImgPdfFontNameParser* bof(CImgPdfFontNameParser* a)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		return a;
	}

	/// <summary>
	/// Scales alpha by 0.01 and adds 360 for alpha from -17999 to -1. A single unsigned check does
	/// this, since alpha + 17999 lands in 0..17998 only for that range. Example: -9000 gives 270,
	/// while -18000 stays -180. Results from 359.99 to 360.01 become 0, so 35999 and 36000 both
	/// return 0.
	/// </summary>
	internal static double GetDirection(int alpha)
	{
		double direction;
		if ((uint)(alpha + 17999) <= 17998U)
		{
			direction = alpha * 0.01 + 360.0;
		}
		else
		{
			direction = alpha * 0.01;
		}
		if (direction >= 359.99 && direction <= 360.01)
		{
			direction = 0.0;
		}
		return direction;
	}

	/// <summary>
	/// Multiplies by resolution and divides by 72000, rounding half away from zero like boc.
	/// Example: 72000 at 300 gives 300, -36000 at 300 gives -150, and 100 at 300 gives 0.42, which
	/// rounds to 0.
	/// </summary>
	internal static int GetPixelCoordinate(int millipoints, double resolution)
	{
		double pixels = millipoints * 1.388888888888889E-05 * resolution;
		int result;
		if (pixels < 0.0)
		{
			result = (int)(pixels - 0.5);
		}
		else
		{
			result = (int)(pixels + 0.5);
		}
		return result;
	}

	/// <summary>
	/// Same conversion as GetPixelCoordinate, then lifts results below minValue to it. Example: 100
	/// at 300 rounds to 0 and, with minValue 1, returns 1.
	/// </summary>
	internal static int GetPixelCount(int millipoints, double resolution, int minValue)
	{
		double pixels = millipoints * 1.388888888888889E-05 * resolution;
		int rounded;
		if (pixels < 0.0)
		{
			rounded = (int)(pixels - 0.5);
		}
		else
		{
			rounded = (int)(pixels + 0.5);
		}
		int result;
		if (rounded >= minValue)
		{
			result = rounded;
		}
		else
		{
			result = minValue;
		}
		return result;
	}

	/// <summary>
	/// Addresses element _Pos among 24-byte elements from the start address at offset 0, with no
	/// bounds check.
	/// </summary>
	internal static unsafe std.ft* bog(std.tt* a, uint _Pos)
	{
		return (std.ft*)((int)(_Pos * 24U) + *(int*)a);
	}

	/// <summary>
	/// Element count: end address at offset 4 minus start, divided by 24. Example: a 72-byte gap
	/// gives 3.
	/// </summary>
	internal static unsafe uint boh(std.tt* a)
	{
		return (uint)((*(int*)((byte*)a + 4) - *(int*)a) / 24);
	}

	/// <summary>
	/// Adds _Val through bol while the int at offset 4 differs from the one at offset 8. Once they
	/// are equal, it goes through bpd, which is passed the offset-4 value.
	/// </summary>
	internal static unsafe void boj(std.tt* a, std.ft* _Val)
	{
		uint last = (uint)(*(int*)((byte*)a + 4));
		if ((int)last != *(int*)((byte*)a + 8))
		{
			bol(a, _Val);
		}
		else
		{
			bpd(a, last, _Val);
		}
	}

	internal static unsafe void bok(std.tt* a, std.ft* b)
	{
		uint last = (uint)(*(int*)((byte*)a + 4));
		if ((int)last != *(int*)((byte*)a + 8))
		{
			bol(a, b);
		}
		else
		{
			bpd(a, last, b);
		}
	}

	internal static unsafe void bom(std.tt* a)
	{
		bos(a);
	}

	/// <summary>
	/// Zeroing start and end makes boh report 0 elements.
	/// </summary>
	internal static unsafe std.tt* bon(std.tt* a)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		return a;
	}

	internal static unsafe sbyte* boo(std.ft* a)
	{
		sbyte* text = (sbyte*)a;
		int isLarge;
		if (16U > (uint)(*(int*)((byte*)a + 20)))
		{
			isLarge = 0;
		}
		else
		{
			isLarge = 1;
		}
		if (isLarge != 0)
		{
			text = (sbyte*)(*(int*)a);
		}
		return text;
	}

	/// <summary>
	/// Measures _Ptr up to its zero terminator and passes that length to the three-argument bou.
	/// The terminator is not counted, and an empty string passes 0.
	/// </summary>
	internal static unsafe std.ft* bop(std.ft* a, sbyte* _Ptr)
	{
		sbyte* end = _Ptr;
		if (*_Ptr != 0)
		{
			do
			{
				end++;
			}
			while (*end != 0);
		}
		int length = (int)((byte*)end - (byte*)_Ptr);
		return bou(a, _Ptr, (uint)length);
	}

	internal static unsafe std.tu* boq(std.tt* a)
	{
		return (std.tu*)a;
	}

	internal static unsafe void bor(std.tt* a, std.ft* A_0, std.ft* A_1)
	{
	}

	internal static unsafe std.ft* bou(std.ft* a, sbyte* _Ptr)
	{
		sbyte* end = _Ptr;
		if (*_Ptr != 0)
		{
			do
			{
				end++;
			}
			while (*end != 0);
		}
		int length = (int)((byte*)end - (byte*)_Ptr);
		return bou(a, _Ptr, (uint)length);
	}

	internal static unsafe sbyte* cdg(std.gi* a)
	{
		sbyte* text = (sbyte*)a;
		int isLarge;
		if (16U > (uint)(*(int*)((byte*)a + 20)))
		{
			isLarge = 0;
		}
		else
		{
			isLarge = 1;
		}
		if (isLarge != 0)
		{
			text = (sbyte*)(*(int*)a);
		}
		return text;
	}

	internal static unsafe std.tu* bow(std.tv* a)
	{
		return (std.tu*)a;
	}

	/// <summary>
	/// Returns the number of bytes before the first zero; an empty string gives 0.
	/// </summary>
	internal static unsafe uint boy(sbyte* _First)
	{
		sbyte* end = _First;
		if (*_First != 0)
		{
			do
			{
				end++;
			}
			while (*end != 0);
		}
		return (uint)((int)((byte*)end - (byte*)_First));
	}

	/// <summary>
	/// memmove handles overlapping ranges, and the destination is returned.
	/// </summary>
	internal static unsafe sbyte* boz(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		memmove((void*)_First1, (void*)_First2, _Count);
		return _First1;
	}

	internal static unsafe std.ft* bpa(std.ft* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ft* bpb(std.ft* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Zeroes three ints; the tag argument only selects this overload.
	/// </summary>
	internal static unsafe std.tv* bpe(std.tv* a, std._Zero_then_variadic_args_t A_0)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		return a;
	}

	internal static unsafe std.tx* bpi(std.tx* a)
	{
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		return a;
	}
}
