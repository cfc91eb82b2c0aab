/*
 * Runs the route search mode, where the user draws, edits or imports a polyline on the draw-line
 * layer and then finds the cells it crosses. Activate picks create or edit mode according to
 * whether the layer already holds a feature. Each Start method sets the panel's mode and then
 * activates the matching map function. EndCreateRoute and DeletedAllVertex are event handlers that
 * switch between those modes, ImportRoute fills the layer from a file and enters edit mode, and
 * SearchCells turns the first feature into a search result.
 */
using DotSpatial.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using CellSelect.CellSelectUserControl;
using CellSelect.Datas;
using CellSelect.Util;
using DotSpatial.Symbology;
using DotSpatial.Data;
using System.Windows.Forms;
using System.IO;
using DotSpatial.Topology;
using CellSelect.Message;
using System.Drawing;
using CellSelect.Business.Guide;

namespace CellSelect.Business.ModeSelect
{
    public class RouteSearchBusiness : SearchPanelBusiness
    {
        #region Property

        /// <summary>
        /// Shared by every instance, so the filter, the last file name and the directory persist
        /// between imports.
        /// </summary>
        private static OpenFileDialog fileDialog;

        #endregion

        #region Constructor

        /// <summary>
        /// Starts in the user's Personal folder, restores the working directory after the dialog
        /// closes, and allows only one file.
        /// </summary>
        static RouteSearchBusiness()
        {
            fileDialog = new OpenFileDialog();
            fileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            fileDialog.RestoreDirectory = true;
            fileDialog.Multiselect = false;
        }

        public RouteSearchBusiness(MainFormControlsBusiness business, SearchConditionPanel panel) : base(business, panel) { }

        #endregion

        public override void Activate()
        {
            base.Activate();

            // The route lives on the layer at DrawLineLayerIndex. Cell selection is switched off
            // while a route function takes over the map.
            IFeatureLayer fl = _mainBusiness.Map.Layers[_mainBusiness.DrawLineLayerIndex] as IFeatureLayer;

            _mainBusiness.SelectCellFunction.Deactivate();

            // An existing route is made visible and opened for editing, while an empty layer
            // starts a new drawing.
            if (fl.DataSet.Features.Count > 0)
            {
                fl.SetVisible(0, true);
                StartEdit();
            }
            else
            {
                StartCreate();
            }

            _mainBusiness.UpdateCellListView(false);
        }

        /// <summary>
        /// The route is cleared and the draw and edit functions are turned off only when the base
        /// class allows deactivation. A refusal leaves everything as it was and is passed back to
        /// the caller.
        /// </summary>
        public override bool Deactivate()
        {
            bool isOk = base.Deactivate();
            if (isOk)
            {
                clearRoute();

                _mainBusiness.DrawLineFunction.Deactivate();
                _mainBusiness.EditLineFunction.Deactivate();
            }

            return isOk;
        }

        /// <summary>
        /// Calls the full Activate, so create or edit mode is chosen again from the layer's
        /// contents.
        /// </summary>
        public override void Restitute()
        {
            Activate();
        }

        /// <summary>
        /// Returns true when the two cells share MaxX and one sits directly on the other, or share
        /// MaxY and sit side by side. For example, (0,0)-(1,1) and (0,1)-(1,2) give true, because
        /// both MaxX values are 1 and the first MaxY of 1 equals the second MinY of 1. Doubles are
        /// compared exactly, and both names must be keys of CellDict.
        /// </summary>
        public bool isTouchLine(string cellName, string nearCellName)
        {
            Extent cellExtent = _mainBusiness.Status.CellDict[cellName].GetExtent();
            Extent nearCellExtent = _mainBusiness.Status.CellDict[nearCellName].GetExtent();

            if (    (cellExtent.MaxX == nearCellExtent.MaxX && (cellExtent.MaxY == nearCellExtent.MinY || cellExtent.MinY == nearCellExtent.MaxY))
                ||  (cellExtent.MaxY == nearCellExtent.MaxY && (cellExtent.MaxX == nearCellExtent.MinX || cellExtent.MinX == nearCellExtent.MaxX)))
            {
                return true;
            }
            return false;
        }

        #region Public

        /// <summary>
        /// 表示中の詳細レベルのセルのうち、ルートと交差または接するセルを検索する
        /// </summary>
        public void SearchCells()
        {
            // Only Features[0] is used, so the draw-line layer must hold at least one feature.
            IFeatureLayer fl = _mainBusiness.Map.Layers[_mainBusiness.DrawLineLayerIndex] as IFeatureLayer;
            Shape routeShape = new Shape(DotSpatial.Topology.FeatureType.Line);
            routeShape.AddPart(fl.DataSet.Features[0].Coordinates, CoordinateType.Regular);

            List<string> searchedCellNameList = new List<string>();
            foreach (Feature feature in _mainBusiness.CellLayerBusiness.Layer.FeatureSet.Features)
            {
                // CellLevel is stored as a string and counts from one, hence the index cellLevel -
                // 1: a level 2 cell counts only if the second entry of LayerVisibleList is true.
                int cellLevel = Int32.Parse(feature.DataRow["CellLevel"] as string);
                if (_mainBusiness.Status.LayerVisibleList[cellLevel - 1]
                    && routeShape.Range.Intersects(feature.ToShape()))
                {
                    searchedCellNameList.Add(feature.DataRow["CellName"] as string);
                }
            }

            // Distinct drops names found in more than one feature before the list becomes the
            // search result.
            _mainBusiness.UpdateSearchedCellList(searchedCellNameList.Distinct().ToList(), true);
        }

        public void RestartCreateRoute()
        {
            // Calls base.Deactivate, not the override, so the draw and edit functions are not
            // deactivated here; StartCreate then switches the map to the draw function. A refused
            // deactivation leaves the route in place.
            if (!base.Deactivate())
            {
                return;
            }

            clearRoute();

            _mainBusiness.ClearCellStatus();
            _mainBusiness.UpdateCellStatus();
            _mainBusiness.UpdateCellListView(false);

            StartCreate();
        }

        /// <summary>
        /// Handles the deletion of every vertex of the route by starting a new drawing from
        /// scratch.
        /// </summary>
        public void DeletedAllVertex(object sender, EventArgs e)
        {
            StartCreate();
        }

        /// <summary>
        /// ルート作成完了。編集モードに入る。
        /// </summary>
        public void EndCreateRoute(object sender, EventArgs e)
        {
            StartEdit();
            _mainBusiness.FitCellSelectPaneHeight();
        }

        public void StartCreate()
        {
            (_panel as RouteSearchPanel).SetEditRouteMode(RouteMode.New);

            _mainBusiness.FitCellSelectPaneHeight();

            // ビューを変更
            _mainBusiness.Map.ActivateMapFunction(_mainBusiness.DrawLineFunction);
        }

        public void StartEdit()
        {
            (_panel as RouteSearchPanel).SetEditRouteMode(RouteMode.Edit);

            // ビューを変更
            _mainBusiness.Map.ActivateMapFunction(_mainBusiness.EditLineFunction);
        }

        public void StartDeleteVertex()
        {
            (_panel as RouteSearchPanel).SetEditRouteMode(RouteMode.Delete);

            // ビューを変更
            _mainBusiness.Map.ActivateMapFunction(_mainBusiness.DeleteVertexFunction);
        }

        public void ImportRoute(RouteImportType importType)
        {
            string filter = "";

            // With a specific type the dialog offers one filter. With None it offers all three, in
            // the order Nss, Alpha, TKeiki.
            switch (importType)
            {
                case RouteImportType.Nss:
                    filter = CommonStrings.FilterRouteNssRtd;
                    break;
                case RouteImportType.Alpha:
                    filter = CommonStrings.FilterRouteAlphaCsv;
                    break;
                case RouteImportType.TKeiki:
                    filter = CommonStrings.FilterRouteTKeikiCsv;
                    break;
                case RouteImportType.None:
                default:
                    filter = CommonStrings.FilterRouteNssRtd + "|" + CommonStrings.FilterRouteAlphaCsv + "|" + CommonStrings.FilterRouteTKeikiCsv;
                    break;
            }

            fileDialog.Filter = filter;

            // After a previous import, the dialog reopens in that file's folder with the name box
            // empty.
            if (!string.IsNullOrEmpty(fileDialog.FileName))
            {
                fileDialog.InitialDirectory = Path.GetDirectoryName(fileDialog.FileName);
                fileDialog.FileName = string.Empty;
            }

            if (fileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (importType == RouteImportType.None)
            {
                // FilterIndex counts from one and follows the concatenation order of the None
                // case, so this mapping holds only while each filter string adds exactly one
                // entry. Index 3 and any other value fall back to TKeiki.
                switch (fileDialog.FilterIndex)
                {
                    case 1:
                        importType = RouteImportType.Nss;
                        break;
                    case 2:
                        importType = RouteImportType.Alpha;
                        break;
                    case 3:
                    default:
                        importType = RouteImportType.TKeiki;
                        break;
                }
            }

            FileImportBusiness fib = new FileImportBusiness(_mainBusiness);
            IList<Coordinate> coors = new List<Coordinate>();

            // An empty string means success. Any other text is shown as an error and the current
            // route stays untouched, because the layer is cleared only after this check.
            string errorMessage = fib.ImportRoute(fileDialog.FileName, importType, ref coors);
            if (errorMessage != string.Empty)
            {
                MessageBoxUtil.ShowError(errorMessage);

                return;
            }

            // ライン作成
            IMap map = _mainBusiness.Map;
            MapLineLayer fl = map.Layers[_mainBusiness.DrawLineLayerIndex] as MapLineLayer;

            IFeatureSet fs = fl.FeatureSet;

            // The route layer holds a single line: the old features are removed before the
            // imported coordinates are added as one feature.
            fs.Features.Clear();

            Shape shp = new Shape(fs.FeatureType);

            shp.AddPart(coors, fs.CoordinateType);

            fs.Features.Add(new Feature(shp));
            // Resetting the shape indices, extent, drawn states and vertex cache makes the layer
            // use the new geometry; clearRoute repeats the same steps after emptying the layer.
            fs.ShapeIndices = null;

            fs.UpdateExtent();
            fl.AssignFastDrawnStates();
            fs.InvalidateVertices();
            System.Drawing.Point centerPoint = map.ProjToPixel(fs.Extent.Center);
            Rectangle mapDispPixelRange = map.MapFrame.View;

            // Pans by the pixel offset from the view's centre to the route's centre. A route
            // centred at (700,400) in a view of (0,0,1000,600) gives a view centre of (500,300)
            // and a pan of (200,100), which brings the route to the middle.
            int mapCenterX = mapDispPixelRange.X + (mapDispPixelRange.Width / 2);
            int mapCenterY = mapDispPixelRange.Y + (mapDispPixelRange.Height / 2);

            _mainBusiness.Map.MapFrame.Pan(new System.Drawing.Point(centerPoint.X - mapCenterX, centerPoint.Y - mapCenterY));
            MessageBoxUtil.Show(RouteSearchStrings.MsgRouteImportFinish);

            StartEdit();
            _mainBusiness.FitCellSelectPaneHeight();
        }

        /// <summary>
        /// 使い方ガイドを表示
        /// </summary>
        public void ShowGuide()
        {
            new GuideRouteSearchBusiness(_mainBusiness.Status, _panel.Parent).Run();
        }

        #endregion

        /// <summary>
        /// 作成した経路を削除する。
        /// </summary>
        private void clearRoute()
        {
            MapLineLayer line = _mainBusiness.Map.Layers[_mainBusiness.DrawLineLayerIndex] as MapLineLayer;
            line.DataSet.Features.Clear();
            line.FeatureSet.ShapeIndices = null;
            line.FeatureSet.UpdateExtent();
            line.AssignFastDrawnStates();
            line.FeatureSet.InvalidateVertices();
        }
    }
}
