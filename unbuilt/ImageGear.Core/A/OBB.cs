/*
 * Renders a rectangle of an ImGearDIB into a BK target laid over a reusable byte buffer, scaling
 * it on the way. A caller first gets a context and calls Prepare, which normalizes the rectangles
 * and builds or reuses a ScaleMapping. Prepare also sorts the scale into a ScaleMode and sizes the
 * buffer. RenderToTarget then picks a path from the mapping's settings and that mode: bitonal run
 * counting, resampling (one pass or a two-pass mix of enlarging and shrinking), enlarging, a
 * palette-byte fast path, or a nearest-pixel converter. RenderCache is shared by the context and
 * its mapping, so bands of one image can reuse the resampler and enlarger.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ImageGear.Core;
using ImageGear.Processing;

namespace A
{
	/// <summary>
	/// Has only static entry points; the private constructor below keeps it from being
	/// instantiated.
	/// </summary>
	internal class DisplayRenderer
	{
		private DisplayRenderer()
		{
		}

		/// <summary>
		/// RenderToTarget and RenderDirect cast the context back to RenderContext, so they expect a
		/// context created here.
		/// </summary>
		public static DisplayRenderer.IRenderContext CreateContext()
		{
			return new DisplayRenderer.RenderContext();
		}

		/// <summary>
		/// Makes a new context on every call, so nothing carries over between calls. The channel
		/// LUT is passed as null, so palettes reach the target unchanged by ApplyRgbLut.
		/// </summary>
		public static Bitmap RenderBitmap(ImGearDIB dib, ImGearDisplayChannels channels, ImGearColorProfile profile, ImGearLUT lut, ImGearRectangle source, ImGearRectangle destination, ImGearRectangle clip, ImGearInterpolationOptions options, LX option, IImGearRGBQuad color, int originX, int originY)
		{
			DisplayRenderer.IRenderContext context = DisplayRenderer.CreateContext();
			context.Prepare(dib, source, destination, clip, options, option, originX, originY);
			return DisplayRenderer.RenderToBitmap(context, lut, null, color, channels, profile);
		}

		/// <summary>
		/// Returns the same array it was given when the palette or LUT is null, or when the LUT is
		/// not an ImGearRGBLUT. Otherwise it clones the palette and looks up each entry's red,
		/// green and blue in that channel's table, indexed by the original component and cast to
		/// byte. For example, Red 200 with RedLUT[200] = 255 becomes 255. Fields other than the
		/// three components keep their cloned values.
		/// </summary>
		private static ImGearRGBQuad[] ApplyRgbLut(ImGearRGBQuad[] palette, ImGearMultichannelLUT lut)
		{
			if (palette == null || lut == null || !(lut is ImGearRGBLUT))
			{
				return palette;
			}
			ImGearRGBQuad[] result = (ImGearRGBQuad[])palette.Clone();
			ImGearRGBLUT rgbLut = (ImGearRGBLUT)lut;
			for (int index = 0; index < result.Length; index++)
			{
				result[index].Red = (byte)rgbLut.RedLUT[(int)palette[index].Red];
				result[index].Green = (byte)rgbLut.GreenLUT[(int)palette[index].Green];
				result[index].Blue = (byte)rgbLut.BlueLUT[(int)palette[index].Blue];
			}
			return result;
		}

		/// <summary>
		/// Runs the same path selection as RenderToTarget, then turns the filled target into a
		/// Bitmap through AB().
		/// </summary>
		public static Bitmap RenderToBitmap(DisplayRenderer.IRenderContext context, ImGearLUT lut, ImGearMultichannelLUT channelLut, IImGearRGBQuad color, ImGearDisplayChannels channels, ImGearColorProfile profile)
		{
			BK target = DisplayRenderer.RenderToTarget(context, lut, channelLut, color, channels, profile);
			return target.AB();
		}

		/// <summary>
		/// Casts the context, so Prepare must have set Mapping, Mode, Buffer and the origin first.
		/// The scaled paths are tried in order: resampled or bitonal, then enlarge. A call that
		/// none of them takes ends in the nearest-pixel path, which needs the mapping to be a
		/// NearestScaleMapping.
		/// </summary>
		public static BK RenderToTarget(DisplayRenderer.IRenderContext context, ImGearLUT lut, ImGearMultichannelLUT channelLut, IImGearRGBQuad color, ImGearDisplayChannels channels, ImGearColorProfile profile)
		{
			DisplayRenderer.RenderContext state = (DisplayRenderer.RenderContext)context;
			// When the interpolation, kind and option are all zero, no scaled path is tried and
			// the call goes straight to the nearest-pixel code.
			if (state.Mapping.Interpolation != 0 || state.Mapping.Kind != 0 || state.Mapping.Option != 0)
			{
				// The resampled and bitonal paths run only when at least one dimension shrinks. An
				// enlarging call with only interpolation or kind set falls through to the later
				// checks.
				if (state.Mode == DisplayRenderer.ScaleMode.Shrink || state.Mode == DisplayRenderer.ScaleMode.Mixed)
				{
					if (state.Mapping.Interpolation != 0 || state.Mapping.Kind != 0)
					{
						// The cast to MS relies on the mapping that Create built for this NBB with
						// these options.
						if (state.Mapping.Dib is NBB)
						{
							MS bitonalMapping = (MS)state.Mapping;
							ImGearRGBQuad[] bitonalPalette = DisplayRenderer.ApplyRgbLut(bitonalMapping.S, channelLut);
							// The target's size is the clip size, and its palette has already been
							// through the channel LUT.
							BK bitonalTarget = new CK(bitonalMapping.ClipRect.Width, bitonalMapping.ClipRect.Height, bitonalPalette, state.Buffer, state.OriginX, state.OriginY);
							DisplayRenderer.RenderBitonalScaled(bitonalTarget, bitonalMapping);
							return bitonalTarget;
						}
						ResampledScaleMapping resampled = (ResampledScaleMapping)state.Mapping;
						BK resampledTarget = null;
						ImGearColorSpace mappingSpace = state.Mapping.Dib.ColorSpace;
						// A DIB in any color space other than Gy gets a DK target without a
						// palette. A Gy DIB gets a CK target whose palette comes from the DIB or
						// from EDB.J.
						if (mappingSpace.Value != ImGearColorSpaceIDs.Gy)
						{
							resampledTarget = new DK(resampled.ClipRect.Width, resampled.ClipRect.Height, state.Buffer, state.OriginX, state.OriginY);
						}
						else
						{
							ImGearRGBQuad[] grayPalette = null;
							if (resampled.Dib.Palette == null)
							{
								// The depth given to EDB.J is capped at 8. For example, a 16-bit
								// first channel asks for EDB.J(8).
								int depth = resampled.Dib.ChannelDepths[0];
								if (depth > 8)
								{
									depth = 8;
								}
								grayPalette = EDB.J(depth);
							}
							else
							{
								grayPalette = resampled.Dib.Palette;
							}
							grayPalette = DisplayRenderer.ApplyRgbLut(grayPalette, channelLut);
							resampledTarget = new CK(resampled.ClipRect.Width, resampled.ClipRect.Height, grayPalette, state.Buffer, state.OriginX, state.OriginY);
						}
						DisplayRenderer.RenderResampled(resampledTarget, resampled, lut, channelLut, color, channels, profile);
						return resampledTarget;
					}
				}
				// The enlarge path needs a nonzero Option, whatever the interpolation or kind.
				if (state.Mode == DisplayRenderer.ScaleMode.Enlarge && state.Mapping.Option != 0)
				{
					ScaleMapping mapping = state.Mapping;
					BK enlargedTarget = null;
					ImGearColorSpace mappingSpace = state.Mapping.Dib.ColorSpace;
					if (mappingSpace.Value != ImGearColorSpaceIDs.Gy && !(state.Mapping.Dib is NBB))
					{
						enlargedTarget = new DK(mapping.ClipRect.Width, mapping.ClipRect.Height, state.Buffer, state.OriginX, state.OriginY);
					}
					else
					{
						// The palette checks run in order. A missing palette uses the capped depth
						// even for NBB sources, and an NBB that has a palette still gets EDB.J(8)
						// instead of it.
						ImGearRGBQuad[] enlargedPalette = null;
						if (mapping.Dib.Palette == null)
						{
							int depth = mapping.Dib.ChannelDepths[0];
							if (depth > 8)
							{
								depth = 8;
							}
							enlargedPalette = EDB.J(depth);
						}
						else if (state.Mapping.Dib is NBB)
						{
							enlargedPalette = EDB.J(8);
						}
						else
						{
							enlargedPalette = mapping.Dib.Palette;
						}
						enlargedPalette = DisplayRenderer.ApplyRgbLut(enlargedPalette, channelLut);
						enlargedTarget = new CK(mapping.ClipRect.Width, mapping.ClipRect.Height, enlargedPalette, state.Buffer, state.OriginX, state.OriginY);
					}
					DisplayRenderer.RenderEnlarged(enlargedTarget, mapping, lut, channelLut, color, channels, profile, true);
					return enlargedTarget;
				}
			}
			// ResampledScaleMapping derives from NearestScaleMapping, so this cast also accepts
			// the resampled mappings that reach this point.
			NearestScaleMapping nearest = (NearestScaleMapping)state.Mapping;
			ImGearColorSpace colorSpace = nearest.Dib.ColorSpace;
			ImGearColorSpaceIDs colorId = colorSpace.Value & ImGearColorSpaceIDs.ColorMask;
			if (ImGearColorSpaceIDs.I == colorId || (ImGearColorSpaceIDs.Gy == colorId && nearest.Dib.ChannelDepths[0] <= BK.A && !colorSpace.ContainsAlpha && !colorSpace.ContainsExtra))
			{
				BI reader = BI.J(nearest.Dib, 0);
				ImGearRGBQuad[] palette = (nearest.Dib.Palette == null) ? EDB.J(nearest.Dib.ChannelDepths[0]) : nearest.Dib.Palette;
				palette = DisplayRenderer.ApplyRgbLut(palette, channelLut);
				BK indexedTarget = new CK(nearest.ClipRect.Width, nearest.ClipRect.Height, palette, state.Buffer, state.OriginX, state.OriginY);
				// A LUT is applied here only when it is an ImGearFullLUT or ImGearLinearLUT whose
				// input depth equals the channel depth and whose output depth is 8. In every other
				// case the raw values are written.
				if (lut != null && (lut is ImGearFullLUT || lut is ImGearLinearLUT) && lut.InputDepth == nearest.Dib.ChannelDepths[0] && lut.OutputDepth == 8)
				{
					DisplayRenderer.RenderIndexed(reader, indexedTarget, nearest, lut);
				}
				else
				{
					DisplayRenderer.RenderIndexed(reader, indexedTarget, nearest, null);
				}
				return indexedTarget;
			}
			// When the color ID is zero, the DK target is built without the context buffer and no
			// pixels are drawn.
			if (colorId == 0)
			{
				BK emptyTarget = new DK(nearest.ClipRect.Width, nearest.ClipRect.Height, state.OriginX, state.OriginY);
				return emptyTarget;
			}
			NT converter = null;
			// When CacheConverter is set and an earlier call stored a converter, that converter is
			// reused. The lut, profile, color and channels of this call are then not used to build
			// a new one.
			if (state.CacheConverter)
			{
				converter = state.Converter;
			}
			if (converter == null)
			{
				converter = NT.X((OBB)nearest.Dib, profile, lut, channelLut, color, channels, context.Cache);
			}
			if (state.CacheConverter)
			{
				state.Converter = converter;
			}
			BK target = new DK(nearest.ClipRect.Width, nearest.ClipRect.Height, state.Buffer, state.OriginX, state.OriginY);
			DisplayRenderer.RenderNearest(converter, target, nearest);
			return target;
		}

		/// <summary>
		/// Returns null when EU.H rejects the DIB's color space. The buffer grows to width × height
		/// × 4 bytes when it is too small and never shrinks; a 100 × 50 clip needs 20000 bytes.
		/// Clip bounds are inclusive. Each destination pixel reads the source at SourceRect plus
		/// the row and column maps, and the write offset moves by target.O per pixel.
		/// </summary>
		public static BK RenderDirect(DisplayRenderer.IRenderContext context, ImGearLUT lut, ImGearMultichannelLUT channelLut, ImGearDisplayChannels channels)
		{
			DisplayRenderer.RenderContext state = (DisplayRenderer.RenderContext)context;
			NearestScaleMapping mapping = (NearestScaleMapping)state.Mapping;
			ImGearColorSpace colorSpace = mapping.Dib.ColorSpace;
			if (!EU.H(colorSpace))
			{
				return null;
			}
			int size = mapping.ClipRect.Width * mapping.ClipRect.Height * 4;
			if (size > state.Buffer.Length)
			{
				state.Buffer = new byte[size];
			}
			byte[] buffer = state.Buffer;
			EU converter = new EU((OBB)mapping.Dib, lut, channelLut, channels, context.Cache);
			BK target = new EK(mapping.ClipRect.Width, mapping.ClipRect.Height, buffer, state.OriginX, state.OriginY);
			int offset = 0;
			for (int row = mapping.ClipRect.Top; row <= mapping.ClipRect.Bottom; row++)
			{
				for (int column = mapping.ClipRect.Left; column <= mapping.ClipRect.Right; column++)
				{
					converter.G(buffer, offset, mapping.SourceRect.Top + mapping.RowMap[row], mapping.SourceRect.Left + mapping.ColumnMap[column]);
					offset += target.O;
				}
			}
			return target;
		}

		/// <summary>
		/// The enlarger is created lazily and stored in the cache, so later bands reuse it. The
		/// source LUT goes only to XB, never to the converter. A one-row DIB as wide as DestRect,
		/// in the enlarger's output color space and depths, is refilled by EC for each target row.
		/// The converter then copies columns 0 to ClipRect.Width − 1 into target.M at target.N.
		/// </summary>
		public static void RenderEnlarged(BK target, ScaleMapping mapping, ImGearLUT lut, ImGearMultichannelLUT channelLut, IImGearRGBQuad color, ImGearDisplayChannels channels, ImGearColorProfile profile, bool flag)
		{
			HU enlarger = null;
			if (mapping.Cache != null)
			{
				if (mapping.Cache.Enlarger == null)
				{
					mapping.Cache.Enlarger = new HU();
				}
				enlarger = mapping.Cache.Enlarger;
			}
			else
			{
				enlarger = new HU();
			}
			enlarger.XB(mapping.Dib, color, lut, profile, flag, channels, mapping.SourceRect, mapping.DestRect, mapping.ClipRect, mapping.Cache);
			ImGearColorSpace colorSpace = HU.ZB(mapping.Dib);
			int[] depths = HU.AC(mapping.Dib);
			OBB line = (OBB)ImGearDIB.M(mapping.DestRect.Width, 1, colorSpace, depths, true);
			ImGearArrayRef raster = line.GetRaster(0);
			NT converter;
			// CK targets get a DU converter that takes only the channels. Other targets get NT.X
			// with the channel LUT and color.
			if (target is CK)
			{
				converter = new DU(line, null, null, null, channels, mapping.Cache);
			}
			else
			{
				converter = NT.X(line, null, null, channelLut, color, null, mapping.Cache);
			}
			for (int row = 0; row < mapping.ClipRect.Height; row++)
			{
				target.Z(row);
				enlarger.EC(raster, line.X(), row);
				for (int column = 0; column < mapping.ClipRect.Width; column++)
				{
					converter.U(target.M, target.N, 0, column);
					target.N += target.O;
				}
			}
		}

		/// <summary>
		/// Used when the destination is wider but not taller. Pass one resamples only vertically:
		/// the destination keeps the source width, takes DestRect's rows and is clipped to the band
		/// rows, filling an intermediate of rowCount rows. Pass two enlarges that intermediate
		/// horizontally to DestRect's columns. For example, 100 × 200 to 300 × 150 becomes 100 ×
		/// 150 (or the band's rows) and then 300 wide.
		/// </summary>
		private static void RenderShrinkThenEnlarge(BK target, ResampledScaleMapping mapping, ImGearLUT lut, ImGearMultichannelLUT channelLut, IImGearRGBQuad color, ImGearDisplayChannels channels, ImGearColorProfile profile)
		{
			ImGearRectangle destination;
			destination = default(ImGearRectangle);
			ImGearRectangle source = new ImGearRectangle(mapping.SourceRect);
			ImGearRectangle clip;
			clip = default(ImGearRectangle);
			int firstRow, rowCount;
			ImGearRectangle area;
			// With a cache, the band's Area, StartRow and RowCount limit the work to one band.
			// Without one, the whole clip is rendered starting at row zero.
			if (mapping.Cache != null)
			{
				area = mapping.Cache.Band.Area;
				firstRow = mapping.Cache.Band.StartRow;
				rowCount = mapping.Cache.Band.RowCount;
			}
			else
			{
				area = mapping.ClipRect;
				firstRow = 0;
				rowCount = mapping.ClipRect.Height;
			}
			destination.Left = 0;
			destination.Right = source.Width - 1;
			destination.Top = mapping.DestRect.Top;
			destination.Bottom = mapping.DestRect.Bottom;
			clip.Left = 0;
			clip.Right = clip.Left + destination.Width - 1;
			clip.Top = area.Top;
			clip.Bottom = area.Bottom;
			GU resampler = null;
			// The resampler is built once and kept in the cache. A cached resampler is reused as
			// it stands, without checking these rectangles.
			if (mapping.Cache == null || mapping.Cache.Resampler == null)
			{
				resampler = new GU(mapping.Dib, source, destination, clip, mapping.ResampleParameter, lut, null);
				if (mapping.Cache != null)
				{
					mapping.Cache.Resampler = resampler;
				}
			}
			else
			{
				resampler = mapping.Cache.Resampler;
			}
			OBB intermediate = (OBB)ImGearDIB.M(destination.Width, rowCount, resampler.MB().X(), resampler.MB().O(), true);
			// Copying ExtraChannelInfo keeps the source's extra-channel description on the
			// intermediate.
			intermediate.ExtraChannelInfo = mapping.Dib.ExtraChannelInfo;
			ImGearArrayRef raster;
			for (int row = 0; row < rowCount; row++)
			{
				raster = intermediate.GetRaster(row);
				// Adding firstRow makes each band read its own rows of resampler output, while row
				// stays the intermediate's local index.
				resampler.QB(raster, intermediate.X(), firstRow + row);
			}
			source.Left = mapping.SourceRect.Left;
			source.Right = mapping.SourceRect.Right;
			source.Top = mapping.SourceRect.Top;
			// Pass two's source spans the original columns but only as many rows as the
			// intermediate holds.
			source.Bottom = source.Top + intermediate.Height - 1;
			destination.Left = mapping.DestRect.Left;
			destination.Right = mapping.DestRect.Right;
			destination.Top = 0;
			destination.Bottom = source.Height - 1;
			clip.CopyFrom(destination);
			HU enlarger = null;
			if (mapping.Cache != null)
			{
				if (mapping.Cache.Enlarger == null)
				{
					mapping.Cache.Enlarger = enlarger = new HU();
				}
				else
				{
					enlarger = mapping.Cache.Enlarger;
				}
			}
			else
			{
				enlarger = new HU();
			}
			// The LUT is passed as null because it was already handed to the resampler in pass
			// one.
			enlarger.XB(intermediate, color, null, profile, true, channels, source, destination, clip, mapping.Cache);
			OBB line = (OBB)ImGearDIB.M(mapping.DestRect.Width, 1, HU.ZB(intermediate), HU.AC(intermediate), true);
			NT converter;
			if (target is CK)
			{
				converter = new DU(line, null, null, null, channels, mapping.Cache);
			}
			else
			{
				converter = NT.X(line, null, null, channelLut, color, channels, mapping.Cache);
			}
			raster = line.GetRaster(0);
			for (int row = 0; row < rowCount; row++)
			{
				target.Z(row);
				enlarger.EC(raster, line.X(), row);
				// The columns walk the band Area in target coordinates, and the line is read at
				// column − area.Left.
				for (int column = area.Left; column <= area.Right; column++)
				{
					converter.U(target.M, target.N, 0, column - area.Left);
					target.N += target.O;
				}
			}
		}

		/// <summary>
		/// Used when the destination is narrower but not shorter. Pass one enlarges only vertically
		/// over the clip rows, keeping the source columns, and fills a full clip-sized
		/// intermediate. Pass two builds a new resampler on each call, not a cached one, to shrink
		/// each intermediate row horizontally to DestRect's width into a one-row line.
		/// </summary>
		private static void RenderEnlargeThenShrink(BK target, ResampledScaleMapping mapping, ImGearLUT lut, ImGearMultichannelLUT channelLut, IImGearRGBQuad color, ImGearDisplayChannels channels, ImGearColorProfile profile)
		{
			ImGearRectangle destination;
			destination = default(ImGearRectangle);
			ImGearRectangle source = new ImGearRectangle(mapping.SourceRect);
			ImGearRectangle clip;
			clip = default(ImGearRectangle);
			int rowCount;
			ImGearRectangle area;
			if (mapping.Cache != null)
			{
				area = mapping.Cache.Band.Area;
				rowCount = mapping.Cache.Band.RowCount;
			}
			else
			{
				area = mapping.ClipRect;
				rowCount = mapping.ClipRect.Height;
			}
			HU enlarger = null;
			if (mapping.Cache != null)
			{
				if (mapping.Cache.Enlarger == null)
				{
					mapping.Cache.Enlarger = enlarger = new HU();
				}
				else
				{
					enlarger = mapping.Cache.Enlarger;
				}
			}
			else
			{
				enlarger = new HU();
			}
			source.CopyFrom(mapping.SourceRect);
			destination.Left = source.Left;
			destination.Right = source.Right;
			destination.Top = mapping.DestRect.Top;
			destination.Bottom = mapping.DestRect.Bottom;
			clip.Left = destination.Left;
			clip.Right = destination.Right;
			clip.Top = mapping.ClipRect.Top;
			clip.Bottom = mapping.ClipRect.Bottom;
			enlarger.XB(mapping.Dib, color, lut, profile, true, channels, source, destination, clip, mapping.Cache);
			ImGearArrayRef raster;
			OBB intermediate = (OBB)ImGearDIB.M(clip.Width, clip.Height, HU.ZB(mapping.Dib), HU.AC(mapping.Dib), true);
			intermediate.ExtraChannelInfo = mapping.Dib.ExtraChannelInfo;
			for (int row = 0; row < clip.Height; row++)
			{
				raster = intermediate.GetRaster(row);
				enlarger.EC(raster, intermediate.X(), row);
			}
			GU resampler = null;
			source.Left = 0;
			source.Top = 0;
			source.Right = intermediate.Width - 1;
			source.Bottom = intermediate.Height - 1;
			destination.Left = mapping.DestRect.Left;
			destination.Right = mapping.DestRect.Right;
			destination.Top = 0;
			destination.Bottom = destination.Top + intermediate.Height - 1;
			clip.CopyFrom(destination);
			// The resampler gets no LUT, since the LUT went to the enlarger in pass one.
			resampler = new GU(intermediate, source, destination, clip, mapping.ResampleParameter, null, null);
			OBB line = (OBB)ImGearDIB.M(destination.Width, 1, resampler.MB().X(), resampler.MB().O(), true);
			NT converter;
			if (target is CK)
			{
				converter = new DU(line, null, null, null, channels, mapping.Cache);
			}
			else
			{
				converter = NT.X(line, null, null, channelLut, color, channels, mapping.Cache);
			}
			raster = line.GetRaster(0);
			for (int row = 0; row < rowCount; row++)
			{
				target.Z(row);
				// QB is given the local row index directly, because the intermediate starts at row
				// zero.
				resampler.QB(raster, line.X(), row);
				for (int column = area.Left; column <= area.Right; column++)
				{
					converter.U(target.M, target.N, 0, column - area.Left);
					target.N += target.O;
				}
			}
		}

		/// <summary>
		/// One resampler maps SourceRect to DestRect, clipped to the band Area, and fills a one-row
		/// line for each target row, starting at firstRow. The resampler is cached like the one in
		/// the two-pass path.
		/// </summary>
		private static void RenderShrink(BK target, ResampledScaleMapping mapping, ImGearLUT lut, ImGearMultichannelLUT channelLut, IImGearRGBQuad color, ImGearDisplayChannels channels, ImGearColorProfile profile)
		{
			ImGearRectangle source = new ImGearRectangle(mapping.SourceRect);
			ImGearRectangle destination = new ImGearRectangle(mapping.DestRect);
			int firstRow, rowCount;
			ImGearRectangle area;
			if (mapping.Cache != null)
			{
				area = mapping.Cache.Band.Area;
				firstRow = mapping.Cache.Band.StartRow;
				rowCount = mapping.Cache.Band.RowCount;
			}
			else
			{
				area = mapping.ClipRect;
				firstRow = 0;
				rowCount = mapping.ClipRect.Height;
			}
			GU resampler = null;
			if (mapping.Cache == null || mapping.Cache.Resampler == null)
			{
				resampler = new GU(mapping.Dib, source, destination, area, mapping.ResampleParameter, lut, null);
				if (mapping.Cache != null)
				{
					mapping.Cache.Resampler = resampler;
				}
			}
			else
			{
				resampler = mapping.Cache.Resampler;
			}
			int[] depths = resampler.MB().O();
			OBB line = (OBB)ImGearDIB.M(mapping.DestRect.Width, 1, resampler.MB().X(), depths, true);
			line.ExtraChannelInfo = mapping.Dib.ExtraChannelInfo;
			ImGearArrayRef raster = line.GetRaster(0);
			NT converter;
			if (target is CK)
			{
				converter = new DU(line, profile, null, null, channels, mapping.Cache);
			}
			else
			{
				// The LUT reaches the converter only when GU.OB reports the line's color space as
				// something other than Gy.
				converter = NT.X(line, profile, GU.OB(line).Value == ImGearColorSpaceIDs.Gy ? null : lut, channelLut, color, channels, mapping.Cache);
			}
			for (int row = 0; row < rowCount; row++)
			{
				target.Z(row);
				resampler.QB(raster, line.X(), firstRow + row);
				// V(-1) is called after every refill of the line and before its columns are
				// converted.
				converter.V(-1);
				for (int column = 0; column < area.Width; column++)
				{
					converter.U(target.M, target.N, 0, column);
					target.N += target.O;
				}
			}
		}

		/// <summary>
		/// Picks the path from the aspect change. 200 × 100 to 400 × 80 is wider, so it uses
		/// shrink-then-enlarge. 200 × 100 to 100 × 150 is narrower, so it uses enlarge-then-shrink.
		/// Scaling both dimensions the same way, or keeping one dimension equal, uses RenderShrink.
		/// The two flags can never both be true, because a width cannot be both smaller and larger.
		/// </summary>
		public static void RenderResampled(BK target, ResampledScaleMapping mapping, ImGearLUT lut, ImGearMultichannelLUT channelLut, IImGearRGBQuad color, ImGearDisplayChannels channels, ImGearColorProfile profile)
		{
			ImGearRectangle source = new ImGearRectangle(mapping.SourceRect);
			ImGearRectangle destination = new ImGearRectangle(mapping.DestRect);
			bool narrower = destination.Width < source.Width && destination.Height >= source.Height;
			bool wider = destination.Width > source.Width && destination.Height <= source.Height;
			if (wider || narrower)
			{
				if (wider)
				{
					DisplayRenderer.RenderShrinkThenEnlarge(target, mapping, lut, channelLut, color, channels, profile);
					return;
				}
				DisplayRenderer.RenderEnlargeThenShrink(target, mapping, lut, channelLut, color, channels, profile);
				return;
			}
			else
			{
				DisplayRenderer.RenderShrink(target, mapping, lut, channelLut, color, channels, profile);
			}
		}

		/// <summary>
		/// ClipRect is in destination coordinates, where Normalize has moved the destination to the
		/// origin. Target rows are counted from ClipRect.Top. Each pixel comes from SourceRect's
		/// corner plus RowMap[row] and ColumnMap[column].
		/// </summary>
		public static void RenderNearest(NT converter, BK target, NearestScaleMapping mapping)
		{
			for (int row = mapping.ClipRect.Top; row <= mapping.ClipRect.Bottom; row++)
			{
				target.Z(row - mapping.ClipRect.Top);
				for (int column = mapping.ClipRect.Left; column <= mapping.ClipRect.Right; column++)
				{
					converter.U(target.M, target.N, mapping.SourceRect.Top + mapping.RowMap[row], mapping.SourceRect.Left + mapping.ColumnMap[column]);
					target.N += target.O;
				}
			}
		}

		/// <summary>
		/// Positions the reader on the mapped source row, then writes one byte per pixel, advancing
		/// N by one rather than by target.O. An ImGearFullLUT is read through its Table cast to
		/// byte[], and any other LUT through its indexer, using the source value cut to a byte.
		/// </summary>
		public static void RenderIndexed(BI reader, BK target, NearestScaleMapping mapping, ImGearLUT lut)
		{
			for (int row = mapping.ClipRect.Top; row <= mapping.ClipRect.Bottom; row++)
			{
				reader.F(mapping.SourceRect.Top + mapping.RowMap[row]);
				target.Z(row - mapping.ClipRect.Top);
				for (int column = mapping.ClipRect.Left; column <= mapping.ClipRect.Right; column++)
				{
					if (lut == null)
					{
						target.M[target.N++] = (byte)reader.A.R(mapping.SourceRect.Left + mapping.ColumnMap[column])[0];
					}
					else if (lut is ImGearFullLUT)
					{
						ImGearFullLUT fullLut = (ImGearFullLUT)lut;
						target.M[target.N++] = ((byte[])fullLut.Table)[(int)(byte)reader.A.R(mapping.SourceRect.Left + mapping.ColumnMap[column])[0]];
					}
					else
					{
						target.M[target.N++] = (byte)lut[(int)(byte)reader.A.R(mapping.SourceRect.Left + mapping.ColumnMap[column])[0]];
					}
				}
			}
		}

		/// <summary>
		/// For each destination row, the source lines run from RowMap[row] up to RowMap[row + 1];
		/// BuildMap's extra entry makes row + 1 valid on the last row. R is passed to UAB.O with 0
		/// before CountRunPixels adds into it. The byte written comes from table[column][count],
		/// taken from P when O equals the number of lines, and from Q otherwise.
		/// </summary>
		private static void RenderBitonalScaled(BK target, MS mapping)
		{
			NBB bitonal = (NBB)mapping.Dib;
			for (int row = mapping.ClipRect.Top; row <= mapping.ClipRect.Bottom; row++)
			{
				int firstLine = mapping.SourceRect.Top + mapping.RowMap[row];
				int endLine = mapping.SourceRect.Top + mapping.RowMap[row + 1];
				UAB.O(mapping.R, 0);
				DisplayRenderer.CountRunPixels(bitonal, mapping.R, mapping.ColumnMap, firstLine, endLine, mapping.ClipRect.Left, mapping.ClipRect.Right, mapping.SourceRect.Left);
				target.Z(row - mapping.ClipRect.Top);
				int[][] table = (mapping.O == endLine - firstLine) ? mapping.P : mapping.Q;
				for (int column = 0; column < mapping.ClipRect.Width; column++)
				{
					target.M[target.N++] = (byte)table[column][mapping.R[column]];
				}
			}
		}

		/// <summary>
		/// Does the same counting as RenderBitonalScaled but writes through the BI writer. Each
		/// pixel value goes into L[0] followed by S(), and G() is called after each row.
		/// </summary>
		public static void FillBitonalScaled(BI writer, MS mapping)
		{
			NBB bitonal = (NBB)mapping.Dib;
			for (int row = mapping.ClipRect.Top; row <= mapping.ClipRect.Bottom; row++)
			{
				int firstLine = mapping.SourceRect.Top + mapping.RowMap[row];
				int endLine = mapping.SourceRect.Top + mapping.RowMap[row + 1];
				UAB.O(mapping.R, 0);
				DisplayRenderer.CountRunPixels(bitonal, mapping.R, mapping.ColumnMap, firstLine, endLine, mapping.ClipRect.Left, mapping.ClipRect.Right, mapping.SourceRect.Left);
				writer.F(row - mapping.ClipRect.Top);
				int[][] table = (mapping.O == endLine - firstLine) ? mapping.P : mapping.Q;
				for (int column = 0; column < mapping.ClipRect.Width; column++)
				{
					writer.A.L[0] = (uint)table[column][mapping.R[column]];
					writer.A.S();
				}
				writer.G();
			}
		}

		/// <summary>
		/// For every line in the range whose run array HDB.I does not flag, it walks the runs from
		/// index 1. runs[run] is the first boundary above the current position. Each destination
		/// column covers the source span from ColumnMap[c] to ColumnMap[c + 1], offset by
		/// sourceLeft. The part of each run inside that span is added to the column's count when
		/// NBB.V(run) equals NBB.B. For example, with span 10–14 and a boundary at 12, two pixels
		/// come from that run and two from the next.
		/// </summary>
		private static void CountRunPixels(NBB bitonal, int[] counts, int[] columnMap, int firstLine, int endLine, int firstColumn, int lastColumn, int sourceLeft)
		{
			for (int line = firstLine; line < endLine; line++)
			{
				int[] runs = bitonal.D[line];
				if (!HDB.I(runs))
				{
					int run = 1;
					int column = firstColumn;
					int position = sourceLeft + columnMap[column];
					do
					{
						while (position >= runs[run])
						{
							run++;
						}
						int end = sourceLeft + columnMap[column + 1];
						while (position < end)
						{
							int next = Math.Min(end, runs[run]);
							if (NBB.B == NBB.V(run))
							{
								counts[column - firstColumn] += next - position;
							}
							position = next;
							// The run moves on only when its boundary falls inside the span. A run
							// that reaches past the span's end stays current for the next column.
							if (runs[run] < end)
							{
								run++;
							}
						}
						column++;
					}
					while (column <= lastColumn);
				}
			}
		}

		/// <summary>
		/// Prepare attaches the context's cache to the mapping. Band's Area, StartRow and RowCount
		/// then replace ClipRect in the resampled paths. The resampler and enlarger are created
		/// lazily and kept for later calls.
		/// </summary>
		internal class RenderCache
		{
			public DisplayRenderer.RenderCache.BandInfo Band = new DisplayRenderer.RenderCache.BandInfo();

			public GU Resampler;

			public HU Enlarger;

			public List<PS> Items = new List<PS>();

			public class BandInfo
			{
				public ImGearRectangle Area;

				public int StartRow;

				public int RowCount;
			}
		}

		/// <summary>
		/// Holds what Prepare computes and the render methods read: the mapping, the target buffer,
		/// the origin, the scale mode, and an optional converter kept between calls when
		/// CacheConverter is set.
		/// </summary>
		internal class RenderContext : DisplayRenderer.IRenderContext
		{
			public ScaleMapping Mapping;

			public byte[] Buffer;

			public int OriginX;

			public int OriginY;

			public DisplayRenderer.ScaleMode Mode;

			public bool CacheConverter;

			public NT Converter;

			private DisplayRenderer.RenderCache cache;

			/// <summary>
			/// Changes only the mapping's rectangles, with no options. Mode, Buffer and the cache
			/// link keep their Prepare values.
			/// </summary>
			public void UpdateRectangles(ImGearRectangle source, ImGearRectangle destination, ImGearRectangle clip)
			{
				this.Mapping.SetRectangles(source, destination, clip, null);
			}

			public DisplayRenderer.RenderCache Cache
			{
				get
				{
					return this.cache;
				}
				set
				{
					this.cache = value;
				}
			}

			/// <summary>
			/// Normalize runs first and may replace the options, and the comparisons use the
			/// replaced values. The mapping is rebuilt when it is missing, when the DIB differs, or
			/// when its interpolation, kind or option differs. The cache is attached after
			/// SetRectangles, so Cache must be set before Prepare to reach the mapping.
			/// </summary>
			public void Prepare(ImGearDIB dib, ImGearRectangle source, ImGearRectangle destination, ImGearRectangle clip, ImGearInterpolationOptions options, LX option, int originX, int originY)
			{
				ScaleMapping.Normalize(dib, ref source, ref destination, ref clip, ref options);
				if (this.Mapping == null || dib != this.Mapping.Dib || this.Mapping.Interpolation != options.C || this.Mapping.Kind != options.D || this.Mapping.Option != option)
				{
					this.Mapping = ScaleMapping.Create(dib, options, option);
				}
				this.Mapping.SetRectangles(source, destination, clip, options);
				this.Mapping.Cache = this.Cache;
				// With a 100 × 100 source, 200 × 200 is Enlarge, 50 × 50 is Shrink and 200 × 50 is
				// Mixed. Equal sizes are Unchanged, and so is one equal side with the other
				// smaller or larger; for example, 100 × 200 is Enlarge.
				if (destination.Width == source.Width && destination.Height == source.Height)
				{
					this.Mode = DisplayRenderer.ScaleMode.Unchanged;
				}
				else
				{
					if (destination.Width >= source.Width && destination.Height >= source.Height)
					{
						this.Mode = DisplayRenderer.ScaleMode.Enlarge;
					}
					else if (destination.Width <= source.Width && destination.Height <= source.Height)
					{
						this.Mode = DisplayRenderer.ScaleMode.Shrink;
					}
					else
					{
						this.Mode = DisplayRenderer.ScaleMode.Mixed;
					}
				}
				// The existing buffer is handed to BK.EB together with the clip size and the DIB's
				// format.
				this.Buffer = BK.EB(this.Buffer, this.Mapping.ClipRect.Width, this.Mapping.ClipRect.Height, dib.ColorSpace, dib.ChannelDepths, options, option);
				this.OriginX = originX;
				this.OriginY = originY;
			}
		}

		/// <summary>
		/// Unchanged is first, so it is the default value.
		/// </summary>
		internal enum ScaleMode
		{
			Unchanged,
			Shrink,
			Enlarge,
			Mixed
		}

		public interface IRenderContext
		{
			void Prepare(ImGearDIB dib, ImGearRectangle source, ImGearRectangle destination, ImGearRectangle clip, ImGearInterpolationOptions options, LX option, int originX, int originY);

			void UpdateRectangles(ImGearRectangle source, ImGearRectangle destination, ImGearRectangle clip);

			DisplayRenderer.RenderCache Cache
			{
				get;
				set;
			}
		}
	}
	/// <summary>
	/// Holds the DIB and the interpolation and kind, which are fixed at construction, along with
	/// the source, destination and clip rectangles that subclasses set in SetRectangles. Option is
	/// the only setting left writable, and Create assigns it after construction.
	/// </summary>
	internal abstract class ScaleMapping
	{
		public readonly ImGearDIB Dib;

		public readonly ImGearInterpolations Interpolation;

		internal readonly KX Kind;

		internal LX Option;

		public ImGearRectangle SourceRect;

		public ImGearRectangle DestRect;

		public ImGearRectangle ClipRect = ImGearRectangle.B;

		public DisplayRenderer.RenderCache Cache;

		public abstract void SetRectangles(IImGearRectangle source, IImGearRectangle destination, IImGearRectangle clip, ImGearInterpolationOptions options);

		public ScaleMapping(ImGearDIB dib, ImGearInterpolations interpolation)
		{
			ImGearRectangle empty = ImGearRectangle.B;
			this.DestRect = empty;
			this.SourceRect = empty;
			this.Interpolation = interpolation;
			this.Kind = KX.A;
			this.Option = LX.A;
			this.Dib = dib;
		}

		internal ScaleMapping(ImGearDIB dib, ImGearInterpolations interpolation, KX kind, LX option)
		{
			ImGearRectangle empty = ImGearRectangle.B;
			this.DestRect = empty;
			this.SourceRect = empty;
			this.Interpolation = interpolation;
			this.Kind = kind;
			this.Option = option;
			this.Dib = dib;
		}

		/// <summary>
		/// NBB DIBs are chosen by options.C: NONE gives NearestScaleMapping, GRAYSCALE gives NS,
		/// and PRESERVE_WHITE or PRESERVE_BLACK give OS with NBB.A or NBB.B. Other DIBs are chosen
		/// by options.D: KX.A gives NearestScaleMapping and KX.B gives ResampledScaleMapping. Any
		/// other value is passed to ImGearException.ThrowError, and null is returned if that call
		/// returns.
		/// </summary>
		public static ScaleMapping Create(ImGearDIB dib, ImGearInterpolationOptions options, LX option)
		{
			ScaleMapping mapping = null;
			if (dib is NBB)
			{
				switch (options.C)
				{
				case ImGearInterpolations.NONE:
					mapping = new NearestScaleMapping(dib);
					break;
				case ImGearInterpolations.GRAYSCALE:
					mapping = new NS(dib);
					break;
				case ImGearInterpolations.PRESERVE_WHITE:
					mapping = new OS(dib, NBB.A);
					break;
				case ImGearInterpolations.PRESERVE_BLACK:
					mapping = new OS(dib, NBB.B);
					break;
				default:
					ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(2241), (int)options.C);
					return null;
				}
			}
			else
			{
				switch (options.D)
				{
				case KX.A:
					mapping = new NearestScaleMapping(dib);
					break;
				case KX.B:
					mapping = new ResampledScaleMapping(dib);
					break;
				default:
					ImGearException.ThrowError(ImGearErrorCodes.PARAMETER_HAS_INVALID_VALUE, UFB.B(2241), (int)options.C);
					return null;
				}
			}
			if (mapping != null)
			{
				mapping.Option = option;
			}
			return mapping;
		}

		/// <summary>
		/// Calls dib.L with both source corners, then moves the destination so its top-left is at
		/// zero and moves the clip by the same amount before intersecting them. For example,
		/// destination (50,20)–(249,119) with clip (100,40)–(400,300) becomes destination
		/// (0,0)–(199,99) with clip (50,20)–(199,99). Non-NBB DIBs, and NBB DIBs enlarged in either
		/// direction, fall back to default NONE options unless D is KX.B.
		/// </summary>
		public static void Normalize(ImGearDIB dib, ref ImGearRectangle source, ref ImGearRectangle destination, ref ImGearRectangle clip, ref ImGearInterpolationOptions options)
		{
			dib.L(source.Left, source.Top);
			dib.L(source.Right, source.Bottom);
			int offsetX = -destination.Left;
			int offsetY = -destination.Top;
			destination.Offset(offsetX, offsetY);
			clip.Offset(offsetX, offsetY);
			clip.Intersect(destination);
			if (!(dib is NBB) || (source.Width < destination.Width || source.Height < destination.Height))
			{
				if (options.D != KX.B)
				{
					options = ImGearInterpolationOptions.GetDefault(ImGearInterpolations.NONE);
				}
			}
		}
	}
	internal class NearestScaleMapping : ScaleMapping
	{
		public int[] ColumnMap;

		public int[] RowMap;

		public NearestScaleMapping(ImGearDIB dib) : base(dib, ImGearInterpolations.NONE)
		{
		}

		protected NearestScaleMapping(ImGearDIB dib, ImGearInterpolations interpolation, KX kind, LX option) : base(dib, interpolation, kind, option)
		{
		}

		/// <summary>
		/// The column map is rebuilt only when the source or destination width changes, and the row
		/// map only when a height changes. The options argument is not read.
		/// </summary>
		public override void SetRectangles(IImGearRectangle source, IImGearRectangle destination, IImGearRectangle clip, ImGearInterpolationOptions options)
		{
			if (this.SourceRect.Width != source.Width || this.DestRect.Width != destination.Width)
			{
				this.ColumnMap = NearestScaleMapping.BuildMap(destination.Width, source.Width);
			}
			if (this.SourceRect.Height != source.Height || this.DestRect.Height != destination.Height)
			{
				this.RowMap = NearestScaleMapping.BuildMap(destination.Height, source.Height);
			}
			this.SourceRect.CopyFrom(source);
			this.DestRect.CopyFrom(destination);
			this.ClipRect.CopyFrom(clip);
		}

		/// <summary>
		/// Entry i is floor(i × sourceSize / targetSize), computed in long to avoid overflow, and
		/// there are targetSize + 1 entries. Target 4 with source 10 gives 0, 2, 5, 7, 10. The last
		/// entry equals sourceSize and serves as the end bound. A targetSize of zero throws
		/// DivideByZeroException at the first entry.
		/// </summary>
		internal static int[] BuildMap(int targetSize, int sourceSize)
		{
			int[] map = new int[targetSize + 1];
			long index = 0L;
			long scaled = 0L;
			while (index <= (long)targetSize)
			{
				map[(int)index] = (int)(scaled / targetSize);
				index += 1;
				scaled += sourceSize;
			}
			return map;
		}
	}
	/// <summary>
	/// Uses kind KX.B, which Create and Normalize match, and inherits the nearest-pixel maps.
	/// ResampleParameter starts at 50 and is passed to every GU this file constructs.
	/// </summary>
	internal class ResampledScaleMapping : NearestScaleMapping
	{
		public int ResampleParameter;

		public ResampledScaleMapping(ImGearDIB dib) : base(dib, ImGearInterpolations.NONE, KX.B, LX.A)
		{
			this.ResampleParameter = 50;
		}
	}
}
