/*
 * Zooms the map to a rectangle dragged with the left button and then switches itself off. A left
 * press records the start pixel, and each move updates the opposite corner and repaints a blue
 * outline. On release, the normalized pixel rectangle is converted to map extents if it spans at
 * least two pixels in both directions. The _active flag lets OnDeactivate run its cleanup only
 * once, even when Deactivate is called again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DotSpatial.Controls;

namespace CellSelect.Functions
{
    /// <summary>
    /// ドラッグした矩形に拡大表示し、終わったら自分を無効にする
    /// </summary>
    public class RectZoomFunction : MapFunction
    {
        /// <summary>
        /// True between activation and the first deactivation; OnDeactivate checks it so repeated
        /// calls do nothing.
        /// </summary>
        private bool _active;
        private bool _dragging;
        private Point _startPoint;
        private Point _currentPoint;

        public RectZoomFunction(IMap map) : base(map)
        {
            YieldStyle = YieldStyles.LeftButton | YieldStyles.RightButton;
        }

        /// <summary>
        /// RectZoom は Activate を直接呼ぶので、ドラッグで地図が動かないようパンやセル選択をここで止める
        /// </summary>
        protected override void OnActivate()
        {
            Map.FunctionMode = FunctionMode.None;
            _active = true;
            _dragging = false;
            base.OnActivate();
        }

        /// <summary>
        /// FunctionDeactivated のハンドラがもう一度 Deactivate を呼ぶので、無効のときは何もしない
        /// </summary>
        protected override void OnDeactivate()
        {
            if (!_active)
            {
                return;
            }
            _active = false;
            _dragging = false;
            Map.Invalidate();
            base.OnDeactivate();
        }

        protected override void OnMouseDown(GeoMouseArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _dragging = true;
                _startPoint = e.Location;
                _currentPoint = e.Location;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(GeoMouseArgs e)
        {
            if (_dragging)
            {
                _currentPoint = e.Location;
                Map.Invalidate();
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// 縦横とも 2 ピクセル未満の矩形では拡大せず、ドラッグをやり直せる
        /// </summary>
        protected override void OnMouseUp(GeoMouseArgs e)
        {
            if (_dragging && e.Button == MouseButtons.Left)
            {
                _dragging = false;
                _currentPoint = e.Location;
                Rectangle rect = getRectangle();
                // Example: a drag from (10, 10) to (11, 40) has width 1, so nothing zooms and the
                // tool stays active. A drag from (10, 10) to (12, 40) zooms.
                if (rect.Width > 1 && rect.Height > 1)
                {
                    Map.ViewExtents = Map.PixelToProj(rect);
                    // Deactivating after a successful zoom makes the tool single-use, so another
                    // zoom needs a new activation.
                    Deactivate();
                }
                else
                {
                    Map.Invalidate();
                }
            }
            base.OnMouseUp(e);
        }

        protected override void OnDraw(MapDrawArgs e)
        {
            if (_dragging)
            {
                using (var pen = new Pen(Color.Blue, 2))
                {
                    e.Graphics.DrawRectangle(pen, getRectangle());
                }
            }
            base.OnDraw(e);
        }

        private Rectangle getRectangle()
        {
            // Using the minimum corner and absolute sizes lets the drag go in any direction. For
            // example, start (50, 80) and current (20, 30) give x 20, y 30, width 30 and height
            // 50.
            return new Rectangle(
                Math.Min(_startPoint.X, _currentPoint.X),
                Math.Min(_startPoint.Y, _currentPoint.Y),
                Math.Abs(_currentPoint.X - _startPoint.X),
                Math.Abs(_currentPoint.Y - _startPoint.Y));
        }
    }
}
