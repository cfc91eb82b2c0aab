/*
 * Draws a longitude/latitude grid over a DotSpatial map whose coordinates are Web Mercator. OnDraw
 * converts the visible extent to WGS84 degrees and uses getLonLatDiff to pick a grid spacing from
 * how many degrees ten pixels span. drawLonLatLine then steps meridians and parallels at that
 * spacing, converts each back to Web Mercator and then to pixels, and draws only those that land
 * inside the client area, each with a degree label. Nothing is drawn unless IsDrawLine is true,
 * and changing it invalidates the map so the grid appears or disappears at once.
 */
using System;
using System.Drawing;
using CellSelect.Util;
using DotSpatial.Controls;
using DotSpatial.Data;
using DotSpatial.Projections;
using DotSpatial.Topology;

namespace CellSelect.Functions
{
    public class LonLatLineFunction : MapFunction
    {
        private bool _isDragging;
        private Pen _linePen;
        private Font _font;

        /// <summary>
        /// Backing field for IsDrawLine; it starts false, so no grid is drawn until a caller turns
        /// it on.
        /// </summary>
        private bool _isDrawLine;

        public bool IsDrawLine
        {
            get { return _isDrawLine; }
            set
            {
                // Returning on an unchanged value avoids invalidating and repainting the map for
                // nothing.
                if (_isDrawLine == value)
                    return;

                _isDrawLine = value;
                Map.Invalidate();
            }
        }

        private int _fontSize = 12;
        /// <summary>
        /// The coarsest spacing in degrees; drawLonLatLine also treats this exact value as the
        /// signal to draw the whole globe.
        /// </summary>
        private int _maxDiff = 20;

        public LonLatLineFunction(IMap map) : base(map)
        {
            Configure();
        }

        private void Configure()
        {
            _font = new Font("MS UI Gothic", _fontSize);
            _linePen = new Pen(Color.Gray, 1);
            // AlwaysOn keeps this function active alongside other map functions instead of
            // yielding to them.
            YieldStyle = YieldStyles.AlwaysOn;
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            Map.Refresh();
        }

        protected override void OnDeactivate()
        {
            base.OnDeactivate();
            Map.Invalidate();
        }

        protected override void OnDraw(MapDrawArgs e)
        {
            if (!IsDrawLine)
                return;

            var extent = Map.ViewExtents;
            // The array holds two x/y pairs, top-right then bottom-left, so after reprojection
            // points[0] and points[2] are the right and left longitudes.
            var points = new double[] {extent.MaxX, extent.MaxY, extent.MinX, extent.MinY};

            Reproject.ReprojectPoints(points, null, ProjectionUtil.WebMerc, ProjectionUtil.WGS84, 0, 2);

            // 線形を出すのに必要な線と線の差を求める
            var diff = getLonLatDiff();

            // 左はまだ表示していない状態
            // 表示した場合x0とx2の値が逆転する
            if (!(points[0] < 0 && points[0] < points[2]))
            {
                // 右はすでに表示していないが、必要ない情報となってしまう
                // 横線があまり必要なくなるとき、そういう状態になる
                if (points[0] > 0 && points[2] > 0 && points[0] < points[2])
                    points[2] = 0;
                // 左も同じ
                else if (points[0] < 0 && points[2] < 0 && points[0] > points[2])
                    points[2] = 0;
            }

            drawLonLatLine(e, diff, points[0], points[1], points[2], points[3]);

            base.OnDraw(e);
        }

        private void drawLonLatLine(MapDrawArgs e, double diff, double x1, double y1, double x2, double y2)
        {
            Util.StringUtil.GetCellLevel(5);

            var startLon = Math.Min(x1, x2);
            var endLon = Math.Max(x1, x2);

            var startLat = Math.Min(y1, y2);
            var endLat = Math.Max(y1, y2);

            // At the coarsest spacing the view spans so much that the full globe is drawn;
            // latitude stops at ±89 because Web Mercator cannot project the poles.
            if (diff == _maxDiff)
            {
                startLon = -180;
                endLon = 180;
                startLat = -89;
                endLat = 89;
            }

            var width = diff;
            var height = diff;

            // 線形を出すのに必要な線と線の垂直な切片
            var startVerticalLonLine = startLon - (startLon % width);
            // C# % keeps the sign of the dividend, so start and end snap toward zero. With width
            // 5, startLon -7.3 gives -5 and endLon 12.4 gives 15, so lines are drawn at -5, 0, 5
            // and 10.
            var endVerticalLonLine = endLon - (endLon % width) + width;
            for (int i = 0; startVerticalLonLine + i * width < endVerticalLonLine; i++)
            {
                var value = (startVerticalLonLine + i * width);

                var points = new double[] {value, -89, value, 89};
                Reproject.ReprojectPoints(points, null, ProjectionUtil.WGS84, ProjectionUtil.WebMerc, 0, 2);

                var aPoint = Map.ProjToPixel(new Coordinate(points[0], points[1]));
                var bPoint = Map.ProjToPixel(new Coordinate(points[2], points[3]));

                // Only meridians whose top point falls within the visible width are drawn; their
                // ends are stretched to the full client height.
                if (0 <= aPoint.X && aPoint.X <= Map.ClientRectangle.Width)
                {
                    aPoint.Y = 0;
                    bPoint.Y = Map.ClientRectangle.Height;

                    e.Graphics.DrawLine(_linePen, aPoint, bPoint);
                    // The label sits just right of the line, 20 pixels above the bottom edge.
                    e.Graphics.DrawString(lonLatToString(value), _font, Brushes.Gray, aPoint.X + 2,
                        Map.Height - 20);
                }
            }

            // 線形を出すのに必要な線と線の水平な切片
            var startHorizontalLatLine = startLat - (startLat % height);
            // Uses the same snapping as the meridians, e.g. with height 2, -3.5 gives -2 and 7.1
            // gives 8.
            var endHorizontalLatLine = endLat - (endLat % height) + height;
            for (int i = 0; startHorizontalLatLine + i * height < endHorizontalLatLine; i++)
            {
                var value = (startHorizontalLatLine + i * height);

                var points = new double[] {-180, value, 180, value};
                Reproject.ReprojectPoints(points, null, ProjectionUtil.WGS84, ProjectionUtil.WebMerc, 0, 2);

                var aPoint = Map.ProjToPixel(new Coordinate(points[0], points[1]));
                var bPoint = Map.ProjToPixel(new Coordinate(points[2], points[3]));

                // Only parallels within the visible height are drawn, stretched across the full
                // client width and labelled at the left edge.
                if (0 <= aPoint.Y && aPoint.Y <= Map.ClientRectangle.Height)
                {
                    aPoint.X = 0;
                    bPoint.X = Map.ClientRectangle.Width;

                    e.Graphics.DrawLine(_linePen, aPoint, bPoint);
                    e.Graphics.DrawString(lonLatToString(value), _font, Brushes.Gray, 2, aPoint.Y + 2);
                }
            }
        }

        /// <summary>
        /// Truncates to whole degrees and whole minutes, and adds minutes only when non-zero: 35.5
        /// gives "35°30′" and 0.25 gives "0°15′".
        /// </summary>
        private string lonLatToString(double value)
        {
            var degrees = Math.Truncate(value);
            var minutes = Math.Truncate((value - degrees) * 60);
            var text = $"{degrees}°";

            if (minutes != 0)
                text += $"{minutes}′";

            return text;
        }

        private double getLonLatDiff()
        {
            // Measures a 10-by-10 pixel square at the top-left corner and converts it to degrees,
            // giving degrees of longitude per pixel.
            var pixcel = new Rectangle(0, 0, 10, 10);

            var extent = Map.PixelToProj(pixcel);

            var points = new double[] {extent.MaxX, extent.MaxY, extent.MinX, extent.MinY};
            Reproject.ReprojectPoints(points, null, ProjectionUtil.WebMerc, ProjectionUtil.WGS84, 0, 2);

            var xSize = Math.Abs((points[0] - points[2]) / pixcel.Width);

            var size = 40.0;
            // Finer scales give finer spacing, e.g. 0.004 degrees per pixel selects 0.5. The
            // initial 40 survives only if no comparison holds, as with NaN.
            if (xSize < 0.002500)
                size = 0.25;
            else if (xSize < 0.005000)
                size = 0.5;
            else if (xSize < 0.010000)
                size = 1;
            else if (xSize < 0.020000)
                size = 2;
            else if (xSize < 0.030000)
                size = 3;
            else if (xSize < 0.050000)
                size = 5;
            else if (xSize < 0.100000)
                size = 10;
            else if (0.100000 <= xSize)
                size = _maxDiff;

            return size;
        }

        /// <summary>
        /// Sets _isDragging on a press; OnMouseUp clears it. Both handlers then pass the event to
        /// the base class.
        /// </summary>
        protected override void OnMouseDown(GeoMouseArgs e)
        {
            _isDragging = true;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(GeoMouseArgs e)
        {
            _isDragging = false;
            base.OnMouseUp(e);
        }
    }
}
