/*
 * Runs the area search mode. The user draws or edits one polygon, and the cells on visible levels
 * that meet it become the searched list. Both create and edit modes drive the shared
 * CreatePolygonFunction, while vertex deletion swaps in DeletePolygonVertexFunction. The map
 * raises DeletedAllVertex and EndCreateRect to move the panel between the New and Edit modes. The
 * polygon is discarded only after the base class agrees to leave the current state.
 */
using CellSelect.Business.Guide;
using CellSelect.CellSelectUserControl;
using CellSelect.Datas;
using DotSpatial.Controls;
using DotSpatial.Data;
using DotSpatial.Symbology;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CellSelect.Business.ModeSelect
{
    public class AreaSearchBusiness : SearchPanelBusiness
    {
        public AreaSearchBusiness(MainFormControlsBusiness business, SearchConditionPanel panel)
            : base(business, panel)
        {

        }

        public override void Activate()
        {
            base.Activate();

            //ここでやらないと順番によってはバグるので
            _mainBusiness.SelectCellFunction.Deactivate();

            // The layer is cast with as, so this index must point at a feature layer. A polygon
            // still on the layer is kept and opened for editing instead of being redrawn.
            var polygonLayer = _mainBusiness.Map.Layers[_mainBusiness.CreatePolygonLayerIndex]
                as IFeatureLayer;

            //Polygonデータがあれば編集
            if (polygonLayer.DataSet.Features.Count > 0)
            {
                polygonLayer.SetVisible(0, true);
                StartEdit();
            }
            else
            {
                StartCreate();
            }

            _mainBusiness.Map.ActivateMapFunction(_mainBusiness.CreatePolygonFunction);

            _mainBusiness.UpdateCellListView(false);
        }

        public override bool Deactivate()
        {
            bool ret = base.Deactivate();

            if (ret == true)
            {
                // The polygon is cleared only when the base class allowed the switch, so a refused
                // deactivation keeps the drawn area.
                clearPolygon();
                _mainBusiness.CreatePolygonFunction.Deactivate();
            }

            return ret;
        }

        public override void Restitute()
        {
            Activate();
        }

        public void SearchCells()
        {
            //Shapeにポリゴンの座標を流し込む
            Shape createShape = new Shape(DotSpatial.Topology.FeatureType.Polygon);
            // Reads only the first feature of the polygon layer, so a polygon must already exist
            // when this is called.
            createShape.AddPart(_mainBusiness.CreatePolygonFunction.Layer.DataSet.Features[0].Coordinates, CoordinateType.Regular);
            //Shape のMBRで取得してくるので当たり判定は別途必要

            List<string> searchedCellNameList = new List<string>();

            //LayerVisibleListとの当たり判定
            foreach (Feature feature in _mainBusiness.CellLayerBusiness.Layer.FeatureSet.Features)
            {
                // CellLevel is stored as text and is 1-based against LayerVisibleList. A cell of
                // level 3 is tested against index 2, and cells on hidden levels are never listed.
                int cellLevel = Int32.Parse(feature.DataRow["CellLevel"] as string);

                if ((_mainBusiness.Status.LayerVisibleList[cellLevel - 1])
                    && createShape.Range.Intersects(feature.ToShape()))
                {
                    searchedCellNameList.Add(feature.DataRow["CellName"] as string);
                }
            }

            // Distinct drops repeated names, so a cell made of several features that each meet the
            // area is listed once.
            _mainBusiness.UpdateSearchedCellList(searchedCellNameList.Distinct().ToList(), true);
        }

        public void RestartCreateArea()
        {
            // Nothing is reset if the base class refuses to leave the current state.
            if (!base.Deactivate())
            {
                return;
            }

            clearPolygon();
            // Clears the cell status, pushes it to the map and refreshes the list, so no result
            // from the old polygon remains when drawing restarts.
            _mainBusiness.ClearCellStatus();
            _mainBusiness.UpdateCellStatus();
            _mainBusiness.UpdateCellListView(false);

            StartCreate();
        }

        /// <summary>
        /// Map event handler: once every vertex is gone there is no polygon left to edit, so the
        /// panel falls back to drawing a new one.
        /// </summary>
        public void DeletedAllVertex(object sender, EventArgs e)
        {
            StartCreate();
        }

        public void EndCreateRect(object sender, EventArgs e)
        {
            //作成/削除を抜けて編集モードに入る
            ((AreaSearchPanel)_panel).SetEditAreaMode(AreaMode.Edit);
            _mainBusiness.FitCellSelectPaneHeight();
        }

        public void StartCreate()
        {
            ((AreaSearchPanel)_panel).SetEditAreaMode(AreaMode.New);
            _mainBusiness.FitCellSelectPaneHeight();
            _mainBusiness.Map.ActivateMapFunction(_mainBusiness.CreatePolygonFunction);
        }

        public void StartEdit()
        {
            ((AreaSearchPanel)_panel).SetEditAreaMode(AreaMode.Edit);
            _mainBusiness.FitCellSelectPaneHeight();
            _mainBusiness.Map.ActivateMapFunction(_mainBusiness.CreatePolygonFunction);
        }

        public void StartDeleteVertex()
        {
            ((AreaSearchPanel)_panel).SetEditAreaMode(AreaMode.Delete);
            _mainBusiness.Map.ActivateMapFunction(_mainBusiness.DeletePolygonVertexFunction);
        }

        public void ShowGuide()
        {
            new GuideAreaSearchBusiness(_mainBusiness.Status, _panel.Parent).Run();
        }

        private void clearPolygon()
        {
            var poly = _mainBusiness.CreatePolygonFunction.Layer as MapPolygonLayer;

            // Besides emptying the feature list, this resets the shape indices, extent, draw
            // states and vertex cache, so the layer keeps nothing of the removed polygon.
            poly.DataSet.Features.Clear();
            poly.FeatureSet.ShapeIndices = null;
            poly.FeatureSet.UpdateExtent();
            poly.AssignFastDrawnStates();
            poly.FeatureSet.InvalidateVertices();
        }
    }
}
