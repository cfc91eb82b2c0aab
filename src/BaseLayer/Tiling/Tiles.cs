/*
 * Holds a fetched tile grid, indexed [column, row], along with the geographic envelopes of its
 * top-left and bottom-right tiles.
 */
using System.Drawing;
using DotSpatial.Topology;

namespace CellSelect.BaseLayer.Tiling
{
    internal class Tiles
    {
        public Tiles(Bitmap[,] bitmaps, Envelope topLeftTile, Envelope bottomRightTile)
        {
            BottomRightTile = bottomRightTile;
            TopLeftTile = topLeftTile;
            Bitmaps = bitmaps;
        }

        public Bitmap[,] Bitmaps { get; private set; }
        public Envelope BottomRightTile { get; private set; }
        public Envelope TopLeftTile { get; private set; }


    }
}
