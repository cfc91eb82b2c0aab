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
    /// クリックした点をつないでルートのラインを作る。右クリックかダブルクリックで確定し、
    /// Layer の地物を作ったライン 1 本に置き換えて LineCreated を発生させる。
    /// </summary>
    public class DrawLineFunction : MapFunction
    {
        private List<Coordinate> _points = new List<Coordinate>();
        private Point _mousePosition;

        public DrawLineFunction(IMap map) : base(map)
        {
            YieldStyle = YieldStyles.LeftButton | YieldStyles.RightButton;
        }

        public event EventHandler LineCreated;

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
            if (e.Button == MouseButtons.Right || e.Clicks > 1)
            {
                if (_points.Count >= 2)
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
                var pixels = _points.Select(c => Map.ProjToPixel(c)).ToList();
                pixels.Add(_mousePosition);
                using (var pen = new Pen(Color.Cyan, 3))
                {
                    e.Graphics.DrawLines(pen, pixels.ToArray());
                }
            }
            base.OnDraw(e);
        }

        private void finish()
        {
            IFeatureSet fs = Layer.DataSet;
            fs.Features.Clear();
            fs.Features.Add(new Feature(new LineString(_points.ToArray())));
            fs.InvalidateVertices();
            fs.UpdateExtent();
            _points = new List<Coordinate>();
            Map.MapFrame.Initialize();
            Map.Invalidate();
            LineCreated?.Invoke(this, EventArgs.Empty);
        }
    }
}
