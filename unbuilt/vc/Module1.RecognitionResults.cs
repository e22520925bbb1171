/*
 * Works with natively laid-out recognition-result structures through raw pointers and turns some
 * of them into managed geometry and text values. Most methods read or write 32-bit ints at fixed
 * byte offsets of self, so every stored address is treated as a 4-byte value. Single-slot holders
 * keep a pointer at offset 0; their release methods pass it to a routine only when it is nonzero
 * and then zero the slot. Three-int holders keep a count at offset 4 and a buffer address at
 * offset 8, and the int at offset 0 is checked against the needed count before the buffer is
 * reused. Their copy constructors zero all three ints before calling the assignment helper, and
 * their indexers compute buffer plus Index times the element size. bav filters PDF text to a zone,
 * bbi builds an IntParallelogram from an origin and two offsets, and bar maps one language
 * enumeration onto another.
 */
using std;
using Native;
using CaRE.Geometry;
using CaRE.PdfText;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Windows;
using System.Runtime.InteropServices;

internal partial class Module1
{
  /// <summary>
  /// Copies the six 4-byte ints of other into self in order and returns self, so the call can be
  /// used as an assignment expression.
  /// </summary>
  [SpecialName]
  internal static unsafe ng* bau([In] ng* self, [In] ng* other)
  {
    *(int*) self = *(int*) other;
    *(int*) ((IntPtr) self + 4) = *(int*) ((IntPtr) other + 4);
    *(int*) ((IntPtr) self + 8) = *(int*) ((IntPtr) other + 8);
    *(int*) ((IntPtr) self + 12) = *(int*) ((IntPtr) other + 12);
    *(int*) ((IntPtr) self + 16) = *(int*) ((IntPtr) other + 16);
    *(int*) ((IntPtr) self + 20) = *(int*) ((IntPtr) other + 20);
    return self;
  }

  /// <summary>
  /// Builds a new PdfText that keeps only the characters whose box center lies inside zone. Each
  /// box is an IntParallelogram made from the character's X, Y, adjusted width, font size and
  /// direction. Characters keep their original order. A new line is added after a source line only
  /// if that line kept at least one character, so lines wholly outside the zone leave no empty
  /// lines behind.
  /// </summary>
  internal static PdfText bav([In] PdfText pdfText, [In] IntParallelogram zone)
  {
    int width;
    int count;
    PdfCharacter pdfCharacter;
    PdfText result = new PdfText();
    // Created once and passed by reference to every Encloses call, so anything Encloses writes to
    // it carries over to later characters and lines.
    bool flag = new bool();
    foreach (PdfTextLine textLine in pdfText.TextLines)
    {
      // Reset for each source line; it counts how many of that line's characters were kept.
      count = 0;
      foreach (PdfCharacter character in textLine.Characters)
      {
        pdfCharacter = character;
        width = pdfCharacter.Width;
        // Widths of zero or less are adjusted by character code, where 32 is the space. A
        // non-space with width 0 gets 1, and a space with width 0 or less gets 1. A non-space with
        // a negative width keeps it. Examples: width 0 with code 65 gives 1, width -3 with code 32
        // gives 1, and width -3 with code 65 stays -3.
        if (width == 0 && (int) pdfCharacter.Code != 32)
          width = 1;
        else if (width <= 0)
        {
          int x;
          // Reached only for width 0 on a space or a negative width on any character.
          if ((int) pdfCharacter.Code != 32)
            x = width;
          else
            x = 1;
          width = x;
        }
        DoubleVector2D center = new IntParallelogram(pdfCharacter.X, pdfCharacter.Y, width, pdfCharacter.TextProperty.FontSize, pdfCharacter.TextProperty.Direction).Center;
        // The center is truncated toward zero before the containment test, so a center at (12.7,
        // -3.5) is tested as (12, -3).
        IntVector2D intVector2D = new IntVector2D((int) center.X, (int) center.Y);
        if (zone.Encloses(intVector2D, ref flag))
        {
          result.AddCharacter(pdfCharacter);
          ++count;
        }
      }
      // This check is what keeps lines with no kept characters from adding empty lines.
      if (count > 0)
        result.AddNewLine();
    }
    return result;
  }

  /// <summary>
  /// Searches insertedInputGraphIndices linearly for the first position holding inputGraphIndex. On
  /// a hit, that position is written to *outputGraphIndex. With duplicates the earliest position
  /// wins. Example: for the list [4, 9, 9], input 9 writes 1.
  /// </summary>
  internal static unsafe void bbd([In] int inputGraphIndex, [In] int* outputGraphIndex, [In] List<int> insertedInputGraphIndices)
  {
    int index;
    for (index = 0; index < insertedInputGraphIndices.Count && insertedInputGraphIndices[index] != inputGraphIndex; ++index)
      ;
    // On a miss the pointed-to value is left unchanged, so a caller that needs a not-found value
    // must set it beforehand. Example: input 5 with the list [4, 9, 9] writes nothing.
    if (index >= insertedInputGraphIndices.Count)
      return;
    *outputGraphIndex = index;
  }

  internal static unsafe int bbh([In] CRoChar* pCurrentRosiChar, [In] int i)
  {
    // Computes (bzv + 50) times the mean of bzw and bzu, divided by 305, truncated toward zero.
    // The math is done in double, so the product cannot overflow int before the division. Example:
    // bzv 10, bzw 20 and bzu 40 give 60 * 30 / 305 = 5.9, which is returned as 5.
    return (int) ((double) (bzv(pCurrentRosiChar, i) + 50) * ((double) (bzw(pCurrentRosiChar, i) + bzu(pCurrentRosiChar, i)) * 0.5) / 305.0);
  }

  /// <summary>
  /// Reads six ints: an origin point at offsets 0 and 4, then two offset vectors that are made
  /// absolute by adding the origin. The three resulting corners form the IntParallelogram. Example:
  /// origin (10, 20) with offsets (5, 0) and (0, 7) gives corners (10, 20), (15, 20) and (10, 27).
  /// </summary>
  internal static unsafe IntParallelogram bbi([In] Native.Parallelogram* RosiParallelogram)
  {
    IntVector2D a0 = new IntVector2D(*(int*) RosiParallelogram, *(int*) ((IntPtr) RosiParallelogram + 4));
    IntVector2D a2 = new IntVector2D(*(int*) ((IntPtr) RosiParallelogram + 8) + *(int*) RosiParallelogram, *(int*) ((IntPtr) RosiParallelogram + 12) + *(int*) ((IntPtr) RosiParallelogram + 4));
    IntVector2D a3 = new IntVector2D(*(int*) ((IntPtr) RosiParallelogram + 16) + *(int*) RosiParallelogram, *(int*) ((IntPtr) RosiParallelogram + 20) + *(int*) ((IntPtr) RosiParallelogram + 4));
    return new IntParallelogram(a0, a2, a3);
  }

  internal static unsafe CDictionaryWordCandidate* bbt([In] np* self)
  {
    // Reinterprets the int at offset 0 as the address, which relies on 4-byte pointers.
    return (CDictionaryWordCandidate*) *(int*) self;
  }

  internal static unsafe void bbu([In] np* self)
  {
    // Passes a nonzero stored pointer to aze and then zeroes the slot, so a second call does
    // nothing; a slot that is already zero is left untouched.
    uint pointer = (uint) *(int*) self;
    if (pointer != 0U)
    {
      aze(pointer);
      *(int*) self = 0;
    }
  }

  internal static unsafe CRoChar* bbw([In] nn* self, [In] int Index)
  {
    // Elements are 136 bytes apart in the buffer whose address is at offset 8; for example, Index
    // 2 gives buffer + 272. Index is not checked against the count at offset 4, so callers must
    // keep it in range.
    return (CRoChar*) (Index * 136 + *(int*) ((IntPtr) self + 8));
  }

  internal static unsafe void bby([In] nn* self)
  {
    // Passes the buffer to bgc when present, then zeroes count, capacity and address. This leaves
    // an empty holder that bgb will reallocate on its next assignment.
    uint pointer = (uint) *(int*) ((IntPtr) self + 8);
    if (pointer != 0U)
      bgc(pointer);
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  internal static unsafe int bbz([In] nn* self)
  {
    // Returns the element count stored at offset 4.
    return *(int*) ((IntPtr) self + 4);
  }

  internal static unsafe void bca([In] nn* self)
  {
    // Performs the same release-and-reset as bby.
    uint pointer = (uint) *(int*) ((IntPtr) self + 8);
    if (pointer != 0U)
      bgc(pointer);
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  /// <summary>
  /// Zeroes all three ints before calling bgb. bgb then sees capacity 0 and allocates when Vector
  /// has elements, instead of trusting whatever memory self held.
  /// </summary>
  [SpecialName]
  internal static unsafe nn* bcb([In] nn* self, [In] nn* Vector)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
    bgb(self, Vector);
    return self;
  }

  /// <summary>
  /// Constructs an empty holder with capacity, count and buffer address all set to zero.
  /// </summary>
  internal static unsafe nn* bcb([In] nn* self)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
    return self;
  }

  internal static unsafe CRoLine* bcc([In] nm* self)
  {
    // Reads the same offset-0 address as bcd.
    return (CRoLine*) *(int*) self;
  }

  internal static unsafe CRoLine* bcd([In] nm* self)
  {
    return (CRoLine*) *(int*) self;
  }

  internal static unsafe void bcf([In] nm* self)
  {
    // Passes a nonzero stored address to azu, then zeroes the slot.
    uint pointer = (uint) *(int*) self;
    if (pointer != 0U)
    {
      azu(pointer);
      *(int*) self = 0;
    }
  }

  internal static unsafe CRoBlock* bch([In] nl* self)
  {
    // Reads the same offset-0 address as bci.
    return (CRoBlock*) *(int*) self;
  }

  internal static unsafe CRoBlock* bci([In] nl* self)
  {
    return (CRoBlock*) *(int*) self;
  }

  internal static unsafe void bcj([In] nl* self)
  {
    // Passes a nonzero stored address to bae, then zeroes the slot.
    uint pointer = (uint) *(int*) self;
    if (pointer != 0U)
    {
      bae(pointer);
      *(int*) self = 0;
    }
  }

  internal static unsafe CRoPage* bcm([In] nh* self)
  {
    return (CRoPage*) *(int*) self;
  }

  internal static unsafe void bcn([In] nh* self)
  {
    // Passes a nonzero stored address to bai, then zeroes the slot.
    uint pointer = (uint) *(int*) self;
    if (pointer != 0U)
    {
      bai(pointer);
      *(int*) self = 0;
    }
  }

  internal static unsafe imgbin.IImageWorkItem* bcp([In] stdapi.cb* self)
  {
    // Reinterprets the first int of self as the returned address.
    return (imgbin.IImageWorkItem*) *(int*) self;
  }

  /// <summary>
  /// Copies two ints from Other into self and returns self.
  /// </summary>
  [SpecialName]
  internal static unsafe nk* bcq([In] nk* self, [In] nk* Other)
  {
    *(int*) self = *(int*) Other;
    *(int*) ((IntPtr) self + 4) = *(int*) ((IntPtr) Other + 4);
    return self;
  }

  internal static unsafe void bcs([In] nq* self)
  {
    // Delegates to bgk, which passes the buffer to bke and empties the holder.
    bgk(self);
  }

  internal static unsafe void bct([In] nr* self)
  {
    bgl(self);
  }

  internal static unsafe void bcu([In] nf* self)
  {
    bgn(self);
  }

  /// <summary>
  /// Zeroes the fields before calling bgm, so its capacity check starts from zero and it calls blf
  /// when Vector holds elements.
  /// </summary>
  [SpecialName]
  internal static unsafe nf* bcv([In] nf* self, [In] nf* Vector)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
    bgm(self, Vector);
    return self;
  }

  internal static unsafe void bcw([In] ns* self)
  {
    bgo(self);
  }

  internal static unsafe void bcx([In] nt* self)
  {
    // Passes the buffer at offset 8, together with 3, to bim, then zeroes count, capacity and
    // address; bcy forwards to this method.
    uint pointer = (uint) *(int*) ((IntPtr) self + 8);
    if (pointer != 0U)
      bim(pointer, 3U);
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  internal static unsafe void bcy([In] nt* self)
  {
    bcx(self);
  }

  internal static unsafe void bcz([In] nu* self)
  {
    bgq(self);
  }

  internal static unsafe void bda([In] nv* self)
  {
    bgr(self);
  }

  internal static unsafe ne* bdb([In] nw* self, [In] int Index)
  {
    // Elements occupy 4-byte slots, so Index 3 gives buffer + 12; Index is not range-checked.
    return (ne*) (Index * 4 + *(int*) ((IntPtr) self + 8));
  }

  internal static unsafe int bdc([In] nw* self)
  {
    // Returns the element count stored at offset 4.
    return *(int*) ((IntPtr) self + 4);
  }

  internal static unsafe void bdd([In] nw* self)
  {
    bgs(self);
  }

  internal static unsafe mo* bde([In] nx* self, [In] int Index)
  {
    // Elements occupy 4-byte slots, located from the buffer address at offset 8.
    return (mo*) (Index * 4 + *(int*) ((IntPtr) self + 8));
  }

  internal static unsafe int bdf([In] nx* self)
  {
    return *(int*) ((IntPtr) self + 4);
  }

  internal static unsafe void bdg([In] nx* self)
  {
    bgt(self);
  }

  internal static unsafe np* bdh([In] ny* self, [In] int Index)
  {
    // Elements occupy 4-byte slots, located from the buffer address at offset 8.
    return (np*) (Index * 4 + *(int*) ((IntPtr) self + 8));
  }

  internal static unsafe int bdi([In] ny* self)
  {
    return *(int*) ((IntPtr) self + 4);
  }

  internal static unsafe void bdj([In] ny* self)
  {
    bgu(self);
  }

  internal static unsafe void bdk([In] nz* self)
  {
    // Passes a nonzero stored address to azb, then zeroes the slot.
    uint pointer = (uint) *(int*) self;
    if (pointer != 0U)
    {
      azb(pointer);
      *(int*) self = 0;
    }
  }

  internal static unsafe void bdl([In] oa* self)
  {
    bgw(self);
  }

  internal static unsafe void bdm([In] ob* self)
  {
    // Passes a nonzero stored address to aye, then zeroes the slot.
    uint pointer = (uint) *(int*) self;
    if (pointer != 0U)
    {
      aye(pointer);
      *(int*) self = 0;
    }
  }

  internal static unsafe void bdn([In] oc* self)
  {
    // Passes a nonzero stored address to ayy, then zeroes the slot.
    uint pointer = (uint) *(int*) self;
    if (pointer != 0U)
    {
      ayy(pointer);
      *(int*) self = 0;
    }
  }

  internal static unsafe void bdo([In] od* self)
  {
    // Passes a nonzero stored address to ayp, then zeroes the slot.
    uint pointer = (uint) *(int*) self;
    if (pointer != 0U)
    {
      ayp(pointer);
      *(int*) self = 0;
    }
  }

  internal static unsafe CRoWord* bdp([In] ne* self)
  {
    return (CRoWord*) *(int*) self;
  }

  internal static unsafe CRoWord* bdq([In] ne* self)
  {
    return (CRoWord*) *(int*) self;
  }

  internal static unsafe void bds([In] ne* self)
  {
    // Passes a nonzero stored address to awz, then zeroes the slot.
    uint pointer = (uint) *(int*) self;
    if (pointer != 0U)
    {
      awz(pointer);
      *(int*) self = 0;
    }
  }

  /// <summary>
  /// Zeroes the slot without passing its previous value to awz.
  /// </summary>
  internal static unsafe ne* bdt([In] ne* self)
  {
    *(int*) self = 0;
    return self;
  }

  internal static unsafe void bdu([In] of* self)
  {
    // Passes the buffer to bxx when present, then zeroes count, capacity and address; bdv forwards
    // to this method.
    uint pointer = (uint) *(int*) ((IntPtr) self + 8);
    if (pointer != 0U)
      bxx(pointer);
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  internal static unsafe void bdv([In] of* self)
  {
    bdu(self);
  }

  internal static unsafe void bdw([In] og* self)
  {
    bhd(self);
  }

  internal static unsafe void bdx([In] oh* self)
  {
    // Unlike the other resets, which pass 3 alongside the buffer, this one calls bjh with the
    // buffer alone.
    uint pointer = (uint) *(int*) ((IntPtr) self + 8);
    if (pointer != 0U)
      bjh(pointer);
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  internal static unsafe int bdy([In] oi* self)
  {
    // Returns the int at offset 12 minus 2; a stored 7 gives 5, and any stored value below 2 gives
    // a negative result.
    return *(int*) ((IntPtr) self + 12) - 2;
  }

  internal static unsafe void bed([In] oj* self)
  {
    bhj(self);
  }

  internal static unsafe void bee([In] ok* self)
  {
    bhk(self);
  }

  internal static unsafe void bef([In] om* self)
  {
    // Passes the buffer to bxx when present, then zeroes count, capacity and address; beg forwards
    // to this method.
    uint pointer = (uint) *(int*) ((IntPtr) self + 8);
    if (pointer != 0U)
      bxx(pointer);
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  internal static unsafe void beg([In] om* self)
  {
    bef(self);
  }

  /// <summary>
  /// This holder has two ints: a value at offset 0 and an address at offset 4. The address is
  /// passed to bxx and cleared only when nonzero, while offset 0 is zeroed in every case; bei does
  /// the same.
  /// </summary>
  internal static unsafe void beh([In] ov* self)
  {
    uint pointer = (uint) *(int*) ((IntPtr) self + 4);
    if (pointer != 0U)
    {
      bxx(pointer);
      *(int*) ((IntPtr) self + 4) = 0;
    }
    *(int*) self = 0;
  }

  internal static unsafe void bei([In] ov* self)
  {
    uint pointer = (uint) *(int*) ((IntPtr) self + 4);
    if (pointer != 0U)
    {
      bxx(pointer);
      *(int*) ((IntPtr) self + 4) = 0;
    }
    *(int*) self = 0;
  }

  /// <summary>
  /// Constructs the two-int holder empty.
  /// </summary>
  internal static unsafe ov* bej([In] ov* self)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    return self;
  }

  internal static unsafe CRoHomReg* bek([In] mo* self)
  {
    // Reads the same offset-0 address as bel.
    return (CRoHomReg*) *(int*) self;
  }

  internal static unsafe CRoHomReg* bel([In] mo* self)
  {
    return (CRoHomReg*) *(int*) self;
  }

  internal static unsafe void ben([In] mo* self)
  {
    // Passes a nonzero stored address to azh, then zeroes the slot.
    uint pointer = (uint) *(int*) self;
    if (pointer != 0U)
    {
      azh(pointer);
      *(int*) self = 0;
    }
  }

  /// <summary>
  /// Zeroes the slot without passing its previous value to azh.
  /// </summary>
  internal static unsafe mo* beo([In] mo* self)
  {
    *(int*) self = 0;
    return self;
  }

  internal static unsafe void bep([In] pq* self)
  {
    bhp(self);
  }

  /// <summary>
  /// Zeroes the fields so that bho starts from an empty holder.
  /// </summary>
  [SpecialName]
  internal static unsafe pq* beq([In] pq* self, [In] pq* Vector)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
    bho(self, Vector);
    return self;
  }

  internal static unsafe int* ber([In] ps* self, [In] int Index)
  {
    // Elements are 4-byte ints, so Index 5 gives buffer + 20.
    return (int*) (Index * 4 + *(int*) ((IntPtr) self + 8));
  }

  internal static unsafe void bes([In] ps* self)
  {
    // Passes the buffer to bxx when present, then zeroes count, capacity and address; beu forwards
    // to this method.
    uint pointer = (uint) *(int*) ((IntPtr) self + 8);
    if (pointer != 0U)
      bxx(pointer);
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  internal static unsafe int bet([In] ps* self)
  {
    return *(int*) ((IntPtr) self + 4);
  }

  internal static unsafe void beu([In] ps* self)
  {
    bes(self);
  }

  internal static unsafe ELanguageCode* bev([In] nj* self, [In] int Index)
  {
    // Language codes are stored in 4-byte slots, located from the buffer address at offset 8.
    return (ELanguageCode*) (Index * 4 + *(int*) ((IntPtr) self + 8));
  }

  internal static unsafe int bew([In] nj* self)
  {
    return *(int*) ((IntPtr) self + 4);
  }

  internal static unsafe void bex([In] nj* self)
  {
    bhs(self);
  }

  /// <summary>
  /// Zeroes the fields before calling bhr, following the same pattern as the other copy
  /// constructors.
  /// </summary>
  [SpecialName]
  internal static unsafe nj* bey([In] nj* self, [In] nj* Vector)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
    bhr(self, Vector);
    return self;
  }

  internal static unsafe CRoString* bez([In] pr* self)
  {
    return (CRoString*) *(int*) self;
  }

  internal static unsafe void bfa([In] pr* self)
  {
    // Passes a nonzero stored address to aws, then zeroes the slot.
    uint pointer = (uint) *(int*) self;
    if (pointer != 0U)
    {
      aws(pointer);
      *(int*) self = 0;
    }
  }

  /// <summary>
  /// Zeroes the slot without passing its previous value to aws.
  /// </summary>
  internal static unsafe pr* bfb([In] pr* self)
  {
    *(int*) self = 0;
    return self;
  }

  internal static unsafe void bfc([In] pt* self)
  {
    bhu(self);
  }

  internal static unsafe int bfe([In] no* self)
  {
    // Returns the element count stored at offset 4.
    return *(int*) ((IntPtr) self + 4);
  }

  internal static unsafe void bff([In] no* self)
  {
    bhx(self);
  }

  /// <summary>
  /// Assignment that returns at once when Vector and self are the same address, so bhw never copies
  /// a holder onto itself. Otherwise bhw works with self's current fields, unlike bfh, which zeroes
  /// them first.
  /// </summary>
  internal static unsafe no* bfg([In] no* self, [In] no* Vector)
  {
    if ((IntPtr) Vector == (IntPtr) self)
      return self;
    bhw(self, Vector);
    return self;
  }

  /// <summary>
  /// Copy-constructs by zeroing the fields and then calling bhw.
  /// </summary>
  [SpecialName]
  internal static unsafe no* bfh([In] no* self, [In] no* Vector)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
    bhw(self, Vector);
    return self;
  }

  /// <summary>
  /// Constructs an empty holder with all three ints zero.
  /// </summary>
  internal static unsafe no* bfh([In] no* self)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
    return self;
  }

  internal static unsafe void bfi([In] mn* self)
  {
    bhy(self);
  }

  internal static unsafe int bfk([In] mm* self)
  {
    // Returns the second int minus the first; for example, 3 and 10 give 7.
    return *(int*) ((IntPtr) self + 4) - *(int*) self;
  }

  /// <summary>
  /// Copies four ints from Other into self and returns self.
  /// </summary>
  [SpecialName]
  internal static unsafe mm* bfl([In] mm* self, [In] mm* Other)
  {
    *(int*) self = *(int*) Other;
    *(int*) ((IntPtr) self + 4) = *(int*) ((IntPtr) Other + 4);
    *(int*) ((IntPtr) self + 8) = *(int*) ((IntPtr) Other + 8);
    *(int*) ((IntPtr) self + 12) = *(int*) ((IntPtr) Other + 12);
    return self;
  }

  /// <summary>
  /// The body is empty and self is not touched.
  /// </summary>
  internal static unsafe void bft([In] ge* self)
  {
  }

  /// <summary>
  /// The body is empty and self is not touched.
  /// </summary>
  internal static unsafe void bfu([In] gi* self)
  {
  }

  internal static unsafe mb* bfv([In] pw* self, [In] int Index)
  {
    // Elements are 12 bytes apart, so Index 2 gives buffer + 24.
    return (mb*) (Index * 12 + *(int*) ((IntPtr) self + 8));
  }

  internal static unsafe int bfw([In] pw* self)
  {
    return *(int*) ((IntPtr) self + 4);
  }

  internal static unsafe void bfx([In] pw* self)
  {
    bip(self);
  }

  /// <summary>
  /// Zeroes the fields before calling bio, so the copy starts from an empty holder.
  /// </summary>
  [SpecialName]
  internal static unsafe pw* bfy([In] pw* self, [In] pw* Vector)
  {
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) ((IntPtr) self + 8) = 0;
    bio(self, Vector);
    return self;
  }

  internal static unsafe void bfz([In] np* self)
  {
    // Follows the same release-and-zero sequence as bbu.
    uint pointer = (uint) *(int*) self;
    if (pointer != 0U)
    {
      aze(pointer);
      *(int*) self = 0;
    }
  }

  internal static unsafe void bga([In] nn* self)
  {
    int length = *(int*) self;
    // Requests a new capacity of the current value plus half of it plus 8, passing it to biq. For
    // example, 0 gives 8, 10 gives 23 and 23 gives 42; the +8 keeps growth from an empty holder
    // above zero.
    biq(self, length + (length >> 1) + 8);
  }

  /// <summary>
  /// Assignment for the holder with 136-byte elements. If the capacity at offset 0 is smaller than
  /// VectorSrc's count, the old buffer goes to bgc, the fields are zeroed and bla is called with
  /// the needed count; otherwise the existing buffer is reused. Example: capacity 4 with source
  /// count 6 reallocates, while capacity 8 with source count 6 keeps the buffer. In both cases the
  /// count becomes 6 and six elements are copied.
  /// </summary>
  internal static unsafe void bgb([In] nn* self, [In] nn* VectorSrc)
  {
    int sourceCount = *(int*) ((IntPtr) VectorSrc + 4);
    if (*(int*) self < sourceCount)
    {
      int endIndex = sourceCount;
      uint buffer = (uint) *(int*) ((IntPtr) self + 8);
      if (buffer != 0U)
        bgc(buffer);
      *(int*) ((IntPtr) self + 4) = 0;
      *(int*) self = 0;
      *(int*) ((IntPtr) self + 8) = 0;
      bla(self, endIndex);
    }
    *(int*) ((IntPtr) self + 4) = *(int*) ((IntPtr) VectorSrc + 4);
    int count = *(int*) ((IntPtr) VectorSrc + 4);
    CRoChar* source = (CRoChar*) *(int*) ((IntPtr) VectorSrc + 8);
    CRoChar* destination = (CRoChar*) *(int*) ((IntPtr) self + 8);
    // A count of zero or less returns here, so no element is read.
    if (0 >= count)
      return;
    CRoChar* current = destination;
    // Stores the byte distance between the two arrays, so a single moving pointer reaches each
    // destination element and its source counterpart. The int cast relies on 32-bit addresses.
    int offset = (int) ((byte*) source - (byte*) destination);
    int remaining = count;
    do
    {
      // Each element is assigned through bzp, not by a raw byte copy.
      bzp(current, (CRoChar*) ((byte*) current + offset));
      current = (CRoChar*) ((byte*) current + 136);
      --remaining;
    }
    while (remaining > 0);
  }

  internal static unsafe void bge([In] nm* self)
  {
    // Passes a nonzero stored address to azu, then zeroes the slot.
    uint pointer = (uint) *(int*) self;
    if (pointer != 0U)
    {
      azu(pointer);
      *(int*) self = 0;
    }
  }

  internal static unsafe void bgf([In] nl* self)
  {
    // Passes a nonzero stored address to bae, then zeroes the slot.
    uint pointer = (uint) *(int*) self;
    if (pointer != 0U)
    {
      bae(pointer);
      *(int*) self = 0;
    }
  }

  internal static unsafe void bgg([In] ni* self)
  {
    int length = *(int*) self;
    // Uses the same growth rule as bga, passing current + current/2 + 8 to bit.
    bit(self, length + (length >> 1) + 8);
  }

  internal static unsafe void bgh([In] nh* self)
  {
    // Passes a nonzero stored address to bai, then zeroes the slot.
    uint pointer = (uint) *(int*) self;
    if (pointer != 0U)
    {
      bai(pointer);
      *(int*) self = 0;
    }
  }

  /// <summary>
  /// Subtracts Other from self component by component, writes the result into result and returns
  /// it; self is unchanged. Example: (5, 9) minus (2, 4) gives (3, 5).
  /// </summary>
  internal static unsafe nk* bgj([In] nk* self, [In] nk* result, [In] nk* Other)
  {
    *(int*) result = *(int*) self - *(int*) Other;
    *(int*) ((IntPtr) result + 4) = *(int*) ((IntPtr) self + 4) - *(int*) ((IntPtr) Other + 4);
    return result;
  }

  /// <summary>
  /// Sets the two ints to x0 and x1 and returns self.
  /// </summary>
  internal static unsafe nk* bcq([In] nk* self, [In] int x0, [In] int x1)
  {
    *(int*) self = x0;
    *(int*) ((IntPtr) self + 4) = x1;
    return self;
  }

  internal static unsafe void bgk([In] nq* self)
  {
    // Passes the buffer with 3 to bke, then zeroes count, capacity and address.
    uint pointer = (uint) *(int*) ((IntPtr) self + 8);
    if (pointer != 0U)
      bke(pointer, 3U);
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  internal static unsafe void bgl([In] nr* self)
  {
    // Passes the buffer with 3 to bkf, then zeroes count, capacity and address.
    uint pointer = (uint) *(int*) ((IntPtr) self + 8);
    if (pointer != 0U)
      bkf(pointer, 3U);
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  /// <summary>
  /// Uses the same capacity rule as bgb: if self holds fewer than the source count, bgn empties it
  /// and blf is called with the needed count. After that the count is copied, and biy receives the
  /// destination buffer, the source buffer and the count.
  /// </summary>
  internal static unsafe void bgm([In] nf* self, [In] nf* VectorSrc)
  {
    int num = *(int*) ((IntPtr) VectorSrc + 4);
    if (*(int*) self < num)
    {
      int endIndex = num;
      bgn(self);
      blf(self, endIndex);
    }
    *(int*) ((IntPtr) self + 4) = *(int*) ((IntPtr) VectorSrc + 4);
    biy(*(int*) ((IntPtr) self + 8), (int) *(int*) ((IntPtr) VectorSrc + 8), *(int*) ((IntPtr) VectorSrc + 4));
  }

  internal static unsafe void bgn([In] nf* self)
  {
    // Passes the buffer with 3 to bkg, then zeroes count, capacity and address.
    uint pointer = (uint) *(int*) ((IntPtr) self + 8);
    if (pointer != 0U)
      bkg(pointer, 3U);
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  internal static unsafe void bgo([In] ns* self)
  {
    // Passes the buffer to bxx when present, then zeroes count, capacity and address.
    uint pointer = (uint) *(int*) ((IntPtr) self + 8);
    if (pointer != 0U)
      bxx(pointer);
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  internal static unsafe void bgp([In] nf* p)
  {
    // Does nothing for a null p; otherwise passes p and 3 to bim.
    if (p == null)
      return;
    bim(p, 3U);
  }

  internal static unsafe void bgq([In] nu* self)
  {
    // Passes the buffer with 3 to bkh, then zeroes count, capacity and address.
    uint pointer = (uint) *(int*) ((IntPtr) self + 8);
    if (pointer != 0U)
      bkh(pointer, 3U);
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  internal static unsafe void bgr([In] nv* self)
  {
    // Passes the buffer with 3 to bki, then zeroes count, capacity and address.
    uint pointer = (uint) *(int*) ((IntPtr) self + 8);
    if (pointer != 0U)
      bki(pointer, 3U);
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  internal static unsafe void bgs([In] nw* self)
  {
    // Passes the buffer with 3 to bkj, then zeroes count, capacity and address.
    uint pointer = (uint) *(int*) ((IntPtr) self + 8);
    if (pointer != 0U)
      bkj(pointer, 3U);
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  internal static unsafe void bgt([In] nx* self)
  {
    // Passes the buffer with 3 to bkk, then zeroes count, capacity and address.
    uint pointer = (uint) *(int*) ((IntPtr) self + 8);
    if (pointer != 0U)
      bkk(pointer, 3U);
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  internal static unsafe void bgu([In] ny* self)
  {
    // Passes the buffer with 3 to bkl, then zeroes count, capacity and address.
    uint pointer = (uint) *(int*) ((IntPtr) self + 8);
    if (pointer != 0U)
      bkl(pointer, 3U);
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  internal static unsafe void bgv([In] nz* self)
  {
    // Passes a nonzero stored address to azb, then zeroes the slot.
    uint pointer = (uint) *(int*) self;
    if (pointer != 0U)
    {
      azb(pointer);
      *(int*) self = 0;
    }
  }

  internal static unsafe void bgw([In] oa* self)
  {
    // Passes the buffer with 3 to bkm, then zeroes count, capacity and address.
    uint pointer = (uint) *(int*) ((IntPtr) self + 8);
    if (pointer != 0U)
      bkm(pointer, 3U);
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  internal static unsafe void bgx([In] ob* self)
  {
    // Passes a nonzero stored address to aye, then zeroes the slot.
    uint pointer = (uint) *(int*) self;
    if (pointer != 0U)
    {
      aye(pointer);
      *(int*) self = 0;
    }
  }

  internal static unsafe void bgy([In] oc* self)
  {
    // Passes a nonzero stored address to ayy, then zeroes the slot.
    uint pointer = (uint) *(int*) self;
    if (pointer != 0U)
    {
      ayy(pointer);
      *(int*) self = 0;
    }
  }

  internal static unsafe void bgz([In] od* self)
  {
    // Passes a nonzero stored address to ayp, then zeroes the slot.
    uint pointer = (uint) *(int*) self;
    if (pointer != 0U)
    {
      ayp(pointer);
      *(int*) self = 0;
    }
  }

  internal static unsafe void bhb([In] ne* self)
  {
    // Passes a nonzero stored address to awz, then zeroes the slot.
    uint pointer = (uint) *(int*) self;
    if (pointer != 0U)
    {
      awz(pointer);
      *(int*) self = 0;
    }
  }

  internal static unsafe void bhc([In] CFontResult.EFontResultProposal* p)
  {
    // Passes p to bxx as an untyped pointer, with no null check at this point.
    bxx((void*) p);
  }

  internal static unsafe void bhd([In] og* self)
  {
    // Passes the buffer with 3 to bkn, then zeroes count, capacity and address.
    uint pointer = (uint) *(int*) ((IntPtr) self + 8);
    if (pointer != 0U)
      bkn(pointer, 3U);
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  internal static unsafe void bhe([In] oh* self)
  {
    // Follows the same sequence as bdx, passing the buffer alone to bjh.
    uint pointer = (uint) *(int*) ((IntPtr) self + 8);
    if (pointer != 0U)
      bjh(pointer);
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  internal static unsafe void bhf([In] qa* self)
  {
    // Passes the buffer with 3 to bko, then zeroes count, capacity and address; bhh forwards to
    // this method.
    uint pointer = (uint) *(int*) ((IntPtr) self + 8);
    if (pointer != 0U)
      bko(pointer, 3U);
    *(int*) ((IntPtr) self + 4) = 0;
    *(int*) self = 0;
    *(int*) ((IntPtr) self + 8) = 0;
  }

  internal static unsafe int bhg([In] qa* self)
  {
    // Returns the element count stored at offset 4.
    return *(int*) ((IntPtr) self + 4);
  }

  internal static unsafe void bhh([In] qa* self)
  {
    bhf(self);
  }

  /// <summary>
  /// Maps ELanguageCode values 1 to 79 onto Language values, and any other input yields 0. The
  /// mapping is not a fixed shift. Codes 1 and 2 keep their values, codes 3 to 32 move up by one,
  /// and from code 33 onward the gap grows to 4, then 5, 6, 7 and 11. Codes 65 to 76 fill the
  /// values skipped earlier. Examples: code 3 gives 4, code 33 gives 37, code 58 gives 69, and code
  /// 79 gives 79.
  /// </summary>
  internal static CaRE.CharacterSetTools.Language bar(ELanguageCode language)
  {
    CaRE.CharacterSetTools.Language language1 = (CaRE.CharacterSetTools.Language) 0;
    // Subtracting 1 means case k handles code k + 1. Code 0 becomes -1, matches no case and keeps
    // the default 0.
    switch ((int) language - 1)
    {
      case 0:
        language1 = (CaRE.CharacterSetTools.Language) 1;
        break;
      case 1:
        language1 = (CaRE.CharacterSetTools.Language) 2;
        break;
      case 2:
        language1 = (CaRE.CharacterSetTools.Language) 4;
        break;
      case 3:
        language1 = (CaRE.CharacterSetTools.Language) 5;
        break;
      case 4:
        language1 = (CaRE.CharacterSetTools.Language) 6;
        break;
      case 5:
        language1 = (CaRE.CharacterSetTools.Language) 7;
        break;
      case 6:
        language1 = (CaRE.CharacterSetTools.Language) 8;
        break;
      case 7:
        language1 = (CaRE.CharacterSetTools.Language) 9;
        break;
      case 8:
        language1 = (CaRE.CharacterSetTools.Language) 10;
        break;
      case 9:
        language1 = (CaRE.CharacterSetTools.Language) 11;
        break;
      case 10:
        language1 = (CaRE.CharacterSetTools.Language) 12;
        break;
      case 11:
        language1 = (CaRE.CharacterSetTools.Language) 13;
        break;
      case 12:
        language1 = (CaRE.CharacterSetTools.Language) 14;
        break;
      case 13:
        language1 = (CaRE.CharacterSetTools.Language) 15;
        break;
      case 14:
        language1 = (CaRE.CharacterSetTools.Language) 16;
        break;
      case 15:
        language1 = (CaRE.CharacterSetTools.Language) 17;
        break;
      case 16:
        language1 = (CaRE.CharacterSetTools.Language) 18;
        break;
      case 17:
        language1 = (CaRE.CharacterSetTools.Language) 19;
        break;
      case 18:
        language1 = (CaRE.CharacterSetTools.Language) 20;
        break;
      case 19:
        language1 = (CaRE.CharacterSetTools.Language) 21;
        break;
      case 20:
        language1 = (CaRE.CharacterSetTools.Language) 22;
        break;
      case 21:
        language1 = (CaRE.CharacterSetTools.Language) 23;
        break;
      case 22:
        language1 = (CaRE.CharacterSetTools.Language) 24;
        break;
      case 23:
        language1 = (CaRE.CharacterSetTools.Language) 25;
        break;
      case 24:
        language1 = (CaRE.CharacterSetTools.Language) 26;
        break;
      case 25:
        language1 = (CaRE.CharacterSetTools.Language) 27;
        break;
      case 26:
        language1 = (CaRE.CharacterSetTools.Language) 28;
        break;
      case 27:
        language1 = (CaRE.CharacterSetTools.Language) 29;
        break;
      case 28:
        language1 = (CaRE.CharacterSetTools.Language) 30;
        break;
      case 29:
        language1 = (CaRE.CharacterSetTools.Language) 31;
        break;
      case 30:
        language1 = (CaRE.CharacterSetTools.Language) 32;
        break;
      case 31:
        language1 = (CaRE.CharacterSetTools.Language) 33;
        break;
      case 32:
        language1 = (CaRE.CharacterSetTools.Language) 37;
        break;
      case 33:
        language1 = (CaRE.CharacterSetTools.Language) 38;
        break;
      case 34:
        language1 = (CaRE.CharacterSetTools.Language) 39;
        break;
      case 35:
        language1 = (CaRE.CharacterSetTools.Language) 40;
        break;
      case 36:
        language1 = (CaRE.CharacterSetTools.Language) 41;
        break;
      case 37:
        language1 = (CaRE.CharacterSetTools.Language) 42;
        break;
      case 38:
        language1 = (CaRE.CharacterSetTools.Language) 44;
        break;
      case 39:
        language1 = (CaRE.CharacterSetTools.Language) 45;
        break;
      case 40:
        language1 = (CaRE.CharacterSetTools.Language) 46;
        break;
      case 41:
        language1 = (CaRE.CharacterSetTools.Language) 47;
        break;
      case 42:
        language1 = (CaRE.CharacterSetTools.Language) 48;
        break;
      case 43:
        language1 = (CaRE.CharacterSetTools.Language) 49;
        break;
      case 44:
        language1 = (CaRE.CharacterSetTools.Language) 50;
        break;
      case 45:
        language1 = (CaRE.CharacterSetTools.Language) 51;
        break;
      case 46:
        language1 = (CaRE.CharacterSetTools.Language) 52;
        break;
      case 47:
        language1 = (CaRE.CharacterSetTools.Language) 54;
        break;
      case 48:
        language1 = (CaRE.CharacterSetTools.Language) 55;
        break;
      case 49:
        language1 = (CaRE.CharacterSetTools.Language) 56;
        break;
      case 50:
        language1 = (CaRE.CharacterSetTools.Language) 57;
        break;
      case 51:
        language1 = (CaRE.CharacterSetTools.Language) 58;
        break;
      case 52:
        language1 = (CaRE.CharacterSetTools.Language) 59;
        break;
      case 53:
        language1 = (CaRE.CharacterSetTools.Language) 60;
        break;
      case 54:
        language1 = (CaRE.CharacterSetTools.Language) 61;
        break;
      case 55:
        language1 = (CaRE.CharacterSetTools.Language) 62;
        break;
      case 56:
        language1 = (CaRE.CharacterSetTools.Language) 64;
        break;
      case 57:
        language1 = (CaRE.CharacterSetTools.Language) 69;
        break;
      case 58:
        language1 = (CaRE.CharacterSetTools.Language) 70;
        break;
      case 59:
        language1 = (CaRE.CharacterSetTools.Language) 71;
        break;
      case 60:
        language1 = (CaRE.CharacterSetTools.Language) 72;
        break;
      case 61:
        language1 = (CaRE.CharacterSetTools.Language) 73;
        break;
      case 62:
        language1 = (CaRE.CharacterSetTools.Language) 74;
        break;
      case 63:
        language1 = (CaRE.CharacterSetTools.Language) 75;
        break;
      case 64:
        // Code 65 maps to 3, the value that code 3 skipped by mapping to 4.
        language1 = (CaRE.CharacterSetTools.Language) 3;
        break;
      case 65:
        language1 = (CaRE.CharacterSetTools.Language) 76;
        break;
      case 66:
        language1 = (CaRE.CharacterSetTools.Language) 34;
        break;
      case 67:
        language1 = (CaRE.CharacterSetTools.Language) 35;
        break;
      case 68:
        language1 = (CaRE.CharacterSetTools.Language) 43;
        break;
      case 69:
        language1 = (CaRE.CharacterSetTools.Language) 53;
        break;
      case 70:
        language1 = (CaRE.CharacterSetTools.Language) 65;
        break;
      case 71:
        language1 = (CaRE.CharacterSetTools.Language) 66;
        break;
      case 72:
        language1 = (CaRE.CharacterSetTools.Language) 67;
        break;
      case 73:
        language1 = (CaRE.CharacterSetTools.Language) 68;
        break;
      case 74:
        language1 = (CaRE.CharacterSetTools.Language) 36;
        break;
      case 75:
        language1 = (CaRE.CharacterSetTools.Language) 63;
        break;
      // Codes 77 to 79 map to themselves.
      case 76:
        language1 = (CaRE.CharacterSetTools.Language) 77;
        break;
      case 77:
        language1 = (CaRE.CharacterSetTools.Language) 78;
        break;
      case 78:
        language1 = (CaRE.CharacterSetTools.Language) 79;
        break;
    }
    // Any code outside 1 to 79 falls through every case and returns 0.
    return language1;
  }
}
