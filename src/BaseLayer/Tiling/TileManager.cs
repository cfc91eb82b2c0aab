/*
 * Builds a grid of map tile bitmaps covering a geographic envelope. GetTiles clips the envelope
 * corners to the Web Mercator latitude limit and to ±180 longitude. It then turns them into tile
 * indices through TileCalculator and asks the service provider for each tile, row by row. Failed
 * or null tiles become the nodata image, and the result carries the corner tile envelopes for
 * placing the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CellSelect.Properties;
using DotSpatial.Topology;
using Point = System.Drawing.Point;

namespace CellSelect.BaseLayer.Tiling
{
    internal class TileManager
    {
        private readonly ServiceProvider _serviceProvider;

        public TileManager(ServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        public Tiles GetTiles(Envelope envelope, Rectangle bounds, BackgroundWorker bw)
        {
            Coordinate topLeft = new Coordinate(envelope.Minimum.X, envelope.Maximum.Y);
            Coordinate bottomRight = new Coordinate(envelope.Maximum.X, envelope.Minimum.Y);

            topLeft.Y = TileCalculator.Clip(topLeft.Y, -85.05112878, 85.05112878);
            topLeft.X = TileCalculator.Clip(topLeft.X, -180d, 180d);
            bottomRight.Y = TileCalculator.Clip(bottomRight.Y, -85.05112878, 85.05112878);
            bottomRight.X = TileCalculator.Clip(bottomRight.X, -180d, 180d);

            // Zoom comes from the unclipped envelope and the pixel bounds, so clipping changes
            // only which tiles are fetched.
            int zoomLevel = TileCalculator.DetermineZoomLevel(envelope, bounds);
            Point topLeftTileXy = TileCalculator.LatLongToTileXy(topLeft, zoomLevel);
            Point bottomRightTileXy = TileCalculator.LatLongToTileXy(bottomRight, zoomLevel);

            // Both ranges are inclusive: corner tiles (5,3) and (7,4) give a 3 by 2 array.
            int width = bottomRightTileXy.X - topLeftTileXy.X + 1;
            int height = bottomRightTileXy.Y - topLeftTileXy.Y + 1;
            Bitmap[,] bitmaps = new Bitmap[width, height];

            for (int tileY = topLeftTileXy.Y; tileY < bottomRightTileXy.Y + 1; tileY++)
                for (int tileX = topLeftTileXy.X; tileX < bottomRightTileXy.X + 1; tileX++)
                {
                    // Once cancellation is pending, every later row breaks at its first cell, so
                    // the remaining array entries stay null.
                    if (bw.CancellationPending)
                    {
                        break;
                    }
                    Envelope tileEnvelope = GetTileEnvelope(tileX, tileY, zoomLevel);
                    // The array is indexed [column, row] from the top-left tile, so tile (6,4)
                    // above lands at [1,1].
                    bitmaps[tileX - topLeftTileXy.X, tileY - topLeftTileXy.Y] = GetTile(tileX, tileY, tileEnvelope, zoomLevel);
                }

            // The corner tile envelopes are returned rather than the requested envelope, since the
            // grid spans whole tiles and reaches past it.
            return new Tiles(bitmaps, GetTileEnvelope(topLeftTileXy.X, topLeftTileXy.Y, zoomLevel),
                GetTileEnvelope(bottomRightTileXy.X, bottomRightTileXy.Y, zoomLevel));
        }

        private static Envelope GetTileEnvelope(int x, int y, int zoom)
        {
            Point topLeft = TileCalculator.TileXyToTopLeftPixelXy(x, y);
            Coordinate topLeftLatLon = TileCalculator.PixelXyToLatLong(topLeft.X, topLeft.Y, zoom);

            Point bottomRight = TileCalculator.TileXyToBottomRightPixelXy(x, y);
            Coordinate bottomRightLatLon = TileCalculator.PixelXyToLatLong(bottomRight.X, bottomRight.Y, zoom);
            return new Envelope(topLeftLatLon, bottomRightLatLon);
        }

        /// <summary>
        /// A null result or any exception yields the nodata image, so one failed tile does not
        /// abort the grid.
        /// </summary>
        private Bitmap GetTile(int x, int y, Envelope envelope, int zoom)
        {
            try
            {
                return _serviceProvider.GetBitmap(x, y, envelope, zoom) ?? Resources.nodata;
            }
            catch (Exception)
            {
                return Resources.nodata;
            }
        }
    }
}
