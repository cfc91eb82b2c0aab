/*
 * Collects map clicks as the vertices of a shape under construction and passes them to a subclass
 * when the user finishes. A left click appends its geographic location to _points and repaints. A
 * right click, or the second click of a double click, calls finish only once the minimum number of
 * vertices exists. While building, OnDraw draws the vertices in pixels plus the current mouse
 * position, and for a closed shape a final edge back to the first vertex. Subclasses call store
 * from finish to replace the layer's features with the one geometry and end construction.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DotSpatial.Controls;
using DotSpatial.Data;
using DotSpatial.Symbology;
using DotSpatial.Topology;

using Point = System.Drawing.Point;

namespace CellSelect.Functions
{
    /// <summary>
    /// クリックした点を頂点にして図形を作る（DrawLineFunction と CreatePolygonFunction の共通部分）。
    /// 右クリックかダブルクリックの 2 回目で、頂点が minPoints 以上あれば finish で確定する。
    /// 作成中は確定した辺とマウスまでの辺を描く（closed なら始点に戻る辺も）。
    /// </summary>
    public abstract class ClickVerticesFunction : MapFunction
    {
        /// <summary>
        /// Vertices in map coordinates, in click order; protected so subclasses can read and close
        /// them in finish.
        /// </summary>
        protected List<Coordinate> _points = new List<Coordinate>();
        /// <summary>
        /// Last mouse position in pixels, the loose end of the preview line; only OnMouseMove
        /// updates it.
        /// </summary>
        private Point _mousePosition;
        private readonly int _minPoints;
        private readonly bool _closed;

        protected ClickVerticesFunction(IMap map, int minPoints, bool closed) : base(map)
        {
            _minPoints = minPoints;
            _closed = closed;
            YieldStyle = YieldStyles.LeftButton | YieldStyles.RightButton;
        }

        public IFeatureLayer Layer { get; set; }

        protected override void OnActivate()
        {
            _points.Clear();
            base.OnActivate();
        }

        protected override void OnDeactivate()
        {
            _points.Clear();
            Map.Invalidate();
            base.OnDeactivate();
        }

        /// <summary>
        /// 左クリックで頂点を追加する。ダブルクリックの 2 回目と右クリックは確定。
        /// </summary>
        protected override void OnMouseDown(GeoMouseArgs e)
        {
            // The first click of a double click arrives with Clicks of 1 and goes to the
            // left-button branch, so it adds a vertex and the second click finishes with that
            // vertex included. With too few vertices the finishing click is ignored and adds
            // nothing.
            if (e.Button == MouseButtons.Right || e.Clicks > 1)
            {
                if (_points.Count >= _minPoints)
                {
                    finish();
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                _points.Add(e.GeographicLocation);
                Map.Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(GeoMouseArgs e)
        {
            _mousePosition = e.Location;
            // Repaints only while building, so plain hovering over the map causes no redraws.
            if (_points.Count > 0)
            {
                Map.Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnDraw(MapDrawArgs e)
        {
            if (_points.Count > 0)
            {
                // Example: two vertices give three pixels with the mouse position added, and four
                // when closed. Because _points is non-empty here, DrawLines always receives at
                // least two points.
                var pixels = _points.Select(c => Map.ProjToPixel(c)).ToList();
                pixels.Add(_mousePosition);
                if (_closed)
                {
                    pixels.Add(pixels[0]);
                }
                using (var pen = new Pen(Color.Cyan, 3))
                {
                    e.Graphics.DrawLines(pen, pixels.ToArray());
                }
            }
            base.OnDraw(e);
        }

        /// <summary>
        /// Layer の地物を作った図形 1 つに置き換える
        /// </summary>
        protected void store(IBasicGeometry geometry)
        {
            IFeatureSet fs = Layer.DataSet;
            // Clearing before adding keeps the layer at exactly one feature, which
            // CreatePolygonFunction later reads as Features[0].
            fs.Features.Clear();
            fs.Features.Add(new Feature(geometry));
            fs.InvalidateVertices();
            fs.UpdateExtent();
            // Emptying the vertex list ends construction: OnDraw stops drawing the preview, and in
            // CreatePolygonFunction the now non-empty layer switches clicks to vertex dragging.
            _points = new List<Coordinate>();
            Map.MapFrame.Initialize();
            Map.Invalidate();
        }

        protected abstract void finish();
    }
}
