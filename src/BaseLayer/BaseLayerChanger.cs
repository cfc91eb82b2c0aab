/*
 * Shows one of three background maps under the map's other layers: shapefile polygons reprojected
 * to Web Mercator at construction, or web map tiles fetched off the UI thread. The constructor
 * adds the two polygon layers and hooks the map's Paint handler. After that, ChangeBaseMap and
 * ChangeBaseLayer only toggle layer visibility and reset the tile state. For tile maps, each Paint
 * draws the last stitched image and, when the view differs from the last request, starts a
 * BackgroundWorker that downloads tiles through TileManager and returns one bitmap with its Web
 * Mercator extent. Completion stores that result and invalidates the map, which triggers the next
 * Paint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using CellSelect.BaseLayer.Tiling;
using CellSelect.Constants;
using CellSelect.Datas;
using CellSelect.Readers;
using CellSelect.Util;

using DotSpatial.Controls;
using DotSpatial.Data;
using DotSpatial.Projections;
using DotSpatial.Symbology;
using DotSpatial.Topology;

namespace CellSelect.BaseLayer
{
    /// <summary>
    /// 背景地図を切り替える。シェープファイルはコンストラクタで一番下に足す 2 枚のレイヤ（世界、日本）に
    /// 読み込み、表示を切り替えるだけにする。Web タイルはレイヤを使わず、マップの Paint（レイヤより先）で描く。
    /// どちらでもレイヤの数と位置は変わらないので、後から足したレイヤのインデックスはそのまま使える。
    /// </summary>
    public class BaseLayerChanger
    {
        /// <summary>
        /// Web メルカトルで表せる緯度の限界
        /// </summary>
        private const double MaxLatitude = 85.05112878;

        private readonly Map _map;
        private readonly MapPolygonLayer _worldLayer;
        private readonly MapPolygonLayer _japanLayer;
        private BaseLayerType _baseLayerType;
        private TileManager _tileManager;
        /// <summary>
        /// Worker of the newest fetch; completion results from any other worker are dropped.
        /// </summary>
        private BackgroundWorker _worker;
        /// <summary>
        /// View extent of the latest fetch request, which Paint compares with the current view;
        /// null forces a fetch on the next Paint.
        /// </summary>
        private Extent _requestedExtent;
        /// <summary>
        /// Last stitched tile image, drawn on every Paint until replaced; null when nothing has
        /// arrived yet or after a base map change.
        /// </summary>
        private Bitmap _tileImage;
        /// <summary>
        /// Web Mercator extent covered by _tileImage, always set together with it.
        /// </summary>
        private Extent _tileImageExtent;

        public BaseLayerChanger(Map map, BaseMapType baseMapType)
        {
            _map = map;
            // World is added first and Japan second, and no other code in this class adds or
            // removes layers.
            _worldLayer = addShapeLayer(CellSelectConstants.FILE_NAME_WORLD_SHAPE);
            _japanLayer = addShapeLayer(CellSelectConstants.FILE_NAME_JAPAN_SHAPE);
            _map.Paint += map_Paint;
            // Runs only after both layers exist and the Paint handler is attached, because
            // ChangeBaseLayer sets their visibility and invalidates the map.
            ChangeBaseMap(baseMapType);
        }

        /// <summary>
        /// Shapefile は世界と日本、GsiMaps と OpenStreetMap はそれぞれのタイルを表示する
        /// </summary>
        public void ChangeBaseMap(BaseMapType baseMapType)
        {
            switch (baseMapType)
            {
                case BaseMapType.Shapefile:
                    // ChangeBaseLayer shows only the world layer and hides Japan, so Japan is
                    // switched back on afterwards; swapping these two lines would leave Japan
                    // hidden.
                    ChangeBaseLayer(BaseLayerType.WorldMap);
                    _japanLayer.IsVisible = true;
                    break;
                case BaseMapType.GsiMaps:
                    ChangeBaseLayer(BaseLayerType.GsiMaps);
                    break;
                case BaseMapType.OpenStreetMap:
                    ChangeBaseLayer(BaseLayerType.OpenStreetMap);
                    break;
            }
        }

        public void ChangeBaseLayer(BaseLayerType baseLayerType)
        {
            _baseLayerType = baseLayerType;
            _worldLayer.IsVisible = baseLayerType == BaseLayerType.WorldMap;
            _japanLayer.IsVisible = baseLayerType == BaseLayerType.JapanMap;
            // Clearing the reference makes the old worker's completion handler discard its result,
            // since that worker no longer equals _worker.
            if (_worker != null)
            {
                _worker.CancelAsync();
                _worker = null;
            }
            // Cleared so the next Paint builds a TileManager for the new provider's URL, and the
            // null request extent makes that Paint fetch at once.
            _tileManager = null;
            _requestedExtent = null;
            _tileImage = null;
            _map.Invalidate();
        }

        /// <summary>
        /// シェープファイル（度）を Web メルカトルにしてポリゴンレイヤに入れる
        /// </summary>
        private MapPolygonLayer addShapeLayer(string fileName)
        {
            var fs = new FeatureSet(FeatureType.Polygon);
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                CellSelectConstants.FOLDER_PATH_RESOURCE, CellSelectConstants.FOLDER_PATH_SHAPEFILE, fileName);
            foreach (var geometry in NetTopologySuite.IO.Esri.Shapefile.ReadAllGeometries(path))
            {
                for (int i = 0; i < geometry.NumGeometries; i++)
                {
                    // Each part of a multi-part geometry is cast to Polygon, so the file must hold
                    // polygons; interior rings become extra parts of the same shape.
                    var polygon = (NetTopologySuite.Geometries.Polygon)geometry.GetGeometryN(i);
                    var shape = new Shape(FeatureType.Polygon);
                    shape.AddPart(toWebMerc(polygon.ExteriorRing.Coordinates), CoordinateType.Regular);
                    foreach (var hole in polygon.InteriorRings)
                    {
                        shape.AddPart(toWebMerc(hole.Coordinates), CoordinateType.Regular);
                    }
                    fs.Features.Add(new Feature(shape));
                }
            }
            var layer = (MapPolygonLayer)_map.Layers.Add(fs);
            // The coordinates were already converted by toWebMerc, so the layer takes the map's
            // projection as is.
            layer.Projection = _map.Projection;
            layer.Symbolizer = new PolygonSymbolizer(Color.FromArgb(240, 235, 215), Color.Gray, 1);
            layer.LegendText = fileName;
            return layer;
        }

        private static Coordinate[] toWebMerc(NetTopologySuite.Geometries.Coordinate[] coordinates)
        {
            // Interleaved x,y pairs in the layout ReprojectPoints expects, e.g. (135, 35) and
            // (140, 90) become {135, 35, 140, 85.05112878}.
            double[] xy = new double[coordinates.Length * 2];
            for (int i = 0; i < coordinates.Length; i++)
            {
                xy[i * 2] = coordinates[i].X;
                // Latitude is clipped because Mercator y grows without bound toward the poles.
                xy[i * 2 + 1] = TileCalculator.Clip(coordinates[i].Y, -MaxLatitude, MaxLatitude);
            }
            // Converts the pairs in place from degrees to Web Mercator; the null argument means
            // there are no z values.
            Reproject.ReprojectPoints(xy, null, ProjectionUtil.WGS84, ProjectionUtil.WebMerc, 0, coordinates.Length);
            return Enumerable.Range(0, coordinates.Length).Select(i => new Coordinate(xy[i * 2], xy[i * 2 + 1])).ToArray();
        }

        /// <summary>
        /// 取得済みのタイル画像を描き、表示範囲が変わっていれば取得し直す
        /// </summary>
        private void map_Paint(object sender, PaintEventArgs e)
        {
            // Shapefile maps are drawn by their layers, so only the two tile types paint here.
            if (_baseLayerType != BaseLayerType.GsiMaps && _baseLayerType != BaseLayerType.OpenStreetMap)
            {
                return;
            }
            if (_tileImage != null)
            {
                // The stored extent is projected to screen pixels on each Paint, so an older image
                // still follows pans and zooms until the new one arrives.
                Point topLeft = _map.ProjToPixel(new Coordinate(_tileImageExtent.MinX, _tileImageExtent.MaxY));
                Point bottomRight = _map.ProjToPixel(new Coordinate(_tileImageExtent.MaxX, _tileImageExtent.MinY));
                e.Graphics.DrawImage(_tileImage, Rectangle.FromLTRB(topLeft.X, topLeft.Y, bottomRight.X, bottomRight.Y));
            }
            Extent view = _map.ViewExtents;
            // Exact comparison with the last request, because each fetch completion invalidates
            // the map; without this check, that repaint would start another fetch and the cycle
            // would never end.
            if (_requestedExtent != null && _requestedExtent.MinX == view.MinX && _requestedExtent.MinY == view.MinY
                && _requestedExtent.MaxX == view.MaxX && _requestedExtent.MaxY == view.MaxY)
            {
                return;
            }
            _requestedExtent = view;
            if (_tileManager == null)
            {
                // Built lazily on the first Paint after a base map change, taking the URL template
                // for the chosen type from the settings data.
                string key = _baseLayerType == BaseLayerType.GsiMaps ? SetEnvKey.GsiMapsUrl : SetEnvKey.OsmUrl;
                _tileManager = new TileManager(new ServiceProvider(readSetEnv()[key]));
            }
            startFetch(view, _map.ClientRectangle);
        }

        private static EnvData readSetEnv()
        {
            // A fresh Storage is filled only to get at the settings data.
            var storage = new Storage();
            string errMsg;
            new SetEnvReader().ReadFile(storage, new List<string>(), out errMsg);
            return storage.SetEnvData;
        }

        /// <summary>
        /// 表示範囲のタイルを別スレッドで取得し、1 枚の画像につないで Web メルカトルの範囲と一緒に返す
        /// </summary>
        private void startFetch(Extent view, Rectangle bounds)
        {
            // The previous fetch is asked to stop; its result would be dropped on completion
            // anyway, because _worker changes below.
            if (_worker != null)
            {
                _worker.CancelAsync();
            }
            var worker = new BackgroundWorker { WorkerSupportsCancellation = true };
            // Copied to a local so the background code keeps its provider even if ChangeBaseLayer
            // clears the field in the meantime.
            var tileManager = _tileManager;
            worker.DoWork += (s, e) =>
            {
                double[] xy = { view.MinX, view.MinY, view.MaxX, view.MaxY };
                // The view corners go from Web Mercator to degrees (X longitude, Y latitude), the
                // form TileManager works in.
                Reproject.ReprojectPoints(xy, null, ProjectionUtil.WebMerc, ProjectionUtil.WGS84, 0, 2);
                Tiles tiles = tileManager.GetTiles(new Envelope(new Coordinate(xy[0], xy[1]), new Coordinate(xy[2], xy[3])), bounds, worker);
                int columns = tiles.Bitmaps.GetLength(0);
                int rows = tiles.Bitmaps.GetLength(1);
                // Tiles are 256 px, so 3 columns by 2 rows give a 768 × 512 image; null tiles are
                // skipped and leave their area blank.
                var image = new Bitmap(columns * 256, rows * 256);
                using (var g = Graphics.FromImage(image))
                {
                    for (int x = 0; x < columns; x++)
                    {
                        for (int y = 0; y < rows; y++)
                        {
                            if (tiles.Bitmaps[x, y] != null)
                            {
                                g.DrawImage(tiles.Bitmaps[x, y], x * 256, y * 256, 256, 256);
                            }
                        }
                    }
                }
                // Outer edges of the tile grid in degrees: west and north come from the top-left
                // tile, east and south from the bottom-right one. They are reprojected so that
                // Paint can place the image in map coordinates.
                double[] corners = { tiles.TopLeftTile.Minimum.X, tiles.BottomRightTile.Minimum.Y, tiles.BottomRightTile.Maximum.X, tiles.TopLeftTile.Maximum.Y };
                Reproject.ReprojectPoints(corners, null, ProjectionUtil.WGS84, ProjectionUtil.WebMerc, 0, 2);
                e.Result = Tuple.Create(image, new Extent(corners));
            };
            worker.RunWorkerCompleted += (s, e) =>
            {
                // Results from a superseded, cancelled or failed worker are dropped, and the
                // previous image stays.
                if (worker != _worker || e.Cancelled || e.Error != null)
                {
                    return;
                }
                var result = (Tuple<Bitmap, Extent>)e.Result;
                _tileImage = result.Item1;
                _tileImageExtent = result.Item2;
                _map.Invalidate();
            };
            // Set before starting, so the completion check treats this worker as the current one.
            _worker = worker;
            worker.RunWorkerAsync();
        }
    }
}
