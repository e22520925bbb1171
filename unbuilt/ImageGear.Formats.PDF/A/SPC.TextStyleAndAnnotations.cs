/*
 * Models a styled text run (HPC) and a family of PDF annotation wrappers. A run holds text, a font
 * (name, size, style bits), an RGB color, a horizontal alignment and a signed offset. It can be
 * built from System.Drawing values, compared field by field, parsed from a colon/semicolon style
 * string by H, and written back to a style string by I. The IPC base constructor records two flag
 * bits of an annotation, sets both, and makes sure the annotation dictionary holds a non-empty
 * string under one key. KB picks the subclass from an integer kind. Each subclass keeps
 * per-property changed flags that LB and MB summarize.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using ImageGear.Core;
using ImageGear.Formats.PDF;
using ImageGear.ART;
using ImageGear.Formats;
using ImageGear.Formats.Vector;
using ImageGear.ART.XML;

using GEC = System.Collections.Generic;

namespace A
{
	internal partial class SPC : ImGearPDFObject
	{
		private partial class HPC
		{
			/// <summary>
			/// B holds the font name, size and style bits, and C holds the RGB color. The fields
			/// start as fresh objects, so the first and third constructors and H can write into
			/// them directly.
			/// </summary>
			public ImGearARTXMLfont B = new ImGearARTXMLfont();
			public ImGearARTXMLrgb C = new ImGearARTXMLrgb();

			/// <summary>
			/// Sets a fixed face name from BVC.B(32045), size 11 and no style bits, and keeps the
			/// freshly created color object.
			/// </summary>
			public HPC(string text)
			{
				this.A = text;
				this.B.Name = BVC.B(32045);
				this.B.Size = 11f;
				this.B.Style = 0;
			}

			/// <summary>
			/// Keeps the given font and color objects themselves rather than copies, so later
			/// writes through H or by the caller are seen by both holders.
			/// </summary>
			public HPC(string text, ImGearARTXMLfont font, ImGearARTXMLrgb color)
			{
				this.A = text;
				this.B = font;
				this.C = color;
			}

			public HPC(string text, Font font, Color color, HorizontalAlignment alignment, int offset)
			{
				this.A = text;
				this.B.Name = font.Name;
				this.B.Size = font.Size;
				this.B.Style = (int)font.Style;
				this.C.Red = color.R;
				this.C.Green = color.G;
				this.C.Blue = color.B;
				this.D = alignment;
				this.E = offset;
			}

			/// <summary>
			/// Reports whether the run departs from plain layout. Any alignment other than Left, or
			/// any nonzero offset, gives true. For example, Left with offset -6 returns true.
			/// </summary>
			public bool F()
			{
				if (this.D != HorizontalAlignment.Left)
				{
					return true;
				}
				return this.E != 0;
			}

			/// <summary>
			/// Returns false at the first mismatch among name, size, style bits, R, G, B, alignment
			/// and offset. Names use ordinal == so case matters, and size uses exact float
			/// equality. Alpha is not compared.
			/// </summary>
			public bool G(Font font, Color color, HorizontalAlignment alignment, int offset)
			{
				if (this.B.Name != font.Name)
				{
					return false;
				}
				if (this.B.Size != font.Size)
				{
					return false;
				}
				if (this.B.Style != (int)font.Style)
				{
					return false;
				}
				if (this.C.Red != color.R)
				{
					return false;
				}
				if (this.C.Green != color.G)
				{
					return false;
				}
				if (this.C.Blue != color.B)
				{
					return false;
				}
				if (this.D != alignment)
				{
					return false;
				}
				if (this.E != offset)
				{
					return false;
				}
				return true;
			}

			/// <summary>
			/// Compares the same eight formatting values between two runs. Text A and the color's
			/// Reserved byte are not compared, so two runs that differ only in their text count as
			/// equal.
			/// </summary>
			public bool G(SPC.HPC other)
			{
				if (this.B.Name != other.B.Name)
				{
					return false;
				}
				if (this.B.Size != other.B.Size)
				{
					return false;
				}
				if (this.B.Style != other.B.Style)
				{
					return false;
				}
				if (this.C.Red != other.C.Red)
				{
					return false;
				}
				if (this.C.Green != other.C.Green)
				{
					return false;
				}
				if (this.C.Blue != other.C.Blue)
				{
					return false;
				}
				if (this.D != other.D)
				{
					return false;
				}
				if (this.E != other.E)
				{
					return false;
				}
				return true;
			}

			/// <summary>
			/// Splitting on both ':' and ';' turns the string into alternating key and value
			/// tokens. Each recognized key consumes the next token through i++, and unrecognized
			/// tokens are skipped one at a time. Tokens are not trimmed, so a key with surrounding
			/// spaces is not matched. A recognized key that is the last token makes parts[i] throw
			/// IndexOutOfRangeException. Null input leaves the run unchanged.
			/// </summary>
			public void H(string style)
			{
				if (style == null)
				{
					return;
				}
				char[] separators = new char[]
				{
					':',
					';'
				};
				string[] parts = style.Split(separators);
				for (int i = 0; i < parts.Length; i++)
				{
					string key = parts[i];
					if (key == BVC.B(22359))
					{
						i++;
						// The name passes through J, which returns the raw token if the lookup
						// throws.
						this.B.Name = this.J(parts[i]);
					}
					else if (key == BVC.B(22382))
					{
						i++;
						// The value is cut at its first 'p' and parsed with the invariant culture,
						// so "12.5pt" gives 12.5 whatever the current culture. A value with no
						// number before the 'p' throws FormatException.
						this.B.Size = Convert.ToSingle(parts[i].Split(new char[]
						{
							'p'
						})[0], CultureInfo.InvariantCulture.NumberFormat);
					}
					else if (key == BVC.B(22447))
					{
						i++;
						if (parts[i] == BVC.B(31489))
						{
							this.B.Style++;
						}
					}
					else if (key == BVC.B(22426))
					{
						i++;
						if (parts[i] == BVC.B(31498))
						{
							this.B.Style += 2;
						}
					}
					else if (key == BVC.B(31397))
					{
						i++;
						if (parts[i] == BVC.B(31511))
						{
							// The underline and strikeout values come under the same key and add 4
							// or 8 respectively.
							this.B.Style += 4;
						}
						if (parts[i] == BVC.B(22613))
						{
							this.B.Style += 8;
						}
					}
					else if (key == BVC.B(31428))
					{
						i++;
						// C is replaced before the value is checked. A value with neither
						// recognized prefix therefore leaves whatever a new ImGearARTXMLrgb holds,
						// not the earlier color.
						this.C = new ImGearARTXMLrgb();
						if (parts[i].StartsWith(BVC.B(22058)))
						{
							// This form is a one-character prefix followed by three two-digit hex
							// pairs at offsets 1, 3 and 5. For example, a value whose characters
							// 1–2 are "1A" gives Red = Convert.ToByte("1A", 16) = 26 through N.
							this.C.Red = this.N(parts[i].Substring(1, 2));
							this.C.Green = this.N(parts[i].Substring(3, 2));
							this.C.Blue = this.N(parts[i].Substring(5, 2));
						}
						else if (parts[i].StartsWith(BVC.B(22049)))
						{
							// This form has three-digit decimal fields at offsets 4, 8 and 12,
							// with one separator character between them. "255" at offset 4 gives
							// Red 255. A field above 255 makes Convert.ToByte throw
							// OverflowException, and a shorter token makes Substring throw
							// ArgumentOutOfRangeException.
							this.C.Red = this.N(parts[i].Substring(4, 3));
							this.C.Green = this.N(parts[i].Substring(8, 3));
							this.C.Blue = this.N(parts[i].Substring(12, 3));
						}
					}
					else if (key == BVC.B(31439))
					{
						// A value matching none of the three strings leaves D as it was.
						i++;
						if (parts[i] == BVC.B(31530))
						{
							this.D = HorizontalAlignment.Left;
						}
						if (parts[i] == BVC.B(31539))
						{
							this.D = HorizontalAlignment.Right;
						}
						if (parts[i] == BVC.B(31550))
						{
							this.D = HorizontalAlignment.Center;
						}
					}
					else if (key == BVC.B(31460))
					{
						// Only the value's prefix is checked, mapping to -6 or 6; any other value
						// leaves E unchanged.
						i++;
						if (parts[i].StartsWith(BVC.B(5817)))
						{
							this.E = -6;
						}
						if (parts[i].StartsWith(BVC.B(31563)))
						{
							this.E = 6;
						}
					}
				}
			}

			/// <summary>
			/// Builds the style string in a fixed order: color, alignment, offset, the decoration
			/// bits 8, 4, 2, 1, then size and font name. Left alignment and a zero offset add
			/// nothing. Only the sign of E matters, so -3 and -6 produce the same piece.
			/// </summary>
			public string I()
			{
				string style = "";
				if (this.C != null)
				{
					style += string.Format(BVC.B(31566), new object[]
					{
						this.C.Red,
						this.C.Green,
						this.C.Blue
					});
				}
				if (this.D == HorizontalAlignment.Center)
				{
					style += string.Format(BVC.B(31619), new object[0]);
				}
				else if (this.D == HorizontalAlignment.Right)
				{
					style += string.Format(BVC.B(31656), new object[0]);
				}
				if (this.E < 0)
				{
					style += string.Format(BVC.B(31691), new object[0]);
				}
				else if (this.E > 0)
				{
					style += string.Format(BVC.B(31736), new object[0]);
				}
				if (this.B != null)
				{
					// When an offset is set, the size written below is the converted one. B.Size
					// itself is left as it was.
					var size = this.B.Size;
					if (this.E != 0)
					{
						size = SPC.TAB(this.B.Size);
					}
					// Each bit is tested on its own, so Style 5 appends both the 4 piece and the 1
					// piece.
					if ((this.B.Style & 8) > 0)
					{
						style += string.Format(BVC.B(31781), new object[0]);
					}
					if ((this.B.Style & 4) > 0)
					{
						style += string.Format(BVC.B(31840), new object[0]);
					}
					if ((this.B.Style & 2) > 0)
					{
						style += string.Format(BVC.B(31893), new object[0]);
					}
					if ((this.B.Style & 1) > 0)
					{
						style += string.Format(BVC.B(31930), new object[0]);
					}
					// Formatting the size with the invariant culture keeps the decimal separator
					// the same on every machine, matching how H parses it back.
					style += string.Format(CultureInfo.InvariantCulture.NumberFormat, BVC.B(31965), new object[]
					{
						size
					});
					// The name passes through L, the writing-side counterpart of the J call used
					// in H.
					style += string.Format(BVC.B(32004), new object[]
					{
						this.L(this.B.Name)
					});
				}
				return style;
			}

			/// <summary>
			/// K fills a StringBuilder whose initial capacity is 256. Any exception from K makes J
			/// return the input name unchanged.
			/// </summary>
			public string J(string fontName)
			{
				StringBuilder buffer = new StringBuilder(256);
				try
				{
					SPC.HPC.K(fontName, buffer);
				}
				catch (Exception)
				{
					return fontName;
				}
				return buffer.ToString();
			}

			public string L(string fontName)
			{
				StringBuilder buffer = new StringBuilder(256);
				try
				{
					SPC.HPC.M(fontName, buffer);
				}
				catch (Exception)
				{
					return fontName;
				}
				return buffer.ToString();
			}

			/// <summary>
			/// A two-character value is parsed as hex, except that two specific strings map to 0;
			/// any other length is parsed as decimal. For example, "FF" gives 255 and "128" gives
			/// 128. A non-hex pair throws FormatException.
			/// </summary>
			private byte N(string value)
			{
				if (value.Length == 2)
				{
					if (!(value == BVC.B(32035)))
					{
						if (!(value == BVC.B(32040)))
						{
							return Convert.ToByte(value, 16);
						}
					}
					return 0;
				}
				return Convert.ToByte(value);
			}

			/// <summary>
			/// Copies the run deeply. The copy gets new font and color objects, so edits to it do
			/// not reach this run; the text string is shared.
			/// </summary>
			public SPC.HPC O()
			{
				return new SPC.HPC(this.A)
				{
					B = new ImGearARTXMLfont()
					{
						Name = this.B.Name,
						Size = this.B.Size,
						Style = this.B.Style
					},
					C = new ImGearARTXMLrgb()
					{
						Red = this.C.Red,
						Green = this.C.Green,
						Blue = this.C.Blue,
						Reserved = this.C.Reserved
					},
					D = this.D,
					E = this.E
				};
			}
		}

		/// <summary>
		/// Base for annotation wrappers. A holds the wrapped annotation, and B and C record whether
		/// two WQC flag bits were already set when it was wrapped.
		/// </summary>
		internal abstract class IPC
		{
			public readonly ImGearPDFAnnotation A;
			public readonly bool B;
			public readonly bool C;

			/// <summary>
			/// The flags are read before both bits are set and written back; reversing these steps
			/// would make B and C always true. After that, the dictionary entry under BVC.B(2121)
			/// is replaced with a new GUID string when it is missing, is not a string, or is an
			/// empty string. An existing non-empty string is kept.
			/// </summary>
			public IPC(ImGearPDFAnnotation annotation, SPC owner)
			{
				WQC flags = annotation.CHB;
				this.A = annotation;
				this.B = ((flags & WQC.A) == WQC.A);
				this.C = ((flags & WQC.B) == WQC.B);
				flags |= (WQC.A | WQC.B);
				annotation.CHB = flags;
				ImGearPDFAtom atom = new ImGearPDFAtom(BVC.B(2121));
				// The dictionary and the fetched value are disposed by their using blocks once the
				// check is done.
				using (ImGearPDFBasDict dict = (ImGearPDFBasDict)annotation.IHB())
				{
					if (dict.Known(atom))
					{
						using (ImGearPDFBasObj value = dict.Get(atom))
						{
							if (value is ImGearPDFBasString)
							{
								if (string.IsNullOrEmpty(((ImGearPDFBasString)value).Value))
								{
									dict.Put(atom, new ImGearPDFBasString(owner.Z, false, Guid.NewGuid().ToString()));
								}
							}
							else
							{
								dict.Put(atom, new ImGearPDFBasString(owner.Z, false, Guid.NewGuid().ToString()));
							}
						}
					}
					else
					{
						dict.Put(atom, new ImGearPDFBasString(owner.Z, false, Guid.NewGuid().ToString()));
					}
				}
			}

			/// <summary>
			/// Maps kinds as 3→MPC, 502→NPC, 515→QPC, 600→KPC, 601→LPC, 604→OPC, 605→PPC and
			/// 606→JPC. Kinds 602, 603 and any other value reach the ArgumentOutOfRangeException.
			/// Each successful call runs the IPC constructor and its changes to the annotation.
			/// </summary>
			internal static SPC.IPC KB(int kind, ImGearPDFAnnotation annotation, SPC owner)
			{
				if (kind != 3)
				{
					if (kind != 502)
					{
						switch (kind)
						{
						case 515:
							return new SPC.QPC(annotation, owner);
						case 600:
							return new SPC.KPC(annotation, owner);
						case 601:
							return new SPC.LPC(annotation, owner);
						case 602:
						case 603:
							break;
						case 604:
							return new SPC.OPC(annotation, owner);
						case 605:
							return new SPC.PPC(annotation, owner);
						case 606:
							return new SPC.JPC(annotation, owner);
						default:
							break;
						}
					}
					else
					{
						return new SPC.NPC(annotation, owner);
					}
				}
				else
				{
					return new SPC.MPC(annotation, owner);
				}
				throw new ArgumentOutOfRangeException(BVC.B(32056), string.Format(BVC.B(32065), new object[]
				{
					kind
				}));
			}
		}

		/// <summary>
		/// Tracks nine changed flags and has LB but no MB.
		/// </summary>
		internal class JPC : SPC.IPC, WC
		{
			private bool visibilityChanged;
			private bool positionChanged;
			private bool sizeChanged;
			private bool fitModeChanged;
			private bool alignmentChanged;
			private bool borderChanged;
			private bool orientationChanged;
			private bool contentChanged;
			private bool aspectRatioChanged;

			public JPC(ImGearPDFAnnotation annotation, SPC owner) : base(annotation, owner)
			{
			}

			/// <summary>
			/// True when at least one of the nine flags is set, and false only when all are clear.
			/// </summary>
			public bool LB
			{
				get
				{
					return this.IsVisibilityChanged || this.IsPositionChanged || this.IsSizeChanged || this.IsFitModeChanged || this.IsAlignmentChanged || this.IsBorderChanged || this.IsOrientationChanged || this.IsContentChanged || this.IsAspectRatioChanged;
				}
			}

			/// <summary>
			/// Each changed property reads and writes its field with no side effects; setting any
			/// one to true is enough to make LB true.
			/// </summary>
			public bool IsVisibilityChanged
			{
				get
				{
					return this.visibilityChanged;
				}
				set
				{
					this.visibilityChanged = value;
				}
			}

			public bool IsPositionChanged
			{
				get
				{
					return this.positionChanged;
				}
				set
				{
					this.positionChanged = value;
				}
			}

			public bool IsSizeChanged
			{
				get
				{
					return this.sizeChanged;
				}
				set
				{
					this.sizeChanged = value;
				}
			}

			public bool IsFitModeChanged
			{
				get
				{
					return this.fitModeChanged;
				}
				set
				{
					this.fitModeChanged = value;
				}
			}

			public bool IsAlignmentChanged
			{
				get
				{
					return this.alignmentChanged;
				}
				set
				{
					this.alignmentChanged = value;
				}
			}

			public bool IsBorderChanged
			{
				get
				{
					return this.borderChanged;
				}
				set
				{
					this.borderChanged = value;
				}
			}

			public bool IsOrientationChanged
			{
				get
				{
					return this.orientationChanged;
				}
				set
				{
					this.orientationChanged = value;
				}
			}

			public bool IsContentChanged
			{
				get
				{
					return this.contentChanged;
				}
				set
				{
					this.contentChanged = value;
				}
			}

			public bool IsAspectRatioChanged
			{
				get
				{
					return this.aspectRatioChanged;
				}
				set
				{
					this.aspectRatioChanged = value;
				}
			}
		}

		/// <summary>
		/// Tracks six changed flags behind its ED interface.
		/// </summary>
		internal class KPC : SPC.IPC, ED
		{
			private bool visibilityChanged;
			private bool positionChanged;
			private bool sizeChanged;
			private bool borderChanged;
			private bool fillColorChanged;
			private bool opacityChanged;

			public KPC(ImGearPDFAnnotation annotation, SPC owner) : base(annotation, owner)
			{
			}

			public bool LB
			{
				get
				{
					return this.IsVisibilityChanged || this.IsPositionChanged || this.IsSizeChanged || this.IsBorderChanged || this.IsFillColorChanged || this.IsOpacityChanged;
				}
			}

			/// <summary>
			/// True only when the visibility flag is set and the other five are clear. For example,
			/// visibility plus opacity gives LB true but MB false.
			/// </summary>
			public bool MB
			{
				get
				{
					return this.IsVisibilityChanged && !this.IsPositionChanged && !this.IsSizeChanged && !this.IsBorderChanged && !this.IsFillColorChanged && !this.IsOpacityChanged;
				}
			}

			public bool IsVisibilityChanged
			{
				get
				{
					return this.visibilityChanged;
				}
				set
				{
					this.visibilityChanged = value;
				}
			}

			public bool IsPositionChanged
			{
				get
				{
					return this.positionChanged;
				}
				set
				{
					this.positionChanged = value;
				}
			}

			public bool IsSizeChanged
			{
				get
				{
					return this.sizeChanged;
				}
				set
				{
					this.sizeChanged = value;
				}
			}

			public bool IsBorderChanged
			{
				get
				{
					return this.borderChanged;
				}
				set
				{
					this.borderChanged = value;
				}
			}

			public bool IsFillColorChanged
			{
				get
				{
					return this.fillColorChanged;
				}
				set
				{
					this.fillColorChanged = value;
				}
			}

			public bool IsOpacityChanged
			{
				get
				{
					return this.opacityChanged;
				}
				set
				{
					this.opacityChanged = value;
				}
			}
		}

		/// <summary>
		/// Holds the same six flags as KPC and applies the same LB and MB rules, behind its TC
		/// interface.
		/// </summary>
		internal class LPC : SPC.IPC, TC
		{
			private bool visibilityChanged;
			private bool positionChanged;
			private bool sizeChanged;
			private bool borderChanged;
			private bool fillColorChanged;
			private bool opacityChanged;

			public LPC(ImGearPDFAnnotation annotation, SPC owner) : base(annotation, owner)
			{
			}

			public bool LB
			{
				get
				{
					return this.IsVisibilityChanged || this.IsPositionChanged || this.IsSizeChanged || this.IsBorderChanged || this.IsFillColorChanged || this.IsOpacityChanged;
				}
			}

			public bool MB
			{
				get
				{
					return this.IsVisibilityChanged && !this.IsPositionChanged && !this.IsSizeChanged && !this.IsBorderChanged && !this.IsFillColorChanged && !this.IsOpacityChanged;
				}
			}

			public bool IsVisibilityChanged
			{
				get
				{
					return this.visibilityChanged;
				}
				set
				{
					this.visibilityChanged = value;
				}
			}

			public bool IsPositionChanged
			{
				get
				{
					return this.positionChanged;
				}
				set
				{
					this.positionChanged = value;
				}
			}

			public bool IsSizeChanged
			{
				get
				{
					return this.sizeChanged;
				}
				set
				{
					this.sizeChanged = value;
				}
			}

			public bool IsBorderChanged
			{
				get
				{
					return this.borderChanged;
				}
				set
				{
					this.borderChanged = value;
				}
			}

			public bool IsFillColorChanged
			{
				get
				{
					return this.fillColorChanged;
				}
				set
				{
					this.fillColorChanged = value;
				}
			}

			public bool IsOpacityChanged
			{
				get
				{
					return this.opacityChanged;
				}
				set
				{
					this.opacityChanged = value;
				}
			}
		}

		/// <summary>
		/// Tracks fourteen changed flags, covering line width, color, style, opacity, arrow heads
		/// at both ends and cap style.
		/// </summary>
		internal class MPC : SPC.IPC, XC
		{
			private bool visibilityChanged;
			private bool pointChanged;
			private bool widthChanged;
			private bool colorChanged;
			private bool styleChanged;
			private bool opacityChanged;
			private bool headFillColorChanged;
			private bool startHeadTypeChanged;
			private bool startHeadAngleChanged;
			private bool startHeadLengthChanged;
			private bool endHeadTypeChanged;
			private bool endHeadAngleChanged;
			private bool endHeadLengthChanged;
			private bool capStyleChanged;

			public MPC(ImGearPDFAnnotation annotation, SPC owner) : base(annotation, owner)
			{
			}

			public bool LB
			{
				get
				{
					return this.IsVisibilityChanged || this.IsPointChanged || this.IsWidthChanged || this.IsStyleChanged || this.IsColorChanged || this.IsOpacityChanged || this.IsHeadFillColorChanged || this.IsStartHeadTypeChanged || this.IsStartAngleHeadChanged || this.IsStartHeadLengthChanged || this.IsEndHeadTypeChanged || this.IsEndHeadAngleChanged || this.IsEndHeadLengthChanged || this.IsCapStyleChanged;
				}
			}

			/// <summary>
			/// True only when visibility is set and all thirteen other flags are clear; any other
			/// change makes it false even if visibility also changed.
			/// </summary>
			public bool MB
			{
				get
				{
					return this.IsVisibilityChanged && !this.IsPointChanged && !this.IsWidthChanged && !this.IsStyleChanged && !this.IsColorChanged && !this.IsOpacityChanged && !this.IsHeadFillColorChanged && !this.IsStartHeadTypeChanged && !this.IsStartAngleHeadChanged && !this.IsStartHeadLengthChanged && !this.IsEndHeadTypeChanged && !this.IsEndHeadAngleChanged && !this.IsEndHeadLengthChanged && !this.IsCapStyleChanged;
				}
			}

			public bool IsVisibilityChanged
			{
				get
				{
					return this.visibilityChanged;
				}
				set
				{
					this.visibilityChanged = value;
				}
			}

			public bool IsPointChanged
			{
				get
				{
					return this.pointChanged;
				}
				set
				{
					this.pointChanged = value;
				}
			}

			public bool IsWidthChanged
			{
				get
				{
					return this.widthChanged;
				}
				set
				{
					this.widthChanged = value;
				}
			}

			public bool IsColorChanged
			{
				get
				{
					return this.colorChanged;
				}
				set
				{
					this.colorChanged = value;
				}
			}

			public bool IsStyleChanged
			{
				get
				{
					return this.styleChanged;
				}
				set
				{
					this.styleChanged = value;
				}
			}

			public bool IsOpacityChanged
			{
				get
				{
					return this.opacityChanged;
				}
				set
				{
					this.opacityChanged = value;
				}
			}

			public bool IsHeadFillColorChanged
			{
				get
				{
					return this.headFillColorChanged;
				}
				set
				{
					this.headFillColorChanged = value;
				}
			}

			public bool IsStartHeadTypeChanged
			{
				get
				{
					return this.startHeadTypeChanged;
				}
				set
				{
					this.startHeadTypeChanged = value;
				}
			}

			public bool IsStartAngleHeadChanged
			{
				get
				{
					return this.startHeadAngleChanged;
				}
				set
				{
					this.startHeadAngleChanged = value;
				}
			}

			public bool IsStartHeadLengthChanged
			{
				get
				{
					return this.startHeadLengthChanged;
				}
				set
				{
					this.startHeadLengthChanged = value;
				}
			}

			public bool IsEndHeadTypeChanged
			{
				get
				{
					return this.endHeadTypeChanged;
				}
				set
				{
					this.endHeadTypeChanged = value;
				}
			}

			public bool IsEndHeadAngleChanged
			{
				get
				{
					return this.endHeadAngleChanged;
				}
				set
				{
					this.endHeadAngleChanged = value;
				}
			}

			public bool IsEndHeadLengthChanged
			{
				get
				{
					return this.endHeadLengthChanged;
				}
				set
				{
					this.endHeadLengthChanged = value;
				}
			}

			public bool IsCapStyleChanged
			{
				get
				{
					return this.capStyleChanged;
				}
				set
				{
					this.capStyleChanged = value;
				}
			}
		}

		internal partial class NPC : SPC.IPC, ZC
		{
			/// <summary>
			/// Sixteen changed flags; compared with MPC they add closed and join style.
			/// </summary>
			private bool visibilityChanged;
			private bool pointChanged;
			private bool colorChanged;
			private bool widthChanged;
			private bool styleChanged;
			private bool closedChanged;
			private bool opacityChanged;
			private bool headFillColorChanged;
			private bool endHeadAngleChanged;
			private bool endHeadLengthChanged;
			private bool endHeadTypeChanged;
			private bool startHeadAngleChanged;
			private bool startHeadLengthChanged;
			private bool startHeadTypeChanged;
			private bool capStyleChanged;
			private bool joinStyleChanged;

			public NPC(ImGearPDFAnnotation annotation, SPC owner) : base(annotation, owner)
			{
			}

			public bool LB
			{
				get
				{
					return this.IsVisibilityChanged || this.IsPointChanged || this.IsColorChanged || this.IsWidthChanged || this.IsStyleChanged || this.IsClosedChanged || this.IsOpacityChanged || this.IsHeadFillColorChanged || this.IsEndHeadAngleChanged || this.IsEndHeadLengthChanged || this.IsEndHeadTypeChanged || this.IsStartHeadAngleChanged || this.IsStartHeadLengthChanged || this.IsStartHeadTypeChanged || this.IsCapStyleChanged || this.IsJoinStyleChanged;
				}
			}

			/// <summary>
			/// Applies the same rule as in the other wrappers: visibility set and all fifteen other
			/// flags clear.
			/// </summary>
			public bool MB
			{
				get
				{
					return this.IsVisibilityChanged && !this.IsPointChanged && !this.IsColorChanged && !this.IsWidthChanged && !this.IsStyleChanged && !this.IsClosedChanged && !this.IsOpacityChanged && !this.IsHeadFillColorChanged && !this.IsEndHeadAngleChanged && !this.IsEndHeadLengthChanged && !this.IsEndHeadTypeChanged && !this.IsStartHeadAngleChanged && !this.IsStartHeadLengthChanged && !this.IsStartHeadTypeChanged && !this.IsCapStyleChanged && !this.IsJoinStyleChanged;
				}
			}

			public bool IsVisibilityChanged
			{
				get
				{
					return this.visibilityChanged;
				}
				set
				{
					this.visibilityChanged = value;
				}
			}

			public bool IsPointChanged
			{
				get
				{
					return this.pointChanged;
				}
				set
				{
					this.pointChanged = value;
				}
			}

			public bool IsColorChanged
			{
				get
				{
					return this.colorChanged;
				}
				set
				{
					this.colorChanged = value;
				}
			}

			public bool IsWidthChanged
			{
				get
				{
					return this.widthChanged;
				}
				set
				{
					this.widthChanged = value;
				}
			}

			public bool IsStyleChanged
			{
				get
				{
					return this.styleChanged;
				}
				set
				{
					this.styleChanged = value;
				}
			}

			public bool IsClosedChanged
			{
				get
				{
					return this.closedChanged;
				}
				set
				{
					this.closedChanged = value;
				}
			}

			public bool IsOpacityChanged
			{
				get
				{
					return this.opacityChanged;
				}
				set
				{
					this.opacityChanged = value;
				}
			}

			public bool IsHeadFillColorChanged
			{
				get
				{
					return this.headFillColorChanged;
				}
				set
				{
					this.headFillColorChanged = value;
				}
			}

			public bool IsEndHeadAngleChanged
			{
				get
				{
					return this.endHeadAngleChanged;
				}
				set
				{
					this.endHeadAngleChanged = value;
				}
			}

			public bool IsEndHeadLengthChanged
			{
				get
				{
					return this.endHeadLengthChanged;
				}
				set
				{
					this.endHeadLengthChanged = value;
				}
			}
		}
	}
}
