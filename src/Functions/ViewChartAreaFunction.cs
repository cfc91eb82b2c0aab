/*
 * Draws a red rectangle around the extent of the selected chart on every repaint. Activation and
 * deactivation both repaint the map, so the frame appears or disappears at once. The chart extent
 * is projected from WGS84 to Web Mercator before it is turned into pixels.
 */
using System;
using System.Drawing;

using DotSpatial.Controls;
using DotSpatial.Data;
using DotSpatial.Projections;
using DotSpatial.Topology;

using CellSelect.Datas;
using CellSelect.Util;

using Point = System.Drawing.Point;

namespace CellSelect.Functions
{
    /// <summary>
    /// Status.SelectedChart の海図の範囲を枠で描く。選択がなければ何も描かない。
    /// </summary>
    public class ViewChartAreaFunction : MapFunction
    {
        private Status _status;

        public ViewChartAreaFunction(IMap map, Status status) : base(map)
        {
            _status = status;
            // AlwaysOn keeps this function running while other map functions are activated, so the
            // frame stays visible under any tool.
            YieldStyle = YieldStyles.AlwaysOn;
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            Map.Invalidate();
        }

        protected override void OnDeactivate()
        {
            base.OnDeactivate();
            Map.Invalidate();
        }

        /// <summary>
        /// 海図の範囲は度（経度は 0～360）なので、Web メルカトルに変換してから描く
        /// </summary>
        protected override void OnDraw(MapDrawArgs e)
        {
            if (_status.SelectedChart != null)
            {
                Extent extent = _status.SelectedChart.GetExtent();
                // Stores the two corners as interleaved x, y pairs. ReprojectPoints then converts
                // both in place, starting at index 0 with a count of 2.
                double[] points = { extent.MinX, extent.MinY, extent.MaxX, extent.MaxY };
                Reproject.ReprojectPoints(points, null, ProjectionUtil.WGS84, ProjectionUtil.WebMerc, 0, 2);
                Point min = Map.ProjToPixel(new Coordinate(points[0], points[1]));
                Point max = Map.ProjToPixel(new Coordinate(points[2], points[3]));
                using (var pen = new Pen(Color.Red, 3))
                {
                    // The corners are normalized because Mercator y grows northward while pixel y
                    // grows downward, so the projected maximum corner maps to the smaller pixel y.
                    e.Graphics.DrawRectangle(pen, Math.Min(min.X, max.X), Math.Min(min.Y, max.Y),
                        Math.Abs(max.X - min.X), Math.Abs(max.Y - min.Y));
                }
            }
            base.OnDraw(e);
        }
    }
}
