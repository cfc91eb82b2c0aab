/*
 * Base class for map functions that snap the pointer to existing vertices. ComputeSnappedLocation
 * turns a 20-pixel square around the mouse into map extents. It returns the first vertex found
 * inside that square, scanning layers, then features, then coordinates, in order.
 * InitializeSnapLayers creates the layer list, which must exist before ComputeSnappedLocation
 * iterates it.
 */
using System.Collections.Generic;
using System.Drawing;

using DotSpatial.Controls;
using DotSpatial.Symbology;
using DotSpatial.Topology;

namespace CellSelect.Functions
{
    /// <summary>
    /// スナップ対象レイヤの頂点にマウス位置を吸着させるマップファンクションの基底
    /// </summary>
    public abstract class SnappableMapFunction : MapFunction
    {
        /// <summary>
        /// マウス位置からの吸着距離（ピクセル）
        /// </summary>
        private const int SnapTolerance = 10;

        private List<IFeatureLayer> _snapLayers;

        protected SnappableMapFunction(IMap map) : base(map)
        {
        }

        protected void InitializeSnapLayers()
        {
            _snapLayers = new List<IFeatureLayer>();
        }

        /// <summary>
        /// スナップ対象レイヤの頂点がマウスの周囲にあれば、その座標を snappedCoord に入れて true を返す
        /// </summary>
        protected bool ComputeSnappedLocation(GeoMouseArgs e, ref Coordinate snappedCoord)
        {
            var r = new Rectangle(e.X - SnapTolerance, e.Y - SnapTolerance, SnapTolerance * 2, SnapTolerance * 2);
            var search = Map.PixelToProj(r);
            foreach (var layer in _snapLayers)
            {
                foreach (var feature in layer.DataSet.Features)
                {
                    foreach (var c in feature.Coordinates)
                    {
                        if (search.Contains(c))
                        {
                            // The first match wins, not the closest one. When false is returned,
                            // snappedCoord keeps the value it came in with.
                            snappedCoord = c;
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
