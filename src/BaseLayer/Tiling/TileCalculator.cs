/*
 * Converts between degrees, global pixel positions and tile indices on the 256-pixel Web Mercator
 * grid, where the whole world at zoom z is 256·2^z pixels square, and picks a zoom level for a
 * view. Latitudes are clipped to the Mercator limit before projecting.
 */
using System;
using System.Drawing;
using DotSpatial.Topology;
using Point = System.Drawing.Point;

namespace CellSelect.BaseLayer.Tiling
{
    /// <summary>
    /// Web メルカトルのタイル計算（256 ピクセルのタイル）。座標は X = 経度、Y = 緯度（度）。
    /// </summary>
    internal static class TileCalculator
    {
        private const int TileSize = 256;
        private const double EarthRadius = 6378137;
        private const double MinZoom = 2;
        private const double MaxZoom = 18;

        /// <summary>
        /// Clamps n to [minValue, maxValue]; for example, Clip(100, -85, 85) gives 85.
        /// </summary>
        public static double Clip(double n, double minValue, double maxValue)
        {
            return Math.Min(Math.Max(n, minValue), maxValue);
        }

        /// <summary>
        /// 1 ピクセルあたりの経度幅が表示と最も近いズームレベルを返す。
        /// </summary>
        public static int DetermineZoomLevel(Envelope envelope, Rectangle rectangle)
        {
            // Meters per screen pixel along the equator. A 360° view 1024 px wide gives a zoom of
            // log2(1024 / 256) = 2, and the result is rounded and clamped to 2–18.
            double metersPerPixel = (envelope.Maximum.X - envelope.Minimum.X) * Math.PI / 180 * EarthRadius / rectangle.Width;
            double zoom = Math.Log(2 * Math.PI * EarthRadius / (TileSize * metersPerPixel), 2);
            return (int)Clip(Math.Round(zoom), MinZoom, MaxZoom);
        }

        public static Point LatLongToTileXy(Coordinate coord, int levelOfDetail)
        {
            double mapSize = MapSize(levelOfDetail);
            double lat = Clip(coord.Y, -85.05112878, 85.05112878);
            double lon = Clip(coord.X, -180, 180);
            double x = (lon + 180) / 360;
            double sinLat = Math.Sin(lat * Math.PI / 180);
            double y = 0.5 - Math.Log((1 + sinLat) / (1 - sinLat)) / (4 * Math.PI);
            // Adding 0.5 rounds to the nearest pixel, and the clamp keeps longitude 180 inside the
            // last tile; at level 2, longitude 0 gives pixel 512, which is tile 2.
            int pixelX = (int)Clip(x * mapSize + 0.5, 0, mapSize - 1);
            int pixelY = (int)Clip(y * mapSize + 0.5, 0, mapSize - 1);
            return new Point(pixelX / TileSize, pixelY / TileSize);
        }

        public static Point TileXyToTopLeftPixelXy(int tileX, int tileY)
        {
            return new Point(tileX * TileSize, tileY * TileSize);
        }

        /// <summary>
        /// 右下の隣のタイルの左上ピクセル。隣り合うタイルの範囲が隙間なくつながる。
        /// </summary>
        public static Point TileXyToBottomRightPixelXy(int tileX, int tileY)
        {
            return new Point((tileX + 1) * TileSize, (tileY + 1) * TileSize);
        }

        /// <summary>
        /// (経度, 緯度) を返す。
        /// </summary>
        public static Coordinate PixelXyToLatLong(int pixelX, int pixelY, int levelOfDetail)
        {
            double mapSize = MapSize(levelOfDetail);
            double x = pixelX / mapSize - 0.5;
            double y = 0.5 - pixelY / mapSize;
            // Inverse of the Mercator y formula: pixelY 0 gives the north limit of about 85.05°,
            // and the middle row gives 0°.
            double lat = 90 - 360 * Math.Atan(Math.Exp(-y * 2 * Math.PI)) / Math.PI;
            return new Coordinate(360 * x, lat);
        }

        private static double MapSize(int levelOfDetail)
        {
            // World width in pixels: 256 at level 0, 1024 at level 2.
            return (double)TileSize * (1 << levelOfDetail);
        }
    }
}
