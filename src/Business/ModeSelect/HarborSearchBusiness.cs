/*
 * Drives the harbour search mode. It lists harbours filtered by name and region, turns the chosen
 * harbour numbers into chart cell names, and pushes those names into the shared state held by
 * _mainBusiness. SearchHarborList builds a DataTable through getHarborList and hands it to the
 * panel. UpdateCurrentHarbor and UpdateCheckedHarbor both expand harbour numbers through
 * getSelectedHarborCellList: the first changes the current cells, and the second replaces the
 * searched list and the highlighted chart cells. MoveSelectedCellPosition zooms the map to the
 * union of one harbour's cell extents.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CellSelect.CellSelectUserControl;
using CellSelect.Datas;
using CellSelect.Message;
using CellSelect.Properties;
using CellSelect.Util;
using DotSpatial.Controls;
using DotSpatial.Data;
using DotSpatial.Topology;

namespace CellSelect.Business.ModeSelect
{
    public class HarborSearchBusiness : SearchPanelBusiness
    {
        public HarborSearchBusiness(MainFormControlsBusiness business, SearchConditionPanel panel) : base(business, panel) { }

        public override void Activate()
        {
            base.Activate();

            _mainBusiness.SelectCellFunction.Activate();

            _mainBusiness.UpdateCellListView(false);
            _mainBusiness.UpdateCellStatus();
        }

        /// <summary>
        /// Re-enables only the map's cell-selection function, without the list and status refresh
        /// that Activate does.
        /// </summary>
        public override void Restitute()
        {
            _mainBusiness.SelectCellFunction.Activate();
        }

        /// <summary>
        /// The English list is sorted by its own name text. The Japanese list is sorted numerically
        /// by SortJapanese, so "10" comes after "9", and int.Parse throws if any region's
        /// SortJapanese is not an integer string.
        /// </summary>
        public IEnumerable<string> GetHarborComboItems(string curLangage)
        {
            Storage storage = _mainBusiness.Storage;

            if (curLangage == "en")
            {
                return storage.RegionDictionary.OrderBy(rl => rl.Value.RegionNameEnglish).Select(rl => rl.Value.RegionNameEnglish);
            }
            else
            {
                return storage.RegionDictionary.OrderBy(rl => int.Parse(rl.Value.SortJapanese)).Select(rl => rl.Value.RegionNameJapanese);
            }
        }

        /// <summary>
        /// Builds a table whose columns depend on the language: No, ReadE and Region for "en",
        /// otherwise No, Name, ReadJ and Region. Rows keep the enumeration order of
        /// HarborDataDictionary, since nothing here sorts them.
        /// </summary>
        private DataTable getHarborList(string searchHarbor, string searchRegion, string curLangage)
        {
            Storage storage = _mainBusiness.Storage;
            DataTable harborList = new DataTable();

            harborList.Columns.Add("No");

            // The search text is normalised once here. The English branch upper-cases ReadE to
            // match it; the Japanese branch normalises Name and ReadJ the same way. An empty search
            // text matches every harbour, because Contains("") is true.
            string fixedSearchHarbor = StringUtil.ToHankakuUpperCase(searchHarbor);

            if (curLangage == "en")
            {
                harborList.Columns.Add("ReadE");
                harborList.Columns.Add("Region");

                // A harbour's Region holds a Japanese region name, so the join on
                // RegionNameJapanese supplies the English region name, and harbours with no
                // matching region drop out. searchRegion is compared as given, without
                // normalising, and an empty searchRegion keeps every region.
                var searchedHarborList = storage.HarborDataDictionary
                    .Join(storage.RegionDictionary, hd => hd.Value.Region, rd => rd.Value.RegionNameJapanese, (hd, rd) => new { hd = hd, rd = rd })
                    .Where(c => c.rd.Value.RegionNameEnglish.Contains(searchRegion) && c.hd.Value.ReadE.ToUpperInvariant().Contains(fixedSearchHarbor))
                    .Select(c => new { No = c.hd.Value.No, ReadE = c.hd.Value.ReadE, RegionNameEnglish = c.rd.Value.RegionNameEnglish });

                foreach (var info in searchedHarborList)
                {
                    DataRow row = harborList.NewRow();
                    row["No"] = info.No;
                    row["ReadE"] = info.ReadE;
                    row["Region"] = info.RegionNameEnglish;
                    harborList.Rows.Add(row);
                }
            }
            else
            {
                harborList.Columns.Add("Name");
                harborList.Columns.Add("ReadJ");
                harborList.Columns.Add("Region");

                // The Japanese branch filters on Region directly. It keeps a harbour if either
                // Name or ReadJ, after the same normalisation as the search text, contains that
                // text.
                var searchedHarborList = storage.HarborDataDictionary.Where(hd => hd.Value.Region.Contains(searchRegion) && (StringUtil.ToHankakuUpperCase(hd.Value.Name).Contains(fixedSearchHarbor) || StringUtil.ToHankakuUpperCase(hd.Value.ReadJ).Contains(fixedSearchHarbor)))
                    .Select(hd => new { No = hd.Value.No, Name = hd.Value.Name, ReadJ = hd.Value.ReadJ, Region = hd.Value.Region });

                foreach (var info in searchedHarborList)
                {
                    DataRow row = harborList.NewRow();
                    row["No"] = info.No;
                    row["Name"] = info.Name;
                    row["ReadJ"] = info.ReadJ;
                    row["Region"] = info.Region;
                    harborList.Rows.Add(row);
                }

            }

            return harborList;
        }

        /// <summary>
        /// Clears the list selection first, then makes the cells of all given harbours the current
        /// cells.
        /// </summary>
        public void UpdateCurrentHarbor(List<int> harborNoList)
        {
            _mainBusiness.ClearSelectionFromCellList();

            IList<string> selectedCellList = getSelectedHarborCellList(harborNoList);

            _mainBusiness.ChangeCurrentCells(selectedCellList);
        }

        /// <summary>
        /// When isUpdateCellList is true the mode must be deactivated first. If Deactivate refuses,
        /// the method returns before touching either the searched list or the highlighted chart
        /// cells.
        /// </summary>
        public void UpdateCheckedHarbor(List<int> harborNoList, bool isUpdateCellList)
        {
            IList<string> selectedCellList = getSelectedHarborCellList(harborNoList);

            if (isUpdateCellList)
            {
                if (!Deactivate())
                {
                    return;
                }

                _mainBusiness.Status.SearchedCellList = createDisplayCellList(selectedCellList);

                _mainBusiness.UpdateCellListView(true);
            }

            // Clear empties the previous list object itself, so any other holder of that reference
            // also sees it empty, before the new list replaces it.
            _mainBusiness.Status.SelectedHarborChartCellList.Clear();
            _mainBusiness.Status.SelectedHarborChartCellList = selectedCellList;

            _mainBusiness.UpdateCellLayerStatus();
        }

        public void SearchHarborList(string searchHarbor, string searchRegion, string curLanguage)
        {
            DataTable harborList = getHarborList(searchHarbor, searchRegion, curLanguage);
            (_panel as HarborSearchPanel).SetHarborListDataGridView(harborList, curLanguage);
        }

        /// <summary>
        /// Concatenates the CellList of every matching harbour in ascending No order, not in
        /// harborNoList order, and keeps duplicates: harbour 3 with [A,B] and harbour 1 with [B,C]
        /// give [B,C,A,B]. Numbers with no entry add nothing.
        /// </summary>
        private IList<string> getSelectedHarborCellList(IList<int> harborNoList)
        {
            var cellNameListByNo = _mainBusiness.Storage.HarborCellDictionary.Values.Where(cp => harborNoList.Contains(cp.No)).OrderBy(cp => cp.No).Select(cp => cp.CellList);

            List<string> cellList = new List<string>();

            foreach (IList<string> nameList in cellNameListByNo)
            {
                cellList.AddRange(nameList);
            }

            return cellList;
        }

        /// <summary>
        /// Walks CellDict once, so a name listed twice yields one entry and names absent from
        /// CellDict are dropped. The result is sorted by CellName.
        /// </summary>
        private IList<DisplayCellBase> createDisplayCellList(IList<string> cellNameList)
        {
            return _mainBusiness.Status.CellDict.Values.Where(cell => cellNameList.Contains(cell.CellName)).OrderBy(cell => cell.CellName).ToList<DisplayCellBase>();
        }

        public void MoveSelectedCellPosition(int harborNo)
        {
            Storage storage = _mainBusiness.Storage;
            bool isStart = true;

            double minX = 0.0, minY = 0.0, maxX = 0.0, maxY = 0.0;

            // Takes the cell list of the first entry with this number, and First() throws if no
            // entry has it. The first extent seeds all four bounds, then each extent widens them:
            // (0,0)-(1,1) and (1,0)-(2,1) merge to (0,0)-(2,1).
            foreach (string cellName in storage.HarborCellDictionary.Values.Where(cp => cp.No == harborNo).Select(cp => cp.CellList).First())
            {
                Extent ex = _mainBusiness.Status.CellDict[cellName].GetExtent();

                if (isStart)
                {
                    isStart = false;
                    minX = ex.MinX; minY = ex.MinY; maxX = ex.MaxX; maxY = ex.MaxY;
                }

                minX = minX > ex.MinX ? ex.MinX : minX;
                minY = minY > ex.MinY ? ex.MinY : minY;

                maxX = maxX < ex.MaxX ? ex.MaxX : maxX;
                maxY = maxY < ex.MaxY ? ex.MaxY : maxY;
            }

            Extent mergedExtent = new Extent();
            mergedExtent.MinX = minX;
            mergedExtent.MinY = minY;
            mergedExtent.MaxX = maxX;
            mergedExtent.MaxY = maxY;

            _mainBusiness.MoveMap(mergedExtent);
        }

        public void ShowGuide()
        {
            new Guide.GuideHarborSearchBusiness(_mainBusiness.Status, _panel.Parent).Run();
        }

        /// <summary>
        /// The result of Deactivate is ignored, so Activate runs even if deactivation was refused.
        /// </summary>
        public void RestartSearch()
        {
            Deactivate();
            Activate();
        }

        public void ClearHarborListSelection()
        {
            (_panel as HarborSearchPanel).ClearSelection();
        }
    }
}
