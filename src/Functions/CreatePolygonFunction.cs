/*
 * Builds the single search-area polygon and, once it exists, lets the user drag its vertices.
 * While the layer is empty, mouse presses go to the base class, which collects at least three
 * vertices and calls finish. finish closes the ring, stores the polygon and raises AreaCreated.
 * With a polygon in the layer, a left press picks a vertex inside a small pixel square, mouse
 * moves write the pointer location into that coordinate in place, and release ends the drag and
 * refreshes the layer extent. The first and last ring coordinates move together so the ring stays
 * closed.
 */
using System;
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
    /// 区域検索の範囲ポリゴンを作る。Layer が空なら、クリックした点を頂点にして右クリックか
    /// ダブルクリックで確定し、ポリゴン 1 つを入れて AreaCreated を発生させる。
    /// Layer にポリゴンがあれば、その頂点をドラッグして編集する。
    /// </summary>
    public class CreatePolygonFunction : ClickVerticesFunction
    {
        /// <summary>
        /// 頂点をつかめる範囲（ピクセル）
        /// </summary>
        private const int MouseRange = 8;

        /// <summary>
        /// Coordinate object of the stored polygon that is being dragged; it is modified in place.
        /// Null when no drag is under way.
        /// </summary>
        private Coordinate _dragCoord;
        /// <summary>
        /// The partner of the dragged coordinate when that coordinate is the ring's first or last
        /// point, so that both ends stay equal; null otherwise.
        /// </summary>
        private Coordinate _closedCircleCoord;

        /// <summary>
        /// Requires a minimum of three vertices and draws a closed preview, since a polygon needs
        /// at least a triangle.
        /// </summary>
        public CreatePolygonFunction(IMap map) : base(map, 3, true)
        {
        }

        public event EventHandler AreaCreated;

        protected override void OnActivate()
        {
            _dragCoord = null;
            base.OnActivate();
        }

        protected override void OnDeactivate()
        {
            _dragCoord = null;
            base.OnDeactivate();
        }

        /// <summary>
        /// Layer にポリゴンがあれば頂点をつかみ、なければ頂点を追加・確定する
        /// </summary>
        protected override void OnMouseDown(GeoMouseArgs e)
        {
            // The empty-layer test chooses between building and editing. In editing mode
            // base.OnMouseDown is not called, so right clicks and double clicks do nothing.
            if (Layer.DataSet.Features.Count == 0)
            {
                base.OnMouseDown(e);
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                startDrag(e.Location);
            }
        }

        protected override void OnMouseMove(GeoMouseArgs e)
        {
            if (_dragCoord != null)
            {
                Coordinate loc = e.GeographicLocation;
                _dragCoord.X = loc.X;
                _dragCoord.Y = loc.Y;
                if (_closedCircleCoord != null)
                {
                    _closedCircleCoord.X = loc.X;
                    _closedCircleCoord.Y = loc.Y;
                }
                // Marks the layer's vertices as changed so that the moved coordinate is used on
                // the next repaint.
                Layer.DataSet.InvalidateVertices();
                Map.Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(GeoMouseArgs e)
        {
            if (_dragCoord != null)
            {
                _dragCoord = null;
                Layer.DataSet.InvalidateVertices();
                // The extent is recomputed once at release rather than on every mouse move.
                Layer.DataSet.UpdateExtent();
                Map.MapFrame.Initialize();
                Map.Invalidate();
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// 作成中は確定した辺とマウスまでの辺（基底クラス）を、編集中は頂点を描く
        /// </summary>
        protected override void OnDraw(MapDrawArgs e)
        {
            // Handles appear only when nothing is being built and a polygon exists. Each handle is
            // an 8-pixel square centred on a vertex, the same size as the grab area in startDrag,
            // so a press on a drawn handle catches that vertex.
            if (_points.Count == 0 && Layer.DataSet.Features.Count > 0)
            {
                foreach (Coordinate c in Layer.DataSet.Features[0].Coordinates)
                {
                    Point p = Map.ProjToPixel(c);
                    e.Graphics.FillRectangle(Brushes.Blue, p.X - MouseRange / 2, p.Y - MouseRange / 2, MouseRange, MouseRange);
                }
            }
            base.OnDraw(e);
        }

        /// <summary>
        /// マウスの周囲にある最初の頂点をつかむ。リングの始点と終点は一緒に動かす。
        /// </summary>
        private void startDrag(Point location)
        {
            IList<Coordinate> vertices = Layer.DataSet.Features[0].Coordinates;
            // Example: a press at (100, 50) tests the square starting at (96, 46) that is 8 pixels
            // wide and high. The loop stops at the first vertex inside it, so when vertices
            // overlap the lower index wins.
            var r = new Rectangle(location.X - MouseRange / 2, location.Y - MouseRange / 2, MouseRange, MouseRange);
            for (int i = 0; i < vertices.Count; i++)
            {
                if (r.Contains(Map.ProjToPixel(vertices[i])))
                {
                    _dragCoord = vertices[i];
                    _closedCircleCoord = null;
                    // Index 0 and the last index are the same point of the ring that finish
                    // closed; moving only one of them would open the ring.
                    if (i == 0)
                    {
                        _closedCircleCoord = vertices[vertices.Count - 1];
                    }
                    else if (i == vertices.Count - 1)
                    {
                        _closedCircleCoord = vertices[0];
                    }
                    return;
                }
            }
        }

        protected override void finish()
        {
            // Appending a copy of the first vertex closes the ring; for example, clicks A, B, C
            // become A, B, C, A. The copy is a separate Coordinate object, which is why startDrag
            // has to move both ends.
            _points.Add(new Coordinate(_points[0].X, _points[0].Y));
            store(new Polygon(_points.ToArray()));
            AreaCreated?.Invoke(this, EventArgs.Empty);
        }
    }
}
