/*
 * Turns a click on the cell layer into a selection of cell names while still letting the map pan.
 * A press sets _dragStart; moving with the left button held turns it into a drag with the grab
 * cursor, and any other move clears it. A release that was not a drag picks the features under a
 * small box around the pointer. It keeps the distinct names the status business reports as
 * visible, then raises the single or multi selection event depending on how many remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DotSpatial.Controls;
using DotSpatial.Symbology;
using System.Windows.Forms;
using CellSelect.Business;
using System.Drawing;

namespace CellSelect.Functions
{
    public class SelectCellFunction : MapFunction
    {
        public IFeatureLayer Layer { get; set; }

        public event EventHandler OnSelectedSingleCell;
        public event EventHandler OnSelectedMultiCell;

        public SelectCellFunction(IMap inMap, CellStatusBusiness cellStatusBusiness) : base(inMap)
        {
            // Puts the map into pan mode, then keeps the map's current cursor as the grab cursor
            // shown during drags.
            inMap.FunctionMode = FunctionMode.Pan;

            _grabCursor = inMap.Cursor;
            _cellStatusBusiness = cellStatusBusiness;
        }

        #region Methods

        private void configure()
        {
            YieldStyle = YieldStyles.LeftButton | YieldStyles.RightButton;
        }

        protected override void OnActivate()
        {
            Map.Cursor = Cursors.Hand;
            Map.FunctionMode = FunctionMode.Pan;
            base.OnActivate();
        }

        protected override void OnMouseWheel(GeoMouseArgs e)
        {
            base.OnMouseWheel(e);
        }

        protected override void OnMouseDown(GeoMouseArgs e)
        {
            _dragStart = true;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(GeoMouseArgs e)
        {
            // A move with the left button held after a press counts as a drag. Any other move
            // clears both flags and brings back the hand cursor.
            if (_dragStart && e.Button == MouseButtons.Left)
            {
                _dragging = true;
                Map.Cursor = _grabCursor;
            }
            else
            {
                _dragStart = false;
                _dragging = false;
                Map.Cursor = Cursors.Hand;
            }

            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(GeoMouseArgs e)
        {
            Map.Cursor = Cursors.Hand;
            if (_dragging == false)
            {
                // The hit box is 6 pixels square around the pointer: a release at (200, 120) tests
                // pixels (197, 117) to (203, 123), converted to map units for the selection.
                Rectangle r = new Rectangle(e.X - 3, e.Y - 3, 6, 6);
                var search = Map.PixelToProj(r);

                List<string> datasetNameList = new List<string>();
                // Layer must be assigned before the first click.
                var selecteds = Layer.DataSet.Select(search);
                if (selecteds.Count > 0)
                {
                    foreach (var item in selecteds)
                    {
                        string dataSetName = item.DataRow["CellName"] as string;

                        // Cells that the status business reports as hidden are left out of the
                        // result.
                        // パックは構成セルごとに同じ CellName の矩形を持つので、名前は一度だけ数える
                        if (_cellStatusBusiness.IsVisibleOnMap(dataSetName) && !datasetNameList.Contains(dataSetName))
                        {
                            datasetNameList.Add(dataSetName);
                        }
                    }
                }
                // No event is raised when nothing visible was hit.
                if (datasetNameList.Count == 1)
                    OnSelectedSingleCell.Invoke(this, new SelectedCellEventArgs(datasetNameList));
                else if (datasetNameList.Count > 1)
                    OnSelectedMultiCell.Invoke(this, new SelectedCellEventArgs(datasetNameList));

            }
            // Both flags reset on every release so the next press starts fresh.
            _dragging = false;
            _dragStart = false;
            base.OnMouseUp(e);

        }

        #endregion

        #region PrivateFields
        private bool _dragging;
        private bool _dragStart;
        private CellStatusBusiness _cellStatusBusiness;
        private Cursor _grabCursor;
        #endregion
    }
}
