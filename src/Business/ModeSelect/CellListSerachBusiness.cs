/*
 * Lists cells for the cell-list search mode. A normalized search word is matched against cell
 * names and dataset titles, and the results are sorted by name and limited to the chosen country.
 * Activate fills the list using an empty word and turns on cell picking on the map. The country
 * overload switches country before searching.
 */
using CellSelect.Business.Guide;
using CellSelect.CellSelectUserControl;
using CellSelect.Datas;
using CellSelect.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CellSelect.Business.ModeSelect
{
    public class CellListSerachBusiness : SearchPanelBusiness
    {
        public CellListSerachBusiness(MainFormControlsBusiness business, SearchConditionPanel panel)
            : base(business, panel)
        {

        }
        public override void Activate()
        {
            base.Activate();
            _mainBusiness.SelectCellFunction.Activate();
            // An empty word is contained in every string, so this lists every cell of the chosen
            // country.
            Search("");
            _mainBusiness.UpdateCellStatus();
        }

        public override void Restitute()
        {
            // Restoring the mode only re-enables cell picking and keeps the current list.
            _mainBusiness.SelectCellFunction.Activate();
        }

        public void Search(string searchWord)
        {
            _mainBusiness.Status.SearchedCellList = createCellList(searchWord);
            _mainBusiness.UpdateCellListView(false);
        }

        public void Search(string searchWord, int countryIndex)
        {
            _mainBusiness.ChangeCountry(countryIndex);
            Search(searchWord);
        }

        private IList<DisplayCellBase> createCellList(string searchWord)
        {
            Status status = _mainBusiness.Status;
            Storage storage = _mainBusiness.Storage;

            // The cell name is compared with the normalized word as it is, while the title is
            // normalized the same way before the comparison.
            string fixedSearchWord = StringUtil.ToHankakuUpperCase(searchWord);

            // Cells whose dataset has no title entry can still match by name. The country filter
            // is skipped when CountryNameByListSelectMode is null or empty.
            return status.CellDict.Values
                .Where(
                        cell =>
                        cell.CellName.Contains(fixedSearchWord)
                        ||
                        (storage.TitleDictionary.ContainsKey(cell.DataSetName)
                            // 語と同じく半角大文字にして比べる（全角カタカナの語は半角になるため、タイトルのカタカナにも当たるように）
                            && StringUtil.ToHankakuUpperCase(storage.TitleDictionary[cell.DataSetName].GetTitle()).Contains(fixedSearchWord))
                      )
                .OrderBy(cell => cell.CellName)
                .Where(e => string.IsNullOrEmpty(status.CountryNameByListSelectMode) || e.Country.Equals(status.CountryNameByListSelectMode))
                .ToList();
        }

        public void ShowGuide()
        {
            new GuideCellListSearchBusiness(_mainBusiness.Status, _panel.Parent).Run();
        }

    }
}
