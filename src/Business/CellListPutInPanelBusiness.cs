/*
 * Builds the rows of the panel's cell list grid and passes the user's actions on that grid to
 * MainFormControlsBusiness, which holds the shared Status and Storage. UpdateCellListView filters
 * the searched cells into _cellListAtCellListView, can make them the whole selection, and then
 * turns each one into a row of check state, dataset name and title. Checkbox changes, cart adds,
 * level changes and row removals read either the grid or this cached list and hand the result to
 * the main business object. The cached list is only assigned in UpdateCellListView, so the methods
 * that read it depend on that call having run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CellSelect.CellSelectUserControl;
using CellSelect.Datas;

namespace CellSelect.Business
{
    /// <summary>
    /// セル一覧パネル上の表示を担当するビジネスロジック
    /// </summary>
    public class CellListPutInPanelBusiness
    {
        protected CellListPutInPanel _panel;
        protected MainFormControlsBusiness _mainBusiness;

        /// <summary>
        /// 一覧表示されるセル一覧
        /// </summary>
        protected IList<DisplayCellBase> _cellListAtCellListView;

        public CellListPutInPanelBusiness(MainFormControlsBusiness mainBusiness, CellListPutInPanel panel)
        {
            _mainBusiness = mainBusiness;
            _panel = panel;
            // Gives the panel a back-reference, so its handlers can call into this object from the
            // moment it is constructed.
            panel.SetBusiness(this);
        }

        /// <summary>
        /// セルリストの要素の更新
        /// </summary>
        /// <param name="autoCheck"></param>
        public void UpdateCellListView(bool autoCheck)
        {
            // The filtered list is rebuilt first because both the auto-check step and the row
            // building read it.
            _cellListAtCellListView = createCellListAtCellListView();

            if (autoCheck)
            {
                // With autoCheck, the names of all listed cells replace the current selection
                // before the rows are built, so the rows read the new selection.
                var newSelectedCellList = _cellListAtCellListView.Select(e => e.CellName).ToList();

                _mainBusiness.ChangeSelectedCells(newSelectedCellList);
            }

            updateCellListView();
        }

        private void updateCellListView()
        {
            var status = _mainBusiness.Status;
            var storage = _mainBusiness.Storage;
            
            var cellDataList = new List<Object[]>();

            // Each row is an object array in grid column order: check state, dataset name and
            // title. ChangeSelect and RemoveAtSearchedCell read the dataset name back from column
            // 1. A cell with no entry in TitleDictionary gets an empty title.
            foreach (var cell in _cellListAtCellListView)
            {
                // チェック状態かどうか
                var isChecked = status.SelectedCellList.Contains(cell.DataSetName);

                // タイトル取得
                var title = storage.TitleDictionary.ContainsKey(cell.DataSetName) ? storage.TitleDictionary[cell.DataSetName].GetTitle() : "";
                var record = new object[]{ isChecked, cell.DataSetName, title};

                cellDataList.Add(record);
            }

            _panel.UpdateCellList(cellDataList);
        }

        /// <summary>
        /// Keeps, in search order, the searched cells that pass the layer-level check, are not in
        /// the cart and pass the purchased-cell check. An empty search gives an empty list, not
        /// null.
        /// </summary>
        private IList<DisplayCellBase> createCellListAtCellListView()
        {
            var status = _mainBusiness.Status;

            // セル一覧：不表示になっているセルは最初から弾いておく
            var cellListAtCellListView = status.SearchedCellList
                .Where(e => e.IsVisibleByCellLevel(status.LayerVisibleList) && !status.CartCellList.Contains(e.CellName) &&
                    e.IsVisibleByPurchasedCell(status.PurchasedCellList))
                .ToList();

            return cellListAtCellListView;
        }

        /// <summary>
        /// 表示一覧における対象セル変更にともない、マップのカレントセルのセルの設定変更
        /// </summary>
        /// <param name="cellNameList"></param>
        public void ChangeCurrentCell(IList<string> cellNameList)
        {
            // Other selection is cleared before the current cells are set. An empty list still
            // goes through both calls but skips the map move below.
            _mainBusiness.ClearSelectionFromOtherThanCellList();
            _mainBusiness.ChangeCurrentCells(cellNameList);

            if (cellNameList.Any())
            {
                // カレントは一つしか想定していないので、一番目を使う
                var cellName = cellNameList.First();
                // For example, with [A, B] the map moves to A only.
                _mainBusiness.MoveSelectedCellPosition(cellName);
            }
        }

        /// <summary>
        /// セルリストでチェックを切り替えたとき
        /// </summary>
        /// <param name="checkedIndexList"></param>
        public void ChangeSelect(IList<int> checkedIndexList)
        {
            // The checked indexes replace the whole selection, so an unchecked row falls out of
            // it. They are grid row positions, which differ from list order once the user sorts
            // the grid by a column header, so the name is read from the grid row.
            var cellNameList = new List<string>();

            // Every index must be a valid grid row, or Rows[i] throws. An empty list clears the
            // selection.
            foreach (var i in checkedIndexList)
            {
                cellNameList.Add((string)_panel.cellListDataGridView.Rows[i].Cells[1].Value);
            }

            _mainBusiness.ChangeSelectedCells(cellNameList);
        }

        public void AddToCart()
        {
            var status = _mainBusiness.Status;

            // Names already in the cart are skipped, so a cell is never added twice. Both the
            // selection and the current cells are then emptied, so the moved cells drop out of
            // both.
            foreach (var cellName in status.SelectedCellList)
            {
                if (!status.CartCellList.Contains(cellName))
                {
                    // カートにセルを追加する
                    status.CartCellList.Add(cellName);
                }
            }

            // 選択セルはクリアする
            status.SelectedCellList.Clear();

            // カレントセルもクリアする
            status.CurrentCellList.Clear();
            // The refreshes run after the lists change, so they see the new cart contents and the
            // emptied selection.
            _mainBusiness.UpdateCellStatus();
            // セル一覧を更新しない・・・とセルの上でチェックチェック外しで無駄に再描画され続けるので、
            // とりあえず更新しないにしておく。
            _mainBusiness.UpdateCellListView(false);
            _mainBusiness.UpdateCartSummaryPanel();

        }

        public void AddSelectedCells(IList<string> selectedCellList)
        {
        }

        /// <summary>
        /// 表示セル一覧でセル表示レベルが変更された場合
        /// </summary>
        /// <param name="cellLevel"></param>
        /// <param name="visible"></param>
        public void CheckedCellLevel(int cellLevel, bool visible)
        {
            // This only changes layer visibility, unlike UpdateCellLevel, which also syncs the map
            // and this panel.
            _mainBusiness.CellLayerVisible(cellLevel, visible);
        }

        public void interlockCellLevelToCellListPutInPanel()
        {
            // Hands the shared Status to the panel's level-checkbox handler.
            _panel.CellListPutInPanelCellLevelCheckedChange(this._mainBusiness.Status);
        }

        public int GetCellLevelCheckBoxSelectedIndex(System.Windows.Forms.CheckBox cb)
        {
            // The position in this list is the returned index, from 0 for overViewCheckBox to 5
            // for anchorCheckBox. Any other checkbox gives -1.
            var cbList = new List<System.Windows.Forms.CheckBox>()
            {
                _panel.overViewCheckBox
                , _panel.voyageCheckBox
                , _panel.coastCheckBox
                , _panel.approachCheckBox
                , _panel.enteringCheckBox
                , _panel.anchorCheckBox
            };
            return cbList.IndexOf(cb);
        }

        public void UpdateCellLevel(int cellLevel, bool visible)
        {
            // Visibility is changed first, so the map and panel syncs that follow both read the
            // updated Status.
            _mainBusiness.CellLayerVisible(cellLevel, visible);
            _mainBusiness.interlockCellLevelToMap();
            interlockCellLevelToCellListPutInPanel();
        }

        /// <summary>
        /// 全選択、全部解除
        /// </summary>
        /// <param name="allCheck"></param>
        public void UpdateCheckedAllOrRelease(bool allCheck)
        {
            // The rows are built from the cached list and this new check list instead of from
            // Status, so the grid is refilled before the selection changes at the end. When
            // allCheck is false the list stays empty, so every row comes out unchecked and the
            // selection is cleared.
            var newCheckedCellList = new List<string>();

            if (allCheck)
            {
                foreach (var cell in _cellListAtCellListView)
                {
                    newCheckedCellList.Add(cell.DataSetName);
                }
            }
            var cellDataList = new List<Object[]>();

            foreach (var cell in _cellListAtCellListView)
            {
                // チェック状態かどうか
                var isChecked = newCheckedCellList.Contains(cell.DataSetName);
                // タイトル
                var title = _mainBusiness.Storage.TitleDictionary.ContainsKey(cell.DataSetName) ? 
                    _mainBusiness.Storage.TitleDictionary[cell.DataSetName].GetTitle() : "";
                var record = new object[] { isChecked, cell.DataSetName, title };

                cellDataList.Add(record);
            }

            _panel.UpdateCellList(cellDataList);
            
            _mainBusiness.ChangeSelectedCells(newCheckedCellList);
        }

        /// <summary>
        /// セル一覧を右クリックしてキャンセルしたときのセルをリストから削除する
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAtSearchedCell(int index)
        {
            // Does nothing in List mode. The cell is read from the grid row before removal (the
            // grid may be sorted, so the index need not match the list).
            if (_mainBusiness.Status.CellSelectMode != CellSelectMode.List)
            {
                _mainBusiness.RemoveAtSearchedCell((string)_panel.cellListDataGridView.Rows[index].Cells[1].Value);

                // rowCount is read after the removal. An index still in range selects the row now
                // at that position; otherwise the last row is selected, if any rows remain. For
                // example, index 4 with 4 rows left selects row 3.
                var rowCount = _panel.cellListDataGridView.RowCount;
                if (index < rowCount)
                {
                    _panel.cellListDataGridView.Rows[index].Selected = true;
                }
                else
                {
                    if (rowCount > 0)
                    {
                        _panel.cellListDataGridView.Rows[rowCount - 1].Selected = true;
                    }
                }
            }
        }

        public void ChangeFontSize(int fontSize)
        {
            _panel.ChangeFontSize(fontSize);
        }

        public void ShowGuide()
        {
            // Each call creates a new guide object over the shared Status and the panel's parent
            // control.
            new Guide.GuideCellListPutInBusiness(_mainBusiness.Status, _panel.Parent).Run();
        }

        public void ClearCellListSelection()
        {
            _panel.ClearCellListSelection();
        }

        public int GetCellListCount()
        {
            // Throws if UpdateCellListView has not yet assigned the list.
            return _cellListAtCellListView.Count;
        }

    }
}
