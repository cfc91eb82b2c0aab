/*
 * Lists the charts found by a chart number or name search, lets the user check rows and pick a
 * current row, and passes both to the ChartSearchBusiness held in the inherited Business property,
 * in Scale or CellLevel mode depending on the radio buttons. search() only empties the grid and
 * hands the text to the business, while the public setChartListDataGridView fills it from a
 * DataTable. Whenever rows, checks or the selection are changed from code, the grid handlers are
 * first detached by StopDataGridEvent and then reattached by RestartDataGridEvent, so those
 * changes never reach the business.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CellSelect.Business.ModeSelect;
using CellSelect.Datas;
using CellSelect.Util;

namespace CellSelect.CellSelectUserControl
{
    public partial class ChartSearchPanel : SearchConditionPanel
    {
        /// <summary>
        /// True when the last search used non-empty text, which makes the next SetInformation
        /// search again so the unfiltered list comes back.
        /// </summary>
        private bool _searchedFlag;
        /// <summary>
        /// Built on the first ChangeFontSize call and reused after that.
        /// </summary>
        private Control[] _controls;

        /// <summary>
        /// Makes the first SetInformation call always run a search.
        /// </summary>
        private bool _firstFlag = true;

        /// <summary>コンストラクタ</summary>
        public ChartSearchPanel()
        {
            this.InitializeComponent();

            // Taken after InitializeComponent, so it holds the height the layout was designed
            // with.
            defaultHeight = this.Height;

            // The clear button is not kept in a field; its click empties the text box and searches
            // again.
            new TextClearButton(this.chartNoOrDrawingNameTextBox,
                                new EventHandler(this.TextClearButton_Click));
        }

        /// <summary>情報のセット</summary>
        public override void SetInformation(Storage storage, Status status)
        {
            base.SetInformation(storage, status);
            // Clearing the text first means any search below runs unfiltered.
            chartNoOrDrawingNameTextBox.Text = "";

            // For example, after a search for non-empty text, _searchedFlag is true, so this call
            // searches again with empty text; after an unfiltered search it only removes checks.
            if (_firstFlag || _searchedFlag)
            {
                _firstFlag = false;

                search();
            }

            else
            {
                // The listed rows stay as they are; only checks and the selection are removed.
                UncheckChartListDataGridView();
            }
        }

        // データグリッドビューに示図リストを表示
        public void setChartListDataGridView(DataTable dt)
        {
            // An empty table adds nothing, and the early return also keeps Rows[0] below from
            // being read when there are no rows.
            if (dt.Rows.Count == 0)
            {
                return;
            }

            // With the handlers detached, adding rows and setting their check values calls nothing
            // in the business.
            StopDataGridEvent();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                chartListDataGridView.Rows.Add();
                // Every check cell must hold a bool, because getChackedChartNoList unboxes it
                // directly.
                chartListDataGridView.Rows[i].Cells[0].Value = false;
                chartListDataGridView.Rows[i].Cells[1].Value = dt.Rows[i]["ChartNo"]; //示図番号
                chartListDataGridView.Rows[i].Cells[2].Value = dt.Rows[i]["SubNo"]; //枝番
                chartListDataGridView.Rows[i].Cells[3].Value = dt.Rows[i]["Title"]; //図誌名称
            }

            // Deselects the first row so the list starts with no current chart chosen.
            chartListDataGridView.Rows[0].Selected = false;

            RestartDataGridEvent();
        }

        // チェックされている示図を取得
        private List<Tuple<string, int>> getChackedChartNoList()
        {
            // Collects (chart number, branch number) pairs from the checked rows in grid order;
            // the list is empty when nothing is checked.
            List<Tuple<string, int>> chartNoList = new List<Tuple<string, int>>();

            for (int i = 0; i < chartListDataGridView.Rows.Count; i++)
            {
                if ((bool)chartListDataGridView.Rows[i].Cells[0].Value)
                {
                    Tuple<string, int> chartNo = new Tuple<string, int>(
                                                          chartListDataGridView.Rows[i].Cells[1].Value.ToString(),
                                                          int.Parse(chartListDataGridView.Rows[i].Cells[2].Value.ToString()));
                    chartNoList.Add(chartNo);
                }
            }

            return chartNoList;
        }

        /// <summary>検索ボタンクリックイベント</summary>
        private void chartSearchButton_Click(object sender, EventArgs e)
        {
            search();
        }

        /// <summary>示図名称テキストボックスクリアイベント</summary>
        private void TextClearButton_Click(object sender, EventArgs e)
        {
            chartNoOrDrawingNameTextBox.Text = "";

            search();
        }

        // 示図リストのセルを選択したtきのイベント
        private void chartListDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Nothing is sent when the selection becomes empty, for example after ClearSelection
            // or Rows.Clear.
            if (chartListDataGridView.SelectedRows.Count == 0)
            {
                return;
            }

            // MultiSelect is off, so CurrentRow is the single selected row; the branch number is
            // parsed back from its text.
            string chartNo = chartListDataGridView.CurrentRow.Cells[1].Value.ToString();
            int subNo = int.Parse(chartListDataGridView.CurrentRow.Cells[2].Value.ToString());

            List<Tuple<string, int>> chartNoList = new List<Tuple<string, int>>();
            chartNoList.Add(new Tuple<string, int>(chartNo, subNo));

            var bussiness = this.Business as ChartSearchBusiness;

            if (ChartScaleRadioButton.Checked)
            {
                bussiness.UpdateCurrentChart(chartNoList, ChartSearchMode.Scale);
            }

            else
            {
                bussiness.UpdateCurrentChart(chartNoList, ChartSearchMode.CellLevel);
            }

            // マウスカーソル位置を調査範囲レベル対象示図セルに移動する
            bussiness.MoveSelectedCellPosition(chartNo, subNo);
        }

        // チェックボックスの編集を決定したときのイベント
        private void chartListDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // チェックボックス列でのチェック状態が変更された
            if (chartListDataGridView.CurrentCellAddress.X == 0 && chartListDataGridView.IsCurrentCellDirty)
            {
                // Committing right away makes CellValueChanged fire as soon as a checkbox is
                // clicked, instead of when the cell loses focus.
                chartListDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        // チェックボックスの状態が変わったとき
        private void chartListDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // チェックボックス列ではない
            if (e.ColumnIndex != 0)
            {
                return;
            }

            // The whole checked list is rebuilt on every toggle and sent with false; the select
            // button sends the same list with true.
            List<Tuple<string, int>> chartNoList = getChackedChartNoList();
            var chartSearchBusiness = this.Business as ChartSearchBusiness;

            if (ChartScaleRadioButton.Checked)
            {
                // 示図のチェック状態を反映
                chartSearchBusiness.UpdateCheckedChart(chartNoList, ChartSearchMode.Scale, false);
            }

            else
            {
                // 示図のチェック状態を反映（上位図は示さない）
                chartSearchBusiness.UpdateCheckedChart(chartNoList, ChartSearchMode.CellLevel, false);
            }
        }

        // 配布図選択ボタンをクリック
        private void chartSelectButton_Click(object sender, EventArgs e)
        {
            // The select button does nothing unless a row is selected, even though it sends the
            // checked rows rather than the selected one.
            if (chartListDataGridView.SelectedRows.Count == 0)
            {
                return;
            }

            List<Tuple<string, int>> chartNoList = getChackedChartNoList();
            var chartSearchBusiness = this.Business as ChartSearchBusiness;

            if (ChartScaleRadioButton.Checked)
            {
                // 示図のチェック状態を反映
                chartSearchBusiness.UpdateCheckedChart(chartNoList, ChartSearchMode.Scale, true);
            }

            else
            {
                // 示図のチェック状態を反映（上位図は示さない）
                chartSearchBusiness.UpdateCheckedChart(chartNoList, ChartSearchMode.CellLevel, true);
            }
        }

        /// <summary>Fontの変更</summary>
        public override void ChangeFontSize(int fontSize)
        {
            // The same array is reused on later calls.
            if (_controls == null)
            {
                _controls = new Control[]
                {
                    chartTitleLabel,
                    chartNoOrDrawingNameCaptionLabel,
                    chartNoOrDrawingNameTextBox,
                    chartSearchButton,
                    ChartScaleRadioButton,
                    ChartCellLevelRadioButton,
                    chartListDataGridView,
                    chartSelectButton,
                    chartUndoButton
                    };
            }

            ControlUtil.ChangeFontSize(_controls, fontSize);
        }

        // 検索テキストボックスでキーが押された時のイベント
        private void chartNoOrDrawingNameTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter キーが押されたら 検索する
            if (e.KeyCode == Keys.Return)
            {
                search();
            }
        }

        // 検索処理
        private void search()
        {
            // 示図リスト初期化
            chartListDataGridView.Rows.Clear();

            var bussiness = this.Business as ChartSearchBusiness;

            // Set before the business call so that SetInformation knows whether this search was
            // filtered.
            _searchedFlag = !string.IsNullOrEmpty(chartNoOrDrawingNameTextBox.Text);

            bussiness.SearchChartList(chartNoOrDrawingNameTextBox.Text);
        }

        // 示図リストのチェックをすべて外す
        private void UncheckChartListDataGridView()
        {
            // Checks are cleared with the handlers detached, so the business is not sent an empty
            // checked list from here.
            StopDataGridEvent();

            foreach (DataGridViewRow row in chartListDataGridView.Rows)
            {
                row.Cells[0].Value = false;
            }

            chartListDataGridView.ClearSelection();

            RestartDataGridEvent();
        }

        // データグリッドビューにおけるイベント実行を停止
        private void StopDataGridEvent()
        {
            chartListDataGridView.SelectionChanged -= chartListDataGridView_SelectionChanged;
            chartListDataGridView.CellValueChanged -= chartListDataGridView_CellValueChanged;
        }

        // データグリッドビューにおけるイベント実行を再開
        private void RestartDataGridEvent()
        {
            chartListDataGridView.SelectionChanged += chartListDataGridView_SelectionChanged;
            chartListDataGridView.CellValueChanged += chartListDataGridView_CellValueChanged;
        }

        /// <summary>
        /// Clears checks and selection first, then lets the business restart the search.
        /// </summary>
        private void chartUndoButton_Click(object sender, EventArgs e)
        {
            // 配布図選択に戻る
            var bussiness = this.Business as ChartSearchBusiness;

            UncheckChartListDataGridView();
            bussiness.RestartSearch();
        }

        /// <summary>
        /// Shows the guide through the business.
        /// </summary>
        private void HelpChartSearchButton_Click(object sender, EventArgs e)
        {
            var chartSearchBusiness = this.Business as ChartSearchBusiness;
            chartSearchBusiness.ShowGuide();
        }

        /// <summary>
        /// Public so callers can drop the selection without SelectionChanged sending a current
        /// chart to the business.
        /// </summary>
        public void ClearSelection()
        {
            StopDataGridEvent();

            chartListDataGridView.ClearSelection();

            RestartDataGridEvent();
        }
    }
}
