/*
 * For one position in a repeating tile, lists per output channel the source offsets to average.
 * That is the pixel itself when it already has that channel and smoothing is 0; otherwise it is
 * every 3x3 neighbour with that channel, found in a counting pass and then a filling pass.
 */
namespace A
{
	internal class CfaNeighborhood
	{
		public int[][] Offsets;

		public CfaNeighborhood(CfaPattern pattern, int row, int column, int stride, int smoothing)
		{
			this.Offsets = new int[pattern.ChannelCount][];
			for (int i = 0; i < pattern.ChannelCount; i++)
			{
				if (pattern.GetIndex(row, column) == i && smoothing == 0)
				{
					this.Offsets[i] = new int[1];
					this.Offsets[i][0] = 0;
				}
				else
				{
					int num = 0;
					for (int j = -1; j <= 1; j++)
					{
						for (int k = -1; k <= 1; k++)
						{
							if (pattern.GetIndex(j + row, k + column) == i)
							{
								num++;
							}
						}
					}
					this.Offsets[i] = new int[num];
					num = 0;
					for (int l = -1; l <= 1; l++)
					{
						for (int m = -1; m <= 1; m++)
						{
							if (pattern.GetIndex(l + row, m + column) == i)
							{
								// The offset stride * l + m addresses row l, column m relative to
								// the centre pixel.
								this.Offsets[i][num++] = stride * l + m;
							}
						}
					}
				}
			}
		}
	}
}
