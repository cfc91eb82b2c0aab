/*
 * Harbor search panel: a free-text box and an area drop-down feed
 * HarborSearchBusiness.SearchHarborList, and SetHarborListDataGridView fills the grid with the
 * rows it is given, showing the English reading or the Japanese name and reading depending on the
 * UI culture. Moving the selection reports that one harbor as current and passes its number to
 * MoveSelectedCellPosition, while ticking check boxes reports the full set of ticked harbor
 * numbers. The select button sends that same set with its flag set to true. The grid's
 * SelectionChanged and CellValueChanged handlers are detached while the panel itself writes to the
 * grid, so programmatic fills, unticking and deselection never reach the business. _firstFlag and
 * _searchedFlag decide what SetInformation does on each showing.
 */
using CellSelect.Message;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using CellSelect.Util;
using CellSelect.Business.ModeSelect;
using CellSelect.Datas;

namespace CellSelect.CellSelectUserControl
{
    public class HarborSearchPanel : SearchConditionPanel
    {
        /// <summary>
        /// True until the first SetInformation call builds the area list and sets up the grid
        /// columns.
        /// </summary>
        private bool _firstFlag = true;
        /// <summary>
        /// Set by each search to whether it used any text or a specific area; SetInformation then
        /// either resets the filters and searches again, or only unticks rows when the last search
        /// was unfiltered.
        /// </summary>
        private bool _searchedFlag;
        private Control[] _controls;
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HarborSearchPanel));
            this.harborSearchConditionPanel = new System.Windows.Forms.Panel();
            this.harborListDataGridView = new System.Windows.Forms.DataGridView();
            this.harborSelectCheckColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.NoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.harborNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.harborReadingColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.harborAreaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.harborSearchConditionInputPanel = new System.Windows.Forms.Panel();
            this.harborSearchButton = new System.Windows.Forms.Button();
            this.harborOrReadingCaptionLabel = new System.Windows.Forms.Label();
            this.harborAreaComboBox = new System.Windows.Forms.ComboBox();
            this.harborOrReadingTextBox = new System.Windows.Forms.TextBox();
            this.harborAreaCaptionLabel = new System.Windows.Forms.Label();
            this.harborSearchActionPanel = new System.Windows.Forms.Panel();
            this.harborUndoButton = new System.Windows.Forms.Button();
            this.harborSelectButton = new System.Windows.Forms.Button();
            this.TitlePanel = new System.Windows.Forms.Panel();
            this.HelpButtonPanel = new System.Windows.Forms.Panel();
            this.HelpHarborSearchButton = new System.Windows.Forms.Button();
            this.harborTitleLabel = new System.Windows.Forms.Label();
            this.harborSearchConditionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.harborListDataGridView)).BeginInit();
            this.harborSearchConditionInputPanel.SuspendLayout();
            this.harborSearchActionPanel.SuspendLayout();
            this.TitlePanel.SuspendLayout();
            this.HelpButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // harborSearchConditionPanel
            // 
            this.harborSearchConditionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.harborSearchConditionPanel.Controls.Add(this.harborListDataGridView);
            this.harborSearchConditionPanel.Controls.Add(this.harborSearchConditionInputPanel);
            this.harborSearchConditionPanel.Controls.Add(this.harborSearchActionPanel);
            this.harborSearchConditionPanel.Controls.Add(this.TitlePanel);
            resources.ApplyResources(this.harborSearchConditionPanel, "harborSearchConditionPanel");
            this.harborSearchConditionPanel.Name = "harborSearchConditionPanel";
            // 
            // harborListDataGridView
            // 
            this.harborListDataGridView.AllowUserToAddRows = false;
            this.harborListDataGridView.AllowUserToDeleteRows = false;
            this.harborListDataGridView.AllowUserToResizeRows = false;
            this.harborListDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.harborListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.harborListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.harborSelectCheckColumn,
            this.NoColumn,
            this.harborNameColumn,
            this.harborReadingColumn,
            this.harborAreaColumn});
            resources.ApplyResources(this.harborListDataGridView, "harborListDataGridView");
            this.harborListDataGridView.MultiSelect = false;
            this.harborListDataGridView.Name = "harborListDataGridView";
            this.harborListDataGridView.RowHeadersVisible = false;
            this.harborListDataGridView.RowTemplate.Height = 21;
            this.harborListDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.harborListDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.harborListDataGridView_CellValueChanged);
            this.harborListDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.harborListDataGridView_CurrentCellDirtyStateChanged);
            this.harborListDataGridView.SelectionChanged += new System.EventHandler(this.harborListDataGridView_SelectionChanged);
            // 
            // harborSelectCheckColumn
            // 
            resources.ApplyResources(this.harborSelectCheckColumn, "harborSelectCheckColumn");
            this.harborSelectCheckColumn.Name = "harborSelectCheckColumn";
            this.harborSelectCheckColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.harborSelectCheckColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // NoColumn
            // 
            resources.ApplyResources(this.NoColumn, "NoColumn");
            this.NoColumn.Name = "NoColumn";
            this.NoColumn.ReadOnly = true;
            // 
            // harborNameColumn
            // 
            resources.ApplyResources(this.harborNameColumn, "harborNameColumn");
            this.harborNameColumn.Name = "harborNameColumn";
            this.harborNameColumn.ReadOnly = true;
            // 
            // harborReadingColumn
            // 
            resources.ApplyResources(this.harborReadingColumn, "harborReadingColumn");
            this.harborReadingColumn.Name = "harborReadingColumn";
            this.harborReadingColumn.ReadOnly = true;
            // 
            // harborAreaColumn
            // 
            this.harborAreaColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.harborAreaColumn, "harborAreaColumn");
            this.harborAreaColumn.Name = "harborAreaColumn";
            this.harborAreaColumn.ReadOnly = true;
            // 
            // harborSearchConditionInputPanel
            // 
            this.harborSearchConditionInputPanel.Controls.Add(this.harborSearchButton);
            this.harborSearchConditionInputPanel.Controls.Add(this.harborOrReadingCaptionLabel);
            this.harborSearchConditionInputPanel.Controls.Add(this.harborAreaComboBox);
            this.harborSearchConditionInputPanel.Controls.Add(this.harborOrReadingTextBox);
            this.harborSearchConditionInputPanel.Controls.Add(this.harborAreaCaptionLabel);
            resources.ApplyResources(this.harborSearchConditionInputPanel, "harborSearchConditionInputPanel");
            this.harborSearchConditionInputPanel.Name = "harborSearchConditionInputPanel";
            // 
            // harborSearchButton
            // 
            resources.ApplyResources(this.harborSearchButton, "harborSearchButton");
            this.harborSearchButton.Name = "harborSearchButton";
            this.harborSearchButton.UseVisualStyleBackColor = true;
            this.harborSearchButton.Click += new System.EventHandler(this.harborSearchButton_Click);
            // 
            // harborOrReadingCaptionLabel
            // 
            resources.ApplyResources(this.harborOrReadingCaptionLabel, "harborOrReadingCaptionLabel");
            this.harborOrReadingCaptionLabel.Name = "harborOrReadingCaptionLabel";
            // 
            // harborAreaComboBox
            // 
            this.harborAreaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.harborAreaComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.harborAreaComboBox, "harborAreaComboBox");
            this.harborAreaComboBox.Name = "harborAreaComboBox";
            this.harborAreaComboBox.SelectedIndexChanged += new System.EventHandler(this.harborAreaComboBox_SelectedIndexChanged);
            // 
            // harborOrReadingTextBox
            // 
            resources.ApplyResources(this.harborOrReadingTextBox, "harborOrReadingTextBox");
            this.harborOrReadingTextBox.Name = "harborOrReadingTextBox";
            this.harborOrReadingTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.harborOrReadingTextBox_KeyDown);
            // 
            // harborAreaCaptionLabel
            // 
            resources.ApplyResources(this.harborAreaCaptionLabel, "harborAreaCaptionLabel");
            this.harborAreaCaptionLabel.Name = "harborAreaCaptionLabel";
            // 
            // harborSearchActionPanel
            // 
            this.harborSearchActionPanel.Controls.Add(this.harborUndoButton);
            this.harborSearchActionPanel.Controls.Add(this.harborSelectButton);
            resources.ApplyResources(this.harborSearchActionPanel, "harborSearchActionPanel");
            this.harborSearchActionPanel.Name = "harborSearchActionPanel";
            // 
            // harborUndoButton
            // 
            resources.ApplyResources(this.harborUndoButton, "harborUndoButton");
            this.harborUndoButton.Name = "harborUndoButton";
            this.harborUndoButton.UseVisualStyleBackColor = true;
            this.harborUndoButton.Click += new System.EventHandler(this.harborUndoButton_Click);
            // 
            // harborSelectButton
            // 
            resources.ApplyResources(this.harborSelectButton, "harborSelectButton");
            this.harborSelectButton.Name = "harborSelectButton";
            this.harborSelectButton.UseVisualStyleBackColor = true;
            this.harborSelectButton.Click += new System.EventHandler(this.harborSelectButton_Click);
            // 
            // TitlePanel
            // 
            this.TitlePanel.Controls.Add(this.HelpButtonPanel);
            this.TitlePanel.Controls.Add(this.harborTitleLabel);
            resources.ApplyResources(this.TitlePanel, "TitlePanel");
            this.TitlePanel.Name = "TitlePanel";
            // 
            // HelpButtonPanel
            // 
            this.HelpButtonPanel.Controls.Add(this.HelpHarborSearchButton);
            resources.ApplyResources(this.HelpButtonPanel, "HelpButtonPanel");
            this.HelpButtonPanel.Name = "HelpButtonPanel";
            // 
            // HelpHarborSearchButton
            // 
            resources.ApplyResources(this.HelpHarborSearchButton, "HelpHarborSearchButton");
            this.HelpHarborSearchButton.Image = global::CellSelect.Properties.Resources.ヘルプマーク;
            this.HelpHarborSearchButton.Name = "HelpHarborSearchButton";
            this.HelpHarborSearchButton.UseVisualStyleBackColor = true;
            this.HelpHarborSearchButton.Click += new System.EventHandler(this.HelpHarborSearchButton_Click);
            // 
            // harborTitleLabel
            // 
            resources.ApplyResources(this.harborTitleLabel, "harborTitleLabel");
            this.harborTitleLabel.Name = "harborTitleLabel";
            // 
            // HarborSearchPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.harborSearchConditionPanel);
            this.Name = "HarborSearchPanel";
            this.harborSearchConditionPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.harborListDataGridView)).EndInit();
            this.harborSearchConditionInputPanel.ResumeLayout(false);
            this.harborSearchConditionInputPanel.PerformLayout();
            this.harborSearchActionPanel.ResumeLayout(false);
            this.harborSearchActionPanel.PerformLayout();
            this.TitlePanel.ResumeLayout(false);
            this.TitlePanel.PerformLayout();
            this.HelpButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        public HarborSearchPanel()
        {
            InitializeComponent();
            defaultHeight = this.Height;
            // Clicking the clear button inside the text box runs TextClearButton_Click.
            new TextClearButton(harborOrReadingTextBox, TextClearButton_Click);
            
        }

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel harborSearchConditionPanel;
        private System.Windows.Forms.DataGridView harborListDataGridView;
        private System.Windows.Forms.Panel harborSearchConditionInputPanel;
        private System.Windows.Forms.Button harborSearchButton;
        private System.Windows.Forms.Label harborOrReadingCaptionLabel;
        private System.Windows.Forms.ComboBox harborAreaComboBox;
        private System.Windows.Forms.TextBox harborOrReadingTextBox;
        private System.Windows.Forms.Label harborAreaCaptionLabel;
        private System.Windows.Forms.Panel harborSearchActionPanel;
        private System.Windows.Forms.Button harborSelectButton;
        private System.Windows.Forms.DataGridViewCheckBoxColumn harborSelectCheckColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn harborNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn harborReadingColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn harborAreaColumn;
        private System.Windows.Forms.Panel TitlePanel;
        private System.Windows.Forms.Label harborTitleLabel;
        private System.Windows.Forms.Panel HelpButtonPanel;
        private System.Windows.Forms.Button HelpHarborSearchButton;
        private System.Windows.Forms.Button harborUndoButton;


        /// <summary>
        /// パネルの情報を設定する。
        /// </summary>
        /// <param name="storage"></param>
        /// <param name="status"></param>
        public override void SetInformation(Storage storage, Status status)
        {
            base.SetInformation(storage, status);
            //曖昧検索のコンボボックスを設定する
            string curLanguage = Thread.CurrentThread.CurrentUICulture.Name;
            // First call only: configure the columns and build the area list.
            if (_firstFlag)
            {
                _firstFlag = false;
                //　曖昧検索システム
                HarborSearchBusiness business = Business as HarborSearchBusiness;
                // Cleared so that index 0 is always the all-area entry added below.
                harborAreaComboBox.Items.Clear();

                // The harbor number stays in a hidden column; getCheckedHarborNo and the selection
                // handler read it from there.
                harborListDataGridView.Columns["NoColumn"].Visible = false;
                // Only for the culture name "en": the reading column is hidden and the name column
                // widened, matching the English rows that SetHarborListDataGridView writes with an
                // empty reading.
                if (curLanguage == "en")
                {
                    harborListDataGridView.Columns["harborNameColumn"].Width = 150;
                    harborListDataGridView.Columns["harborReadingColumn"].Visible = false;
                }
                harborAreaComboBox.Items.Add(HarborSearchStrings.AllArea);
                var comboItems = business.GetHarborComboItems(curLanguage);
                // With no area items the method returns before clearing the text and choosing
                // index 0, so no initial search runs; _firstFlag is already false, so later calls
                // skip this setup.
                if (comboItems == null) return;

                foreach (string item in comboItems)
                {
                    harborAreaComboBox.Items.Add(item);
                }
                harborOrReadingTextBox.Text = "";
                // Moving from no selection to index 0 raises SelectedIndexChanged, which runs the
                // initial unfiltered search.
                harborAreaComboBox.SelectedIndex = 0;
            }
            else if (_searchedFlag)
            {
                // Clears the typed filter on screen; the following search passes no text anyway.
                harborOrReadingTextBox.Text = "";
                if (harborAreaComboBox.SelectedIndex != 0)
                {
                    // Changing the index raises SelectedIndexChanged, which itself calls
                    // search(false); returning here avoids a second search.
                    harborAreaComboBox.SelectedIndex = 0;
                    return;
                }
                // The index is already 0, so no event fires and the unfiltered search must be
                // started directly.
                search(false);
            }
            else
            {
                // After an unfiltered last search the rows are kept and only unticked, without
                // notifying the business.
                uncheckHarborListDataGridView();
            }
        }

        /// <summary>
        /// 曖昧検索の結果を表示する
        /// </summary>
        /// <param name="dt">検索結果</param>
        /// <param name="curLangage">現在の言語</param>
        public void SetHarborListDataGridView(DataTable dt, string curLangage)
        {
            // An empty result returns before any change, leaving the grid's rows as they are; this
            // also keeps Rows[0] below from failing on an empty grid.
            if (dt.Rows.Count == 0)
            {
                return;
            }
            // Handlers are detached so adding rows and writing cells does not report selection or
            // check changes to the business.
            stopDataGridEvent();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Rows[i] is the row just added only if the grid was empty on entry, as search
                // leaves it.
                harborListDataGridView.Rows.Add();
                if (curLangage == "en")
                {
                    // Each check cell starts as false so getCheckedHarborNo can cast every value
                    // to bool.
                    harborListDataGridView.Rows[i].Cells["harborSelectCheckColumn"].Value = false;
                    harborListDataGridView.Rows[i].Cells["NoColumn"].Value = dt.Rows[i]["No"];
                    // English rows show the ReadE value as the name and leave the reading blank.
                    harborListDataGridView.Rows[i].Cells["harborNameColumn"].Value = dt.Rows[i]["ReadE"];
                    harborListDataGridView.Rows[i].Cells["harborReadingColumn"].Value = string.Empty;
                    harborListDataGridView.Rows[i].Cells["harborAreaColumn"].Value = dt.Rows[i]["Region"];
                }
                else
                {
                    harborListDataGridView.Rows[i].Cells["harborSelectCheckColumn"].Value = false;
                    harborListDataGridView.Rows[i].Cells["NoColumn"].Value = dt.Rows[i]["No"];
                    // Other cultures show Name together with its ReadJ reading.
                    harborListDataGridView.Rows[i].Cells["harborNameColumn"].Value = dt.Rows[i]["Name"];
                    harborListDataGridView.Rows[i].Cells["harborReadingColumn"].Value = dt.Rows[i]["ReadJ"];
                    harborListDataGridView.Rows[i].Cells["harborAreaColumn"].Value = dt.Rows[i]["Region"];
                }

            }
            // Drops the selection the grid may put on the first row, so no harbor appears current
            // after a fill.
            harborListDataGridView.Rows[0].Selected = false;
            restartDataGridEvent();
        }

        /// <summary>
        /// Collects the numbers of all ticked rows in grid order from the hidden NoColumn; ticks on
        /// rows numbered 12 and 40 give [12, 40], and no ticks give an empty list.
        /// </summary>
        private List<int> getCheckedHarborNo()
        {
            List<int> numbers = new List<int>();
            var rows = harborListDataGridView.Rows;
            int count = rows.Count;
            for (int i = 0; i < count; i++)
            {
                // A null check value would fail this cast; rows filled by
                // SetHarborListDataGridView always start with false.
                if ((bool)rows[i].Cells["harborSelectCheckColumn"].Value)
                {
                    numbers.Add(int.Parse(rows[i].Cells["NoColumn"].Value.ToString()));
                }
            }
            return numbers;
        }

        private void harborSearchButton_Click(object sender, EventArgs e)
        {
            // The button search includes the typed text.
            search(true);
        }

        private void harborAreaComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Area changes search by area only; the text box content is not sent.
            search(false);
        }

        private void TextClearButton_Click(object sender, EventArgs e)
        {
            // search clears the rows again before searching, so both clears leave an empty grid
            // for the new result.
            harborListDataGridView.Rows.Clear();
            search(false);
        }

        private void harborListDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Ignores events with no selected row, such as after ClearSelection, and rows without
            // a harbor number.
            if (harborListDataGridView.SelectedRows.Count == 0 || harborListDataGridView.CurrentRow.Cells["NoColumn"].Value == null)
            {
                return;
            }
            var number = 0;
            // A value that does not parse is ignored without notifying the business.
            if (!int.TryParse(harborListDataGridView.CurrentRow.Cells["NoColumn"].Value.ToString(), out number))
            {
                return;
            }

            var business = Business as HarborSearchBusiness;
            List<int> harborNoList = new List<int>();
            // The current harbor is passed as a one-element list.
            harborNoList.Add(number);
            business.UpdateCurrentHarbor(harborNoList);

            // The same number then goes to MoveSelectedCellPosition.
            business.MoveSelectedCellPosition(number);

        }

        private void harborListDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            //チェックボックスのON/OFFの変更をすぐに反映させるため必要
            if (harborListDataGridView.CurrentCellAddress.X == 0 && harborListDataGridView.IsCurrentCellDirty)
            {
                // Committing at once raises CellValueChanged on the click itself instead of when
                // the cell loses focus.
                harborListDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void harborListDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the check box column; other columns are read-only and ignored here.
            if (e.ColumnIndex == 0)
            {
                // The whole ticked set is sent on every change, with false, whereas the select
                // button sends the same list with true.
                List<int> numbers = getCheckedHarborNo();
                ((HarborSearchBusiness)Business).UpdateCheckedHarbor(numbers, false);
            }
        }

        private void harborSelectButton_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless a row is selected, even if rows are ticked.
            if (harborListDataGridView.SelectedRows.Count == 0)
            {
                return;
            }
            List<int> numbers = getCheckedHarborNo();
            ((HarborSearchBusiness)Business).UpdateCheckedHarbor(numbers, true);
            // Clearing the selection raises SelectionChanged, which returns at once because no row
            // is selected.
            harborListDataGridView.ClearSelection();
        }

        /// <summary>
        /// 文字サイズの変更
        /// </summary>
        /// <param name="fontSize"></param>
        public override void ChangeFontSize(int fontSize)
        {
            // Built on first use and reused; it includes the grid so its cell text is resized as
            // well.
            if (_controls == null)
            {
                _controls = new Control[] { harborTitleLabel, harborOrReadingCaptionLabel, harborOrReadingTextBox,
            harborSearchButton, harborAreaCaptionLabel, harborAreaComboBox, harborListDataGridView, harborSelectButton ,harborUndoButton };
            }
            ControlUtil.ChangeFontSize(_controls, fontSize);
        }

        private void harborOrReadingTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            //MEMO: Enterキーが押されたとき
            if (e.KeyCode == Keys.Return)
            {
                search(true);
            }
        }

        /// <summary>
        /// Every search starts from an empty grid. With text "abc" and the all-area entry,
        /// isIncludeHarborText true gives text "abc", area "" and _searchedFlag true; false gives
        /// "", "" and _searchedFlag false.
        /// </summary>
        private void search(bool isIncludeHarborText)
        {
            harborListDataGridView.Rows.Clear();
            HarborSearchBusiness business = Business as HarborSearchBusiness;
            string curLanguage = Thread.CurrentThread.CurrentUICulture.Name;
            string text = isIncludeHarborText ? harborOrReadingTextBox.Text : "";
            string areaOrder = harborAreaComboBox.Text;
            // Index 0 is the all-area entry, sent as an empty area.
            if (harborAreaComboBox.SelectedIndex == 0)
            {
                areaOrder = string.Empty;
            }
            _searchedFlag = !string.IsNullOrEmpty(text) || !string.IsNullOrEmpty(areaOrder);
            // The UI culture name is passed along, as it was when the area list was built.
            business.SearchHarborList(text, areaOrder, curLanguage);
        }

        /// <summary>
        /// 曖昧検索Gridのチェックを全て外す
        /// </summary>
        private void uncheckHarborListDataGridView()
        {
            // Handlers are detached so unticking does not send a checked list and clearing the
            // selection does not report a current harbor.
            stopDataGridEvent();

            foreach (DataGridViewRow row in harborListDataGridView.Rows)
            {
                row.Cells["harborSelectCheckColumn"].Value = false;
            }
            harborListDataGridView.ClearSelection();

            restartDataGridEvent();
        }

        /// <summary>
        /// グリッドのイベント受信を止める
        /// </summary>
        private void stopDataGridEvent()
        {
            // Removing a new delegate for the same method detaches the existing one; each call
            // must be paired with restartDataGridEvent, or a handler ends up attached twice or not
            // at all.
            harborListDataGridView.SelectionChanged -= new EventHandler(harborListDataGridView_SelectionChanged);
            harborListDataGridView.CellValueChanged -= new DataGridViewCellEventHandler(harborListDataGridView_CellValueChanged);
        }
        /// <summary>
        /// グリッドのイベント受信を再開する
        /// </summary>
        private void restartDataGridEvent()
        {
            harborListDataGridView.SelectionChanged += new EventHandler(harborListDataGridView_SelectionChanged);
            harborListDataGridView.CellValueChanged += new DataGridViewCellEventHandler(harborListDataGridView_CellValueChanged);
        }

        private void HelpHarborSearchButton_Click(object sender, EventArgs e)
        {
            (Business as HarborSearchBusiness).ShowGuide();
        }

        private void harborUndoButton_Click(object sender, EventArgs e)
        {
            // Rows are unticked without notifying the business before RestartSearch is called.
            uncheckHarborListDataGridView();
            (Business as HarborSearchBusiness).RestartSearch();
        }

        /// <summary>
        /// Lets callers drop the grid selection without running the current-harbor update and
        /// MoveSelectedCellPosition done by the selection handler.
        /// </summary>
        public void ClearSelection()
        {
            stopDataGridEvent();
            harborListDataGridView.ClearSelection();
            restartDataGridEvent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
