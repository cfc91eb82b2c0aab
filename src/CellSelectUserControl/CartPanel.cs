/*
 * A WinForms user control for the cart screen. It shows the cart's cells in a checkable grid,
 * takes order inputs (license id, institution flag, contract period), and shows a per-country
 * order summary table with a collapsible per-cell-level breakdown grid. Check and selection
 * changes go to CartPanelBusiness through ChangeSelect and ChangeCurrentCell, and order input
 * changes go through UpdateLicenseInfo. Event handlers are detached around programmatic updates so
 * that filling or resetting controls does not feed back into the business object. The isChecking
 * flag lets the check-all handler and setCheckSelectAllCellCheckBox work together without each
 * undoing the other.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CellSelect.Business;
using CellSelect.Datas;
using DotSpatial.Controls;
using CellSelect.Properties;
using CellSelect.Util;
using CellSelect.Message;

namespace CellSelect.CellSelectUserControl
{
    public partial class CartPanel : UserControl
    {
        /// <summary>
        /// Set through SetBusiness. Several handlers use it without a null check, so it must be
        /// assigned before the user can click anything; only the ChangeSelect calls use the
        /// null-conditional form.
        /// </summary>
        protected CartPanelBusiness _business;
        /// <summary>
        /// The breakdown grid's designer height, captured in the constructor. It is used as the
        /// table row height whenever the grid is shown, and 0 when it is collapsed.
        /// </summary>
        private int _rowHeight;
        /// <summary>
        /// Built on the first ChangeFontSize call and reused afterwards.
        /// </summary>
        private Control[] _controls;

        public void SetBusiness(CartPanelBusiness business)
        {
            this._business = business;
        }

        public CartPanel()
        {
            InitializeComponent();
            // Takes the breakdown grid out of its designer parent so that AddOrderInfoRow can
            // place it inside orderCellInfoBottomPanel as a spanning row.
            this.orderCellInfoPanel.Controls.Remove(this.orderCellBreakDownDataGridView);
            this.orderCellBreakDownDataGridView.BackgroundColor = SystemColors.Control;

            _rowHeight = orderCellBreakDownDataGridView.Height;
        }

        /// <summary>
        /// Items are added largest first and the first is selected. For example, spanList [3, 12,
        /// 6] gives "12", "6", "3" with "12" selected. An empty spanList makes SelectedIndex = 0
        /// throw. Both handlers are detached so these initial assignments do not call
        /// UpdateLicenseInfo.
        /// </summary>
        public void InitControl(List<int> spanList)
        {
            // Initializeで読み込むとプロパティエディタなどで不都合だった
            this.institutionCheckBox.CheckedChanged -= this.institutionCheckBox_CheckedChanged;
            this.contractPeriodOfOrderComboBox.SelectedIndexChanged -= this.contractPeriodOfOrderComboBox_SelectedIndexChanged;

            this.institutionCheckBox.Checked = false;

            foreach (var item in spanList.OrderByDescending(i => i))
            {
                this.contractPeriodOfOrderComboBox.Items.Add(item.ToString());
            }
            this.contractPeriodOfOrderComboBox.SelectedIndex = 0;

            this.institutionCheckBox.CheckedChanged += this.institutionCheckBox_CheckedChanged;
            this.contractPeriodOfOrderComboBox.SelectedIndexChanged += this.contractPeriodOfOrderComboBox_SelectedIndexChanged;
        }

        private void backToCellSelectButton_Click(object sender, EventArgs e)
        {
            // Unchecking everything first reports an empty check list through ChangeSelect before
            // the business object switches screens and clears its current cell.
            this.setCheckAll(false);
            this.cellListInTheCartDataGridView.ClearSelection();
            this._business.BackToCellSelect();
            this._business.ClearCurrentCell();
        }

        /// <summary>
        /// Each object[] holds one row's values in column order: check, cell name, title, price.
        /// SelectionChanged is detached while rows are added and the selection is cleared, so the
        /// business object gets no current-cell change for the rebuild. The footer check-all box is
        /// then synced with the new rows.
        /// </summary>
        public void UpdateCellList(IList<object[]> list)
        {
            this.SuspendLayout();
            this.cellListInTheCartDataGridView.Rows.Clear();
            this.cellListInTheCartDataGridView.SelectionChanged -= this.CellListInTheCartDataGridView_SelectionChanged;
            foreach (var item in list)
            {
                this.cellListInTheCartDataGridView.Rows.Add(item);
            }

            this.cellListInTheCartDataGridView.ClearSelection();
            this.cellListInTheCartDataGridView.SelectionChanged += this.CellListInTheCartDataGridView_SelectionChanged;

            this.cellListItemCountLabel.Text = string.Format(CommonStrings.CellListItemCount, list.Count);

            this.setCheckSelectAllCellCheckBox();

            this.ResumeLayout();
        }

        private void CellListInTheCartDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Column 1 holds the cell name. MultiSelect is off, so the list has at most one name,
            // and it is empty when the selection is cleared.
            var selectedList = this.cellListInTheCartDataGridView.SelectedRows.OfType<DataGridViewRow>().Select(i => i.Cells[1].Value as string).ToList();
            this._business.ChangeCurrentCell(selectedList);
        }

        private void CellListInTheCartDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A checkbox cell stays dirty until focus leaves it. Committing here makes
            // CellValueChanged fire as soon as column 0 is clicked.
            if (this.cellListInTheCartDataGridView.CurrentCellAddress.X == 0 && this.cellListInTheCartDataGridView.IsCurrentCellDirty)
            {   // チェックされた時点でコミット
                this.cellListInTheCartDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void cellListInTheCartDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the check column matters. The business object gets the indices of every checked
            // row, not just the one that changed.
            if (e.ColumnIndex == 0)
            {
                var checkedIndexList = this.getCheckedIndexList();
                this._business?.ChangeSelect(checkedIndexList);

                this.setCheckSelectAllCellCheckBox();
            }
        }

        private IList<int> getCheckedIndexList()
        {
            var checkedIndexList = new List<int>();

            for (int i = 0; i < this.cellListInTheCartDataGridView.Rows.Count; i++)
            {
                // Unboxing requires every row's first value to be a bool. A null value in column 0
                // throws here, so UpdateCellList rows must supply true or false first.
                if ((bool)this.cellListInTheCartDataGridView.Rows[i].Cells[0].Value)
                {
                    checkedIndexList.Add(i);
                }
            }

            return checkedIndexList;
        }

        private void checkCancelButton_Click(object sender, EventArgs e)
        {
            this._business.RemoveCartCell();
            // If the box was checked, this fires checkAllCellCheckBox_CheckedChanged, which
            // unchecks the remaining rows and clears the current cell. If it was already
            // unchecked, nothing further happens.
            this.checkAllCellCheckBox.Checked = false;
        }

        /// <summary>
        /// True while checkAllCellCheckBox_CheckedChanged runs. It stops
        /// setCheckSelectAllCellCheckBox, reached through setCheckAll, from rewriting the box the
        /// user just changed.
        /// </summary>
        private bool isChecking = false;
        private void checkAllCellCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.isChecking = true;
            try
            {
                // The handler detaches itself so its own writes to Checked below do not re-enter
                // it. The finally block reattaches it on every exit path, including the early
                // return.
                this.checkAllCellCheckBox.CheckedChanged -= this.checkAllCellCheckBox_CheckedChanged;

                // レイヤ0件の画面でチェックボックスが表示されているため対応
                if (this.cellListInTheCartDataGridView.Rows.Count == 0 ||
                    this.cellListInTheCartDataGridView.CurrentRow.Cells[1].Value == null)
                {
                    // With no rows, or a current row that has no cell name, the box is forced back
                    // to unchecked and nothing is sent to the business object.
                    this.checkAllCellCheckBox.Checked = false;
                    return;
                }

                if (this.checkAllCellCheckBox.Checked)
                {   // 全てをチェックを入れた状態でセルを選択
                    this.setCheckAll(true);
                    var checkedIndexList = this.getCheckedIndexList();
                    this._business?.ChangeSelect(checkedIndexList);
                }
                else
                {
                    this.setCheckAll(false);
                    this._business.ClearCurrentCell();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.checkAllCellCheckBox.CheckedChanged += this.checkAllCellCheckBox_CheckedChanged;
                this.isChecking = false;
            }
        }

        /// <summary>
        /// CellValueChanged is detached during the loop, so rows do not each trigger a
        /// ChangeSelect. One ChangeSelect follows with the full list; with three rows and isCheck
        /// true, that list is [0, 1, 2].
        /// </summary>
        private void setCheckAll(bool isCheck)
        {
            this.cellListInTheCartDataGridView.ClearSelection();
            this.cellListInTheCartDataGridView.CellValueChanged -= this.cellListInTheCartDataGridView_CellValueChanged;
            foreach (var item in this.cellListInTheCartDataGridView.Rows.OfType<DataGridViewRow>())
            {
                item.Cells[0].Value = isCheck;
            }
            this.cellListInTheCartDataGridView.CellValueChanged += this.cellListInTheCartDataGridView_CellValueChanged;

            var checkedIndexList = this.getCheckedIndexList();
            this._business?.ChangeSelect(checkedIndexList);

            this.setCheckSelectAllCellCheckBox();
        }

        private void outputOrderButton_Click(object sender, EventArgs e)
        {
            this._business.Export(
                isFileMenu: false,
                isDisplayGuide: true);
        }

        private void outputCellSelectSheetButton_Click(object sender, EventArgs e)
        {
            this._business.Export(
                isFileMenu: false,
                isDisplayGuide: true);
        }

        /// <summary>
        /// Stops at the first failed check, shows one warning and returns false. The contract
        /// period is checked on every call. When isFileMenu is true the license id is not checked
        /// at all. Otherwise the id must be non-empty and must not contain characters that file
        /// names reject, such as ':'.
        /// </summary>
        public bool ValidateOrderInfo(bool isFileMenu)
        {
            if (string.IsNullOrEmpty(this.contractPeriodOfOrderComboBox.Text))
            {
                MessageBoxUtil.ShowWarning(CartPanelStrings.MsgContractPeriodEmptyError);
                return false;
            }

            if (isFileMenu)
            {
                return true;
            }

            if (string.IsNullOrEmpty(this.licenseIdTextBox.Text))
            {
                MessageBoxUtil.ShowWarning(CartPanelStrings.MsgLicenseIdEmptyError);
                return false;
            }

            var invalidChars = System.IO.Path.GetInvalidFileNameChars();
            if (this.licenseIdTextBox.Text.IndexOfAny(invalidChars) >= 0)
            {
                MessageBoxUtil.ShowWarning(CartPanelStrings.MsgInvalidFileNameCharError);
                return false;
            }

            return true;
        }

        public void SetOrderInfoToStatus()
        {
            var licenseId = this.licenseIdTextBox.Text;
            // int.Parse throws on empty text. ValidateOrderInfo rejects an empty period first, and
            // the combo items come from integers in InitControl.
            var contractPeriodMonth = int.Parse(this.contractPeriodOfOrderComboBox.Text);
            var isInstitution = this.institutionCheckBox.Checked;
            this._business.SetLicenseInfo(
                licenseId,
                isInstitution,
                contractPeriodMonth);
        }

        /// <summary>
        /// Exactly one output button is visible: the sheet button in User mode, and the order
        /// button in every other mode.
        /// </summary>
        public void DispOutputButton(AppMode mode)
        {
            if (mode == AppMode.User)
            {
                this.outputOrderButton.Visible = false;
                this.outputCellSelectSheetButton.Visible = true;
            }
            else
            {
                this.outputOrderButton.Visible = true;
                this.outputCellSelectSheetButton.Visible = false;
            }
        }

        /// <summary>
        /// Sends the current values of all three inputs. Editing the license text alone does not
        /// call UpdateLicenseInfo; only this checkbox and the period combo do.
        /// </summary>
        private void institutionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var licenseId = this.licenseIdTextBox.Text;
            var isInstitution = this.institutionCheckBox.Checked;
            var contractPeriodMonth = int.Parse(this.contractPeriodOfOrderComboBox.Text);
            this._business.UpdateLicenseInfo(
                licenseId,
                isInstitution,
                contractPeriodMonth);
        }

        private void contractPeriodOfOrderComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var licenseId = this.licenseIdTextBox.Text;
            var isInstitution = this.institutionCheckBox.Checked;
            var contractPeriodMonth = int.Parse(this.contractPeriodOfOrderComboBox.Text);
            this._business.UpdateLicenseInfo(
                licenseId,
                isInstitution,
                contractPeriodMonth);
        }

        /// <summary>
        /// Rebuilds the summary table from scratch, with one 25-pixel row per view-data entry. An
        /// extra row is added when orderInfoByCountry has the key "JP"; it holds the breakdown
        /// grid. For example, two entries plus "JP" give three rows, and the entry carrying a sixth
        /// element places the grid in the row after it.
        /// </summary>
        public void UpdateOrderCellInfo(IList<object[]> orderInfoByCellLevel, Dictionary<string, OrderCellInfo> orderInfoByCountry)
        {
            var panel = this.orderCellInfoBottomPanel;
            panel.Controls.Clear();
            panel.RowStyles.Clear();

            var orderInfoViewDataList = this._business.CreateOrderInfoViewData(orderInfoByCountry);
            panel.RowCount = orderInfoViewDataList.Count;
            if(orderInfoByCountry.ContainsKey("JP"))
            {
                panel.RowCount += 1;
            }

            for (int row = 0; row < panel.RowCount; row++)
            {
                panel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
            }

            var currentRow = 0;
            foreach (var orderInfoViewData in orderInfoViewDataList)
            {
                this.AddOrderInfoRow(ref currentRow, orderInfoViewData);
            }

            this.orderCellBreakDownDataGridView.Rows.Clear();
            foreach (var item in orderInfoByCellLevel)
            {
                this.orderCellBreakDownDataGridView.Rows.Add(item);
            }

            foreach (DataGridViewRow row in orderCellBreakDownDataGridView.Rows)
            {
                // Setting the selection colours to the normal colours makes selected rows look
                // unselected in this read-only grid.
                row.DefaultCellStyle.SelectionBackColor = orderCellBreakDownDataGridView.DefaultCellStyle.BackColor;
                row.DefaultCellStyle.SelectionForeColor = orderCellBreakDownDataGridView.DefaultCellStyle.ForeColor;
            }

            this.orderCellBreakDownDataGridView.ClearSelection();

            // Without a "JP" entry the grid gets no row in the table, so it is hidden as well.
            if(!orderInfoByCountry.ContainsKey("JP"))
            {
                this.orderCellBreakDownDataGridView.Visible = false;
            }
        }

        /// <summary>
        /// Expects at least five strings, placed in columns 0 to 4: left-aligned regular text
        /// alternating with right-aligned bold text. A sixth element, whatever its value, adds a
        /// +/- toggle in column 5 and puts the breakdown grid in the next row across all columns.
        /// That row is collapsed to height 0 while the grid is hidden. The ref row moves on by 1,
        /// or by 2 when the grid row is added.
        /// </summary>
        private void AddOrderInfoRow(ref int row, string[] orderInfoData)
        {
            int col = 0;
            var fontSize = this.orderCellInfoBottomPanel.Font.Size;

            Label label;
            label = new Label();
            label.AutoSize = true;
            label.Dock = DockStyle.Fill;
            label.Margin = new Padding(10, 0, 0, 0);
            label.Text = orderInfoData[col];
            label.TextAlign = ContentAlignment.MiddleLeft;
            this.orderCellInfoBottomPanel.Controls.Add(label, col++, row);

            label = new Label();
            label.AutoSize = true;
            label.Dock = DockStyle.Fill;
            label.Text = orderInfoData[col];
            label.TextAlign = ContentAlignment.MiddleRight;
            label.Font = new Font(label.Font.FontFamily, fontSize, FontStyle.Bold);
            this.orderCellInfoBottomPanel.Controls.Add(label, col++, row);

            label = new Label();
            label.AutoSize = true;
            label.Dock = DockStyle.Fill;
            label.Text = orderInfoData[col];
            label.TextAlign = ContentAlignment.MiddleLeft;
            this.orderCellInfoBottomPanel.Controls.Add(label, col++, row);

            label = new Label();
            label.AutoSize = true;
            label.Dock = DockStyle.Fill;
            label.Text = orderInfoData[col];
            label.TextAlign = ContentAlignment.MiddleRight;
            label.Font = new Font(label.Font.FontFamily, fontSize, FontStyle.Bold);
            this.orderCellInfoBottomPanel.Controls.Add(label, col++, row);

            label = new Label();
            label.AutoSize = true;
            label.Dock = DockStyle.Fill;
            label.Text = orderInfoData[col];
            label.TextAlign = ContentAlignment.MiddleLeft;

            this.orderCellInfoBottomPanel.Controls.Add(label, col++, row);

            if (orderInfoData.Length > col)
            {
                var toggleButton = new Button();
                toggleButton.Dock = DockStyle.Left;
                toggleButton.Size = new Size(20, 20);
                toggleButton.Text = this.orderCellBreakDownDataGridView.Visible ? "-" : "+";
                toggleButton.Click += this.toggleOrderCellGridVisible;
                this.orderCellInfoBottomPanel.Controls.Add(toggleButton, col, row);

                row++;

                var orderCellInfoGrid = orderCellBreakDownDataGridView;
                orderCellInfoGrid.Dock = DockStyle.Left;
                this.orderCellInfoBottomPanel.Controls.Add(orderCellInfoGrid, 0, row);
                this.orderCellInfoBottomPanel.SetColumnSpan(orderCellInfoGrid, this.orderCellInfoBottomPanel.ColumnCount);
                this.orderCellInfoBottomPanel.RowStyles[row].Height = orderCellInfoGrid.Visible ? this._rowHeight : 0;
            }
            row++;
        }

        /// <summary>
        /// Changes row 1's height only. Row 1 holds the grid only when the first view-data entry is
        /// the one carrying the toggle element.
        /// </summary>
        private void toggleOrderCellGridVisible(object sender, EventArgs args)
        {
            (sender as Button).Text = (sender as Button).Text == "+" ? "-" : "+";
            this.orderCellBreakDownDataGridView.Visible = !this.orderCellBreakDownDataGridView.Visible;
            this.orderCellInfoBottomPanel.RowStyles[1].Height = this.orderCellInfoBottomPanel.RowStyles[1].Height == 0 ? this._rowHeight : 0;
        }

        public void ChangeFontSize(int fontSize)
        {
            if (_controls == null)
            {
                _controls = new Control[] {
                this.CartTitleLabel,
                this.orderInfoTitleLabel,
                this.licenseIdCaptionLabel,
                this.licenseIdTextBox,
                this.institutionCheckBox,
                this.contractPeriodMonthOfOrderLabel,
                this.contractPeriodOfOrderComboBox,
                this.contractPeriodOfOrderCaptionLabel,
                this.CartCellListTitle,
                this.cellListInTheCartDataGridView,
                this.checkAllCellCheckBox,
                this.checkCancelButton,
                this.orderCellInfoTitleLabel,
                this.orderCellInfoBottomPanel,
                this.orderCellBreakDownDataGridView,
                this.backToCellSelectButton,
                this.outputCellSelectSheetButton,
                this.outputOrderButton,
                this.cellListItemCountLabel,
                };
            }
            // Applies the new size to the fixed controls built above.
            ControlUtil.ChangeFontSize(_controls, fontSize);

            // Column 1 has its own designer font (Consolas), which overrides the grid font. It is
            // rebuilt at the new size in the same family.
            var cellStyle = this.cellListInTheCartDataGridView.Columns[1].DefaultCellStyle;
            cellStyle.Font = new Font(cellStyle.Font.FontFamily, fontSize);

            // Labels and the toggle button in the summary table are created at run time, so they
            // are not in _controls. Each keeps its bold or regular style at the new size.
            foreach (var item in this.orderCellInfoBottomPanel.Controls)
            {
                var control = item as Control;
                control.Font = new Font(control.Font.FontFamily, fontSize, control.Font.Bold ? FontStyle.Bold : FontStyle.Regular);
            }
        }

        private void HelpCartButton_Click(object sender, EventArgs e)
        {
            _business.ShowGuide();
        }

        private void setCheckSelectAllCellCheckBox()
        {
            // Skipped while the check-all handler is running, so its result is not overwritten
            // halfway through.
            if (this.isChecking)
            {
                return;
            }

            if (this.cellListInTheCartDataGridView.RowCount != 0)
            {
                this.checkAllCellCheckBox.CheckedChanged -= this.checkAllCellCheckBox_CheckedChanged;
                // The box is checked only when every row is checked. The handler is detached so
                // this sync does not trigger setCheckAll.
                this.checkAllCellCheckBox.Checked = this.cellListInTheCartDataGridView.RowCount == this.getCheckedIndexList().Count();
                this.checkAllCellCheckBox.CheckedChanged += this.checkAllCellCheckBox_CheckedChanged;
            }
            else
            {
                // Left attached here. If the value changes, the handler runs, finds no rows, and
                // keeps the box unchecked.
                this.checkAllCellCheckBox.Checked = false;
            }
        }
    }
}
