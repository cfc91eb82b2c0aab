/*
 * Shows search results as grid rows (a tick column, a name column and a title column) and passes
 * row selection, ticks, the Delete key and button clicks to the business object given to
 * SetBusiness. It keeps the select-all check box in step with the ticks. The six level check boxes
 * have AutoCheck off, so a click does not change them: the click asks the business to switch a
 * level, and CellListPutInPanelCellLevelCheckedChange writes the state back. Handlers are detached
 * around changes made in code, so that refilling the grid or setting boxes does not echo back to
 * the business. The isChecking flag stops the select-all box from being recomputed while a
 * select-all is running.
 */
using CellSelect.Business;
using CellSelect.Datas;
using CellSelect.Message;
using CellSelect.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CellSelect.CellSelectUserControl
{
    public partial class CellListPutInPanel : UserControl
    {
        #region Private Fields

        /// <summary>
        /// セル一覧カートイン ビジネスロジック
        /// </summary>
        private CellListPutInPanelBusiness _business;

        /// <summary>
        /// フォント変更対象コントロール
        /// </summary>
        private Control[] _controls;

        /// <summary>
        /// チェック状態変更判定フラグ
        /// </summary>
        private bool isChecking;

        #endregion Private Fields

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CellListPutInPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ビジネスロジックセット
        /// </summary>
        /// <param name="business">ビジネスロジック</param>
        public void SetBusiness(CellListPutInPanelBusiness business)
        {
            // Must be called before user input reaches the handlers, because all of them except
            // CellValueChanged use _business without a null check.
            _business = business;
        }

        /// <summary>
        /// (再)検索した時に呼び出してください。
        /// </summary>
        /// <param name="list"></param>
        public void UpdateCellList(IList<object[]> list)
        {
            // Each object[] becomes one row, with values in column order: a tick, then a name,
            // then a title. The tick must be a bool, because getCheckedIndexList casts it.
            this.SuspendLayout();
            this.cellListDataGridView.Rows.Clear();

            // Detached so that adding rows does not send a selection change, nor (under Mono) a
            // tick change, to the business for each row.
            this.cellListDataGridView.SelectionChanged -= new System.EventHandler(this.cellListDataGridView_SelectionChanged);
            this.cellListDataGridView.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(this.cellListDataGridView_CellValueChanged);

            foreach (var cellInfoArray in list)
            {
                this.cellListDataGridView.Rows.Add(cellInfoArray);
            }

            this.cellListDataGridView.SelectionChanged += new System.EventHandler(this.cellListDataGridView_SelectionChanged);
            this.cellListDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.cellListDataGridView_CellValueChanged);

            // This runs after the handler is reattached, so if adding rows left a row selected,
            // the business is told that the selection is now empty.
            cellListDataGridView.ClearSelection();

            // The count comes from the input list, so 12 arrays produce a label formatted with 12.
            cellListItemCountLabel.Text = string.Format(CommonStrings.CellListItemCount, list.Count);

            // Brings the select-all box in line with the new ticks, and leaves it unchecked for an
            // empty list.
            setCheckSelectAllCellCheckBox();

            this.ResumeLayout();
        }

        #region Events

        /// <summary>
        /// リストの選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cellListDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Reports the name column (index 1) of the selected rows. With MultiSelect off, the
            // list holds at most one name, and it is empty after the selection is cleared.
            var selected = this.cellListDataGridView.SelectedRows.OfType<DataGridViewRow>().Select(i => i.Cells[1].Value as string).ToList();
            _business.ChangeCurrentCell(selected);
        }

        /// <summary>
        /// カートチェック変更完了時（反応遅れ改善）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cellListDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A tick is otherwise committed only when the cell leaves edit mode. Committing it
            // here makes CellValueChanged fire on the click itself.
            if (cellListDataGridView.CurrentCellAddress.X == 0
                && cellListDataGridView.IsCurrentCellDirty)
            {
                cellListDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// カートチェックボックス変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cellListDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Sends the full list of ticked row indexes, not only the row that changed. Ticks made
            // before SetBusiness are not passed on.
            if (e.ColumnIndex == 0)// 1列目でなければ以下の処理をスキップ
            {
                var checkedIndexList = getCheckedIndexList();
                _business?.ChangeSelect(checkedIndexList);
                setCheckSelectAllCellCheckBox();
            }
        }

        /// <summary>
        /// 全セルチェックボックス連動
        /// </summary>
        private void setCheckSelectAllCellCheckBox()
        {
            // Calls made while selectAllCellCheckBox_CheckedChanged is running are ignored, so the
            // box is not recomputed part way through.
            if (isChecking)
            {
                return;
            }

            if (cellListDataGridView.RowCount != 0)
            {
                // The handler is detached so that setting Checked from the ticks does not start a
                // select-all or a release-all. With 3 rows and 3 ticks the box is checked; with 2
                // ticks it is unchecked.
                this.selectAllCellCheckBox.CheckedChanged -= new System.EventHandler(this.selectAllCellCheckBox_CheckedChanged);
                this.selectAllCellCheckBox.Checked = cellListDataGridView.RowCount == getCheckedIndexList().Count;
                this.selectAllCellCheckBox.CheckedChanged += new System.EventHandler(this.selectAllCellCheckBox_CheckedChanged);
            }
            else
            {
                // Here the handler stays attached, so a change raises CheckedChanged. That handler
                // sees zero rows and keeps the box false.
                this.selectAllCellCheckBox.Checked = false;
            }

        }

        /// <summary>
        /// チェックが付けられている行のIndexを取得する
        /// </summary>
        /// <returns></returns>
        private IList<int> getCheckedIndexList()
        {
            var checkedList = new List<int>();

            for (int i = 0; i < cellListDataGridView.Rows.Count; i++)
            {
                // Cells[0] must hold a bool here, or the cast fails.
                if ((bool)cellListDataGridView.Rows[i].Cells[0].Value)
                {
                    checkedList.Add(i);
                }
            }

            return checkedList;
        }

        /// <summary>
        /// カートイン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void putInCartButton_Click(object sender, EventArgs e)
        {
            _business.AddToCart();
            // If the box was checked, unchecking it runs its attached handler, which releases all
            // ticks through the business.
            this.selectAllCellCheckBox.Checked = false;
        }

        /// <summary>
        /// カルテにチェックが入っていたカルテ一覧表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cellLevelCheckBox_Click(object sender, EventArgs e)
        {
            var cb = sender as CheckBox;
            var index = _business.GetCellLevelCheckBoxSelectedIndex(cb);
            // AutoCheck is off, so Checked still shows the state from before the click. The
            // requested visibility is its inverse.
            var visible = cb.Checked ? false : true;
            // Passes the index plus one, so index 0 is sent as 1.
            _business.UpdateCellLevel(index + 1, visible);
        }

        /// <summary>
        /// カルテ一覧パネル状態変更
        /// </summary>
        public void CellListPutInPanelCellLevelCheckedChange(Status status)
        {
            var layerVisibleList = status.LayerVisibleList;
            // The list is read by position, 0 to 5, from overViewCheckBox to anchorCheckBox, so it
            // needs at least six entries.
            this.overViewCheckBox.Checked = layerVisibleList[0];
            this.voyageCheckBox.Checked = layerVisibleList[1];
            this.coastCheckBox.Checked = layerVisibleList[2];
            this.approachCheckBox.Checked = layerVisibleList[3];
            this.enteringCheckBox.Checked = layerVisibleList[4];
            this.anchorCheckBox.Checked = layerVisibleList[5];
        }

        /// <summary>
        /// 全一覧テーブルチェック変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectAllCellCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Set before any work, so that setCheckSelectAllCellCheckBox ignores calls made while
            // ticks are being changed.
            this.isChecking = true;
            try
            {
                this.selectAllCellCheckBox.CheckedChanged -= new System.EventHandler(this.selectAllCellCheckBox_CheckedChanged);

                // An empty grid, or a current row with no name, resets the box to false. Because
                // the handler is detached, this reset does not call the handler again.
                if (this.cellListDataGridView.Rows.Count == 0
                    || this.cellListDataGridView.CurrentRow.Cells[1].Value == null)
                {
                    this.selectAllCellCheckBox.Checked = false;
                    // Reset here because the return skips the reset at the end of the method.
                    this.isChecking = false;

                    return;
                }

                // The business performs the tick update for every row.
                if (selectAllCellCheckBox.Checked)
                {
                    _business.UpdateCheckedAllOrRelease(true);
                }
                else
                {
                    _business.UpdateCheckedAllOrRelease(false);
                }
            }
            catch (Exception)
            {

                throw;
            }
            finally
            {
                // Runs on the early return and on an exception too, so the handler is always
                // reattached.
                this.selectAllCellCheckBox.CheckedChanged += new System.EventHandler(this.selectAllCellCheckBox_CheckedChanged);
            }

            this.isChecking = false;
        }

        /// <summary>
        /// キーボード [Delete] 押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cellListDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete && cellListDataGridView.SelectedRows.Count > 0)
            {
                // With MultiSelect off, this is the only selected row. The business removes it by
                // its grid index.
                var selectedRow = cellListDataGridView.SelectedRows[0];

                _business.RemoveAtSearchedCell(selectedRow.Index);
            }
        }

        #endregion Events

        /// <summary>
        /// フォントサイズ変更
        /// </summary>
        /// <param name="fontSize">フォントサイズ</param>
        public void ChangeFontSize(int fontSize)
        {
            if (_controls == null)
            {
                // Built once, on the first call, and reused afterwards.
                _controls = new Control[]
                {
                    cellListCaptionLabel,
                    cellLevelCaptionLabel,
                    overViewCheckBox,
                    voyageCheckBox,
                    coastCheckBox,
                    approachCheckBox,
                    enteringCheckBox,
                    anchorCheckBox,
                    cellListDataGridView,
                    selectAllCellCheckBox,
                    putInCartButton,
                    cellListItemCountLabel,
                };
            }

            ControlUtil.ChangeFontSize(_controls, fontSize);

            // The name column has its own Consolas style from the designer, and that style
            // overrides the grid font. It is resized separately and keeps its font family, so a
            // fontSize of 12 gives Consolas 12pt.
            var style = this.cellListDataGridView.Columns[1].DefaultCellStyle;
            style.Font = new System.Drawing.Font(style.Font.FontFamily, fontSize);
        }

        /// <summary>
        /// ガイドボタンClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HelpSellListPutInButton_Click(object sender, EventArgs e)
        {
            _business.ShowGuide();
        }

        /// <summary>
        /// セル一覧の選択を解除する
        /// </summary>
        public void ClearCellListSelection()
        {
            // Detached so that clearing the selection from outside is not reported back to the
            // business as an empty selection.
            this.cellListDataGridView.SelectionChanged -= new System.EventHandler(this.cellListDataGridView_SelectionChanged);

            cellListDataGridView.ClearSelection();

            this.cellListDataGridView.SelectionChanged += new System.EventHandler(this.cellListDataGridView_SelectionChanged);
        }
    }
}
