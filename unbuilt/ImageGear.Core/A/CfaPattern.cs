/*
 * Holds a colour-filter tile as a grid of output channel indexes, built from a colour array or
 * from one of the fixed VR layouts. GetIndex wraps coordinates around the tile, so callers may ask
 * for positions one step outside it.
 */
using ImageGear.Processing;

namespace A
{
	internal class CfaPattern
	{
		/// <summary>
		/// Chooses the channel set first: any Cyan cell means four channels, and four channels with
		/// a NoColor cell selects the mixed mapping. Every cell is then mapped with the chosen
		/// function.
		/// </summary>
		public CfaPattern(ImGearCFAColor[,] colors)
		{
			int rows = colors.GetLength(0);
			int columns = colors.GetLength(1);
			this.Pattern = new int[rows, columns];
			this.ChannelCount = 3;
			for (int i = 0; i < rows; i++)
			{
				for (int j = 0; j < columns; j++)
				{
					if (colors[i, j] == ImGearCFAColor.Cyan)
					{
						this.ChannelCount = 4;
						break;
					}
				}
			}
			// Mode 0 uses the RGB mapping, 1 the CMYK mapping and 2 the mixed mapping.
			int mode = ((this.ChannelCount == 3) ? 0 : 1);
			for (int k = 0; k < rows; k++)
			{
				for (int l = 0; l < columns; l++)
				{
					if (this.ChannelCount == 4 && colors[k, l] == ImGearCFAColor.NoColor)
					{
						mode = 2;
					}
				}
			}
			for (int m = 0; m < rows; m++)
			{
				for (int n = 0; n < columns; n++)
				{
					int index;
					switch (mode)
					{
					case 0:
						index = this.MapRgbColor(colors[m, n]);
						break;
					case 1:
						index = this.MapCmykColor(colors[m, n]);
						break;
					default:
						index = this.MapMixedColor(colors[m, n]);
						break;
					}
					this.Pattern[m, n] = index;
				}
			}
			this.Rows = this.Pattern.GetLength(0);
			this.Columns = this.Pattern.GetLength(1);
		}

		public CfaPattern(VR layout)
		{
			switch (layout)
			{
			case VR.A:
				this.Pattern = new int[,]
				{
					{ 2, 1 },
					{ 1, 0 }
				};
				this.ChannelCount = 3;
				break;

			case VR.B:
				this.Pattern = new int[,]
				{
					{ 1, 0 },
					{ 2, 1 }
				};
				this.ChannelCount = 3;
				break;

			case VR.C:
				this.Pattern = new int[,]
				{
					{ 1, 2 },
					{ 0, 1 }
				};
				this.ChannelCount = 3;
				break;

			case VR.D:
				this.Pattern = new int[,]
				{
					{ 0, 1 },
					{ 1, 2 }
				};
				this.ChannelCount = 3;
				break;

			case VR.E:
				this.Pattern = new int[,]
				{
					{ 3, 1 },
					{ 2, 0 }
				};
				this.ChannelCount = 4;
				break;

			case VR.F:
				this.Pattern = new int[,]
				{
					{ 3, 1 },
					{ 0, 2 },
					{ 1, 3 },
					{ 0, 2 }
				};
				this.ChannelCount = 4;
				break;

			case VR.G:
				this.Pattern = new int[,]
				{
					{ 0, 2 },
					{ 3, 1 },
					{ 0, 2 },
					{ 1, 3 }
				};
				this.ChannelCount = 4;
				break;

			case VR.H:
				this.Pattern = new int[,]
				{
					{ 0, 2 },
					{ 1, 3 },
					{ 2, 0 },
					{ 3, 1 },
					{ 0, 2 },
					{ 3, 1 },
					{ 2, 0 },
					{ 1, 3 }
				};
				this.ChannelCount = 4;
				break;

			case VR.I:
				this.Pattern = new int[,]
				{
					{ 2, 0 },
					{ 1, 3 },
					{ 0, 2 },
					{ 3, 1 },
					{ 2, 0 },
					{ 3, 1 },
					{ 0, 2 },
					{ 1, 3 }
				};
				this.ChannelCount = 4;
				break;
			}
			this.Rows = this.Pattern.GetLength(0);
			this.Columns = this.Pattern.GetLength(1);
		}

		/// <summary>
		/// Blue maps to 2 and Green to 1; any other colour maps to 0.
		/// </summary>
		private int MapRgbColor(ImGearCFAColor color)
		{
			if (color == ImGearCFAColor.NoColor)
				return 0;
			if (color == ImGearCFAColor.Blue)
				return 2;
			if (color == ImGearCFAColor.Green)
				return 1;
			return 0;
		}

		/// <summary>
		/// Cyan maps to 2, Magenta to 1 and Yellow to 3; anything else, Green included, maps to 0.
		/// </summary>
		private int MapCmykColor(ImGearCFAColor color)
		{
			if (color == ImGearCFAColor.Cyan)
			{
				return 2;
			}
			if (color == ImGearCFAColor.Yellow)
				return 3;
			if (color == ImGearCFAColor.Magenta)
			{
				return 1;
			}

			if (color == ImGearCFAColor.Green)
				return 0;
			return 0;
		}

		/// <summary>
		/// Used for four-channel tiles that contain NoColor: Blue maps to 2, Cyan to 1 and Green to
		/// 3; anything else maps to 0.
		/// </summary>
		private int MapMixedColor(ImGearCFAColor color)
		{
			if (color == ImGearCFAColor.Blue)
			{
				return 2;
			}
			if (color != ImGearCFAColor.Cyan)
			{
				if (color == ImGearCFAColor.Green)
				{
					return 3;
				}
				if (color == ImGearCFAColor.NoColor)
				{
					return 0;
				}
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// Adding the length before the modulo keeps negative indexes in range; with 2 rows, row -1
		/// gives (2 - 1) % 2 = 1. This holds for indexes down to minus the tile size.
		/// </summary>
		public int GetIndex(int row, int column)
		{
			int length = this.Pattern.GetLength(0);
			int length2 = this.Pattern.GetLength(1);
			return this.Pattern[(length + row) % length, (length2 + column) % length2];
		}

		/// <summary>
		/// Output channel indexes run from 0 to ChannelCount - 1; 3 selects RGB output and 4 CMYK.
		/// </summary>
		public int ChannelCount;

		public int[,] Pattern;

		public int Columns;

		public int Rows;
	}
}
