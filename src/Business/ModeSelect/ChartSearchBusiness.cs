/*
 * Runs the chart search mode. The user filters the chart list by number or title, and checking or
 * opening charts limits the map's cells to those charts. Charts are looked up in
 * Storage.ChartDataDictionary by ChartData.CreateKey(chart number, sub number). Their cells come
 * either from the chart's own cell list or from the cells whose extent meets the chart's extent,
 * as chosen by ChartSearchMode. Results go into the shared Status: SearchedCellList feeds the list
 * view, SelectedHarborChartCellList the highlighting, and SelectedChart the chart being viewed.
 */
using CellSelect.Business.Guide;
using CellSelect.CellSelectUserControl;
using CellSelect.Datas;
using CellSelect.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace CellSelect.Business.ModeSelect
{
    public class ChartSearchBusiness : SearchPanelBusiness
    {
        public ChartSearchBusiness(MainFormControlsBusiness business, SearchConditionPanel panel)
            : base(business, panel)
        {
        }
        public override void Activate()
        {
            base.Activate();
            // Starts with no selected chart, the same reset Deactivate does when leaving.
            _mainBusiness.Status.SelectedChart = null;
            _mainBusiness.SelectCellFunction.Activate();
            _mainBusiness.ViewChartAreaFunction.Activate();
            _mainBusiness.UpdateCellListView(false);
            _mainBusiness.UpdateCellStatus();
        }

        public override bool Deactivate()
        {
            _mainBusiness.Status.SelectedChart = null;
            // The chart-area function is stopped before the base class is asked, and it stays
            // stopped even if the base refuses.
            _mainBusiness.ViewChartAreaFunction.Deactivate();

            return base.Deactivate();
        }

        public override void Restitute()
        {
            // Only re-enables cell picking and leaves the chart-area function and selected chart
            // as they are.
            _mainBusiness.SelectCellFunction.Activate();
        }

        public void SearchChartList(string searchWord)
        {
            DataTable chartListTable = GetChartList(searchWord);
            (_panel as ChartSearchPanel).setChartListDataGridView(chartListTable);
        }

        DataTable GetChartList(string searchWord)
        {
            Storage storage = _mainBusiness.Storage;

            // DataTableにchartNoとtitleだけ移し替える
            DataTable chartListTable = new DataTable();
            chartListTable.Columns.Add("ChartNo", typeof(string));
            chartListTable.Columns.Add("SubNo", typeof(int));
            // Title is given no type, so the DataTable uses its default string type.
            chartListTable.Columns.Add("Title");

            // 海図を絞り込み
            string fixedSearchWord = StringUtil.ToHankakuUpperCase(searchWord);
            var chartList = storage.ChartDataDictionary.Values
                // 一致検索
                .Where(cl => cl.ChartNo.ToString().Contains(fixedSearchWord) ||
                    cl.Title.ToUpperInvariant().Contains(fixedSearchWord) );

            // 絞り込んだ海図リストを追加
            foreach (var chart in chartList.Select(cl => new { cl.ChartNo, cl.SubNo, cl.Title }))
            {
                var row = chartListTable.NewRow();
                row["ChartNo"] = chart.ChartNo;
                row["SubNo"] = chart.SubNo;
                row["Title"] = chart.Title;
                chartListTable.Rows.Add(row);
            }

            return chartListTable;
        }

        IList<string> getCellNameList(List<Tuple<string, int>> chartNoSet, ChartSearchMode mode)
        {
            var storage = _mainBusiness.Storage;
            var cells = _mainBusiness.Status.CellDict.Values;
            var cellNameList = new List<string>();

            // 現在選択中の海図を取得
            foreach (var chartNoItem in chartNoSet)
            {
                var chart = storage.ChartDataDictionary[ChartData.CreateKey(chartNoItem.Item1, chartNoItem.Item2 )];

                // Scale takes the cell names stored with the chart, and CellLevel takes every cell
                // whose original extent meets the chart's extent. Names from several charts are
                // appended without removing repeats.
                switch (mode)
                {
                    case ChartSearchMode.Scale:
                        // CELLリストを移し替える
                        cellNameList.AddRange(chart.CellList);
                        break;
                    case ChartSearchMode.CellLevel:
                        // CELLが海図再外接矩形に含まれているならCELLを追加
                        cellNameList.AddRange(cells.Where(i => i.GetOriginalExtent().Intersects(chart.GetExtent())).Select(i => i.CellName).ToList());
                        break;
                }
            }
            return cellNameList;
        }

        IList<DisplayCellBase> createDisplayCellList(IList<string> cellNameList)
        {
            // Keeps each known cell whose name appears in the list, so repeated names give one
            // entry and unknown names are dropped.
            return _mainBusiness.Status.CellDict.Values
                .Where(cell => cellNameList.Contains(cell.CellName)).OrderBy(cell => cell.CellName)
                .ToList();
        }

        #region URI表示

        /// <summary>
        /// 海図フォルダ／拡大／全体拡大表示を押した場合、海図に関連するCELLのみ表示する
        /// </summary>
        /// <param name="chartNoSet"></param>
        /// <param name="mode"></param>
        public void UpdateCurrentChart(List<Tuple<string, int>> chartNoSet, ChartSearchMode mode)
        {
            // Clears the list selection before the current cells are swapped.
            _mainBusiness.ClearSelectionFromCellList();

            // CELL名リストを取得
            var cellNameList = getCellNameList(chartNoSet, mode);

            // CELLを変更
            _mainBusiness.ChangeCurrentCells(cellNameList);
        }

        /// <summary>
        /// 海図リストボックスの海図をチェックした場合、海図に関連するCELLのみ黄色くハイライト表示する
        /// </summary>
        public void UpdateCheckedChart(List<Tuple<string, int>> chartNoSet, ChartSearchMode mode, bool isUpdateCellList)
        {
            // CELL名リストを取得
            var cellNameList = getCellNameList(chartNoSet, mode);

            // リストを更新してよいなら更新
            if (isUpdateCellList)
            {
                // If the base class refuses to leave the current state, neither the list nor the
                // highlight set changes.
                if (!base.Deactivate())
                    return ;

                _mainBusiness.Status.SearchedCellList = createDisplayCellList(cellNameList);
                _mainBusiness.UpdateCellListView(true);
            }

            // 選択中ハーバーチャートのCELLを一旦クリアした後、いま選ばれているCELLを突っ込む
            _mainBusiness.Status.SelectedHarborChartCellList.Clear();
            // Reached whenever isUpdateCellList is false or the base allowed the switch, so the
            // highlight follows the checked charts even when the list view is left alone.
            _mainBusiness.Status.SelectedHarborChartCellList = new List<string>(cellNameList);
            _mainBusiness.UpdateCellLayerStatus();
        }

        public void MoveSelectedCellPosition(string chartNo, int subNo)
        {
            Storage storage = _mainBusiness.Storage;
            Status status = _mainBusiness.Status;

            // フィールドに海図データを保存
            status.SelectedChart = storage.ChartDataDictionary[ChartData.CreateKey(chartNo, subNo)];

            // 海図データからCellname/DataFileName一覧をデータ化する
            DotSpatial.Data.Extent regionExtent = null;
            // Builds the union of the cells' extents. For example, cells at (0,0)-(2,2) and
            // (1,-1)-(3,1) give (0,-1)-(3,2). Names missing from CellDict are skipped, and if none
            // is found, regionExtent is still null when passed to MoveMap.
            foreach (var cellName in storage.ChartDataDictionary.Values
                .Where(cd => cd.ChartNo == chartNo && cd.SubNo == subNo)
                .Select(cd => cd.CellList).First())
            {
                if (!status.CellDict.ContainsKey(cellName))
                {
                    continue;
                }

                var extent = status.CellDict[cellName].GetExtent();

                if (regionExtent == (DotSpatial.Data.Extent)null)
                {
                    // The first extent is taken as it is and then widened in place by the cells
                    // that follow.
                    regionExtent = extent;
                }
                else
                {
                    if (regionExtent.MinX > extent.MinX)
                        regionExtent.MinX = extent.MinX;
                    if (regionExtent.MinY > extent.MinY)
                        regionExtent.MinY = extent.MinY;
                    if (regionExtent.MaxX < extent.MaxX)
                        regionExtent.MaxX = extent.MaxX;
                    if (regionExtent.MaxY < extent.MaxY)
                        regionExtent.MaxY = extent.MaxY;
                }
            }

            // カートのセルにあたる部分に移動する
            _mainBusiness.MoveMap(regionExtent);  
        }

        public void ShowGuide()
        {
            new GuideChartSearchBusiness(_mainBusiness.Status, _panel.Parent).Run();
        }

        public void RestartSearch()
        {
            // The result of Deactivate is ignored, so Activate runs again even if the base refused
            // to leave.
            Deactivate();
            Activate();
        }

        public void ClearChartListSelection()
        {
            (_panel as ChartSearchPanel).ClearSelection();
        }

        #endregion
    }
}
