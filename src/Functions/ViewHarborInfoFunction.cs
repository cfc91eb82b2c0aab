/*
 * Paints each harbor's name at its position on the map while enabled, and hides the labels while a
 * mouse button is held. Harbor positions arrive as longitude and latitude and are converted to
 * EPSG:3857 on every draw before being turned into pixels. The current UI culture decides which
 * label language is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;

using DotSpatial.Controls;
using DotSpatial.Data;
using DotSpatial.Projections;
using DotSpatial.Topology;

using CellSelect.Datas;

namespace CellSelect.Functions
{
    public class ViewHarborInfoFunction : MapFunction, IDisposable
    {
        private bool _isDrawHarborInfo;
        public bool IsDrawHarborInfo
        {
            get { return _isDrawHarborInfo; }
            set
            {
                // Setting the same value again does not trigger a repaint.
                if (_isDrawHarborInfo == value)
                {
                    return;
                }
                _isDrawHarborInfo = value;
                Map.Invalidate();
            }
        }

        private Font _font;
        private bool _isDragging;
        private bool disposedValue;
        /// <summary>
        /// Harbor data supplied by the caller, keyed by integer; only the values are read.
        /// </summary>
        private IDictionary<int, HarborData> _harborDict;

        public ViewHarborInfoFunction(IMap map, IDictionary<int,HarborData> harborDict) : base(map)
        {
            _harborDict = harborDict;
            Configure();
        }

        #region IDisposable Support

        /// <summary>
        /// Releases the font; repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    _font.Dispose();
                }
                disposedValue = true;
            }
        }
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion

        #region Methods

        private void Configure()
        {
            _font = new Font("MS UI Gothic", 10);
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
            // Mouse-down sets _isDragging, so labels disappear for the whole press, even a plain
            // click.
            if (!_isDragging && _isDrawHarborInfo)
            {
                foreach (var dictItem in _harborDict)
                {
                    var harborData = dictItem.Value;
                    double[] lonLat = { harborData.Lon, harborData.Lat };
                    // The reprojection rewrites the array in place, from WGS 1984 degrees to
                    // EPSG:3857 metres, and the result then goes to ProjToPixel.
                    Reproject.ReprojectPoints(lonLat, null, KnownCoordinateSystems.Geographic.World.WGS1984, ProjectionInfo.FromEpsgCode(3857), 0, 1);
                    var pt = Map.ProjToPixel(new Coordinate(lonLat));
                    // Only a culture named exactly "ja" shows Name; every other culture, including
                    // "ja-JP", shows ReadE.
                    if(Thread.CurrentThread.CurrentUICulture.Name == "ja")
                    {
                        e.Graphics.DrawString(harborData.Name, _font, Brushes.OrangeRed, pt);
                    }
                    else
                    {
                        e.Graphics.DrawString(harborData.ReadE, _font, Brushes.OrangeRed, pt);
                    }

                }
            }

            base.OnDraw(e);
        }

        protected override void OnMouseDown(GeoMouseArgs e)
        {
            _isDragging = true;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(GeoMouseArgs e)
        {
            // Releasing clears the flag but requests no repaint, so labels come back with the next
            // redraw.
            _isDragging = false;
            base.OnMouseUp(e);
        }

        #endregion
    }
}
