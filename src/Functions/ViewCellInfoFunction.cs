/*
 * Draws each visible cell's dataset name inside its polygon on the map while enabled. The function
 * is set to stay always on, and toggling IsDrawCellInfo repaints only when the value actually
 * changes. Configure creates the font and brush once, and Dispose releases them.
 */
using CellSelect.Business;
using DotSpatial.Controls;
using DotSpatial.Symbology;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace CellSelect.Functions
{
    public class ViewCellInfoFunction : MapFunction, IDisposable
    {
        private bool _isDrawCellInfo;
        public bool IsDrawCellInfo
        {
            get { return _isDrawCellInfo; }
            set
            {
                // Setting the same value again does not trigger a repaint.
                if (_isDrawCellInfo == value)
                {
                    return;
                }
                _isDrawCellInfo = value;
                Map.Invalidate();
            }
        }

        public Layer Layer { get; set; }

        private Font _font;
        private Brush _brush;
        private bool _isDragging;
        private bool disposedValue;
        private List<IFeatureLayer> _layers = new List<IFeatureLayer>();
        private CellStatusBusiness _cellStatusBusiness;

        public ViewCellInfoFunction(IMap map, CellStatusBusiness cellStatusBusiness):base(map)
        {
            Configure();
            _cellStatusBusiness = cellStatusBusiness;
        }

        #region IDisposable Support

        /// <summary>
        /// Releases the font and brush created in Configure; repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    _font.Dispose();
                    _brush.Dispose();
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
            _font = new Font("Consolas", 10);
            _brush = new SolidBrush(Color.FromArgb(40, 40, 40));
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
            // Nothing is drawn until Layer is assigned and visible and labels are enabled.
            if (Layer != null && Layer.IsVisible && _isDrawCellInfo)
            {
                var fs = (Layer as PolygonLayer).DataSet;
                foreach (var feature in fs.Features)
                {
                    string dataSetName = feature.DataRow["CellName"] as string;
                    // Visibility is checked with the CellName column, while the label text comes
                    // from the DataSetName column.
                    if(_cellStatusBusiness.IsVisibleDatasetNameOnMap(dataSetName))
                    {
                        string cellName = feature.DataRow["DataSetName"] as string;
                        // Vertices 0 and 2 of the polygon, converted to pixels, give the label's x
                        // position and its row.
                        Point textLocation = Map.ProjToPixel(feature.BasicGeometry.Coordinates[0]);
                        Point textBounds = Map.ProjToPixel(feature.BasicGeometry.Coordinates[2]);
                        // A label is drawn only when those two vertices are more than 54 pixels
                        // apart horizontally. At 40 pixels apart the cell is skipped; at 60, the
                        // name is drawn 2 pixels right of vertex 0 and 2 pixels below vertex 2's
                        // row.
                        if (Math.Abs(textLocation.X - textBounds.X) > 54)
                        {
                            e.Graphics.DrawString(cellName, _font, _brush, textLocation.X + 2, textBounds.Y + 2);
                        }
                    }
                }
            }

            // The base draw runs whether or not any labels were painted.
            base.OnDraw(e);
        }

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

        #endregion
    }
}
