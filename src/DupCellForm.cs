/*
 * Shows a dialog with one tab per overlapping cell and keeps the order selection in a
 * DupCellBusiness object, which the caller must supply through SetBusiness. The first time the
 * form's visibility changes, the map is set up once. Each time the form is shown, fonts are
 * resized and the business is asked to set up the cells. SetUpTabs and ShowPageInfo are public, so
 * the tabs and the info panel are synced from outside the form. A single info panel is shared by
 * all tabs and moved into the selected one. Checkbox handlers are detached whenever code, rather
 * than the user, sets a checkbox.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using CellSelect.Business;
using CellSelect.Datas;
using CellSelect.Util;
using DotSpatial.Controls;
using DotSpatial.Data;

namespace CellSelect
{
    /// <summary>
    /// 重複しているセルを選択するための画面
    /// </summary>
    public partial class DupCellForm : Form
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Supplies map setup, cell data, titles and the order selection. It must be set through
        /// SetBusiness before the form's visibility first changes, because the VisibleChanged
        /// handler dereferences it unconditionally.
        /// </summary>
        private DupCellBusiness _business;
        /// <summary>
        /// Becomes true after the first VisibleChanged, so SetUpMap runs once per form instance
        /// even across repeated hide and show cycles.
        /// </summary>
        private bool _isSetUp = false;

        public void SetBusiness(DupCellBusiness business)
        {
            _business = business;
        }

        public DupCellForm()
        {
            // Only the designer's first tab exists at this point; tabs added later in SetUpTabs
            // get double buffering there.
            InitializeComponent();
            //ダブルバッファーを有効としちらつきを抑止する
            enableDoubleBuffering(DupCellsTabControl.TabPages[0]);
        }

        private void DupCellForm_VisibleChanged(object sender, EventArgs e)
        {
            // This runs on the first visibility change, whether the form is becoming visible or
            // hidden.
            if (!_isSetUp)
            {
                _business.SetUpMap();
                this._isSetUp = true;
            }
            // Font sizing and cell setup repeat on every show, so a changed business font size or
            // cell list takes effect each time the dialog reopens; nothing happens on hide.
            if (this.Visible)
            {
                Cursor.Current = Cursors.WaitCursor;
                changeFontSize(_business.FontSize);
                _business.SetUpCells();
            }

        }
        #region 画面初期化
        /// <summary>
        /// 重なったセルのタブをセットアップする
        /// </summary>
        /// <param name="cellList"></param>
        /// <param name="status"></param>
        public void SetUpTabs(IList<DisplayCellBase> cellList, ICellLayerStatus status)
        {

            // Existing tabs are reused by renaming them, and new ones are appended only when the
            // list is longer. Example: with 2 tabs and 4 cells, tabs 0 and 1 are renamed and tabs
            // 2 and 3 are added.
            for (int index = 0; index < cellList.Count; index++)
            {
                if (index >= DupCellsTabControl.TabPages.Count)
                {
                    DupCellsTabControl.TabPages.Add(cellList[index].CellName);
                    enableDoubleBuffering(DupCellsTabControl.TabPages[DupCellsTabControl.TabPages.Count - 1]);
                }
                else
                {
                    DupCellsTabControl.TabPages[index].Text = cellList[index].CellName;
                }
            }
            // Surplus tabs are trimmed from the end, and the loop stops before index 0, so one tab
            // always remains; for an empty list its caption is left unchanged. Example: 5 tabs and
            // 3 cells removes indexes 4 and then 3.
            for (int index = DupCellsTabControl.TabPages.Count - 1; index > 0; index--)
            {
                if (index >= cellList.Count)
                {
                    DupCellsTabControl.TabPages.RemoveAt(index);
                }
            }
            // The handler is detached while the state is synced from the business, so this
            // assignment does not re-run SelectAllCell or AllRemoveSelectCell and UpdateMainForm.
            OrderAllCheckBox.CheckedChanged -= new System.EventHandler(this.OrderAllCheckBox_CheckedChanged);
            OrderAllCheckBox.Checked = this._business.IsAllCellSelected();
            OrderAllCheckBox.CheckedChanged += new System.EventHandler(this.OrderAllCheckBox_CheckedChanged);
            SuspendLayout();
            // Resets the view to the first tab after the page list has changed.
            DupCellsTabControl.SelectedIndex = 0;
            ResumeLayout();
        }
        //ダブルバッファーを有効にするメソッド
        private void enableDoubleBuffering(TabPage tab)
        {
            //タブ内に配置したコントロールだけダブルバッファーを有効とする
            tab.GetType().InvokeMember(
                        "DoubleBuffered",
                        BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty,
                        null,
                        tab,
                        new object[] { true });

        }

        /// <summary>
        /// ページのセルに関する情報を表示する
        /// </summary>
        /// <param name="cell"></param>
        public void ShowPageInfo(DisplayCellBase cell)
        {
            // DatasetNameLabel doubles as the current cell's key, because
            // OrderCheckBox_CheckedChanged reads the name back from it.
            this.DatasetNameLabel.Text = cell.CellName;
            this.CellTitleLabel.Text = _business.GetTitle(cell.CellName);
            this.CellLevelLabel.Text = StringUtil.GetCellLevel(cell.Level);

            // A WinForms control has a single parent, so adding the shared panel to the selected
            // page moves it out of whichever tab held it before. Every page therefore shows the
            // same labels, map and buttons.
            DupCellsTabControl.TabPages[DupCellsTabControl.SelectedIndex].Controls.Add(pnlCellInfo);
            this.SplitDetailButton.Visible = ( typeof(DisplayQuadrantCell).Name == "cell");
            // Detached so that loading the stored selection does not call AddSelectedCell or
            // RemoveSelectedCell and UpdateMainForm.
            OrderCheckBox.CheckedChanged -= new System.EventHandler(this.OrderCheckBox_CheckedChanged);
            OrderCheckBox.Checked = _business.IsSelected(cell.CellName);
            OrderCheckBox.CheckedChanged += new System.EventHandler(this.OrderCheckBox_CheckedChanged);
        }

        #endregion
        #region イベントハンドラ
        /// <summary>
        /// タブを選択した場合にそのセルのデータを表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DupCellsTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tab index is passed as it is; it matches the position in cellList because
            // SetUpTabs creates the tabs in list order.
            _business.SelectCell(DupCellsTabControl.SelectedIndex);
        }
        /// <summary>
        /// 閉じるボタンを選択した場合に画面を閉じるように
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 個別の選択チェックボックスを選択した場合に注文対象をチェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The cell name comes from DatasetNameLabel, so it refers to the page last shown by
            // ShowPageInfo.
            CheckBox cb = (CheckBox)sender;
            if (cb.Checked)
            {
                _business.AddSelectedCell(DatasetNameLabel.Text);
            }
            else
            {
                _business.RemoveSelectedCell(DatasetNameLabel.Text);
            }
            // The main form is refreshed after every single add or remove.
            _business.UpdateMainForm();
        }
        /// <summary>
        /// チェックボックスを選択した場合に注文対象を全件選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderAllCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (OrderAllCheckBox.Checked)
            {
                _business.SelectAllCell();
                _business.UpdateMainForm();
            }
            else
            {
                _business.AllRemoveSelectCell();
                _business.UpdateMainForm();
            }
            // 表示中のページのチェックも合わせる（全選択しても「このセルを注文する」が外れたままだった）
            OrderCheckBox.CheckedChanged -= new System.EventHandler(this.OrderCheckBox_CheckedChanged);
            // The page checkbox is set while its handler is detached, so the per-cell add or
            // remove does not run a second time after the bulk change.
            OrderCheckBox.Checked = OrderAllCheckBox.Checked;
            OrderCheckBox.CheckedChanged += new System.EventHandler(this.OrderCheckBox_CheckedChanged);
        }
        /// <summary>
        /// ズームインボタンで地図をズームイン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZoomInButton_Click(object sender, EventArgs e)
        {

            // Zooming is handled entirely by the DotSpatial map control; the business layer is not
            // involved.
            CellInfoMap.ZoomIn();
        }
        /// <summary>
        /// ズームアウトボタンで地図をズームアウト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZoomOutButton_Click(object sender, EventArgs e)
        {

            CellInfoMap.ZoomOut();
        }
        #endregion

        /// <summary>
        /// フォントを指定されたサイズに変更する
        /// </summary>
        /// <param name="fontSize"></param>
        private void changeFontSize(int fontSize)
        {
            // Only these controls are resized; the title and dataset name labels and the zoom
            // buttons keep their designer fonts.
            ControlUtil.ChangeFontSize(this.CellLevelLabel, fontSize);
            ControlUtil.ChangeFontSize(this.CellLevelTitleLabel, fontSize);
            ControlUtil.ChangeFontSize(this.SplitDetailButton, fontSize);
            ControlUtil.ChangeFontSize(this.CloseButton, fontSize);
            ControlUtil.ChangeFontSize(this.GuideLabel, fontSize);
            ControlUtil.ChangeFontSize(this.OrderCheckBox, fontSize);
            ControlUtil.ChangeFontSize(this.OrderAllCheckBox, fontSize);
            ControlUtil.ChangeFontSize(this.DupCellsTabControl, fontSize);

        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DupCellForm));
            this.DupCellsTabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnlCellInfo = new System.Windows.Forms.Panel();
            this.ZoomOutButton = new System.Windows.Forms.Button();
            this.ZoomInButton = new System.Windows.Forms.Button();
            this.OrderCheckBox = new System.Windows.Forms.CheckBox();
            this.SplitDetailButton = new System.Windows.Forms.Button();
            this.GuideLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CellInfoMap = new DotSpatial.Controls.Map();
            this.CellLevelLabel = new System.Windows.Forms.Label();
            this.CellLevelTitleLabel = new System.Windows.Forms.Label();
            this.CellTitleLabel = new System.Windows.Forms.Label();
            this.DatasetNameLabel = new System.Windows.Forms.Label();
            this.CloseButton = new System.Windows.Forms.Button();
            this.OrderAllCheckBox = new System.Windows.Forms.CheckBox();
            this.DupCellsTabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnlCellInfo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DupCellsTabControl
            // 
            resources.ApplyResources(this.DupCellsTabControl, "DupCellsTabControl");
            this.DupCellsTabControl.Controls.Add(this.tabPage1);
            this.DupCellsTabControl.Name = "DupCellsTabControl";
            this.DupCellsTabControl.SelectedIndex = 0;
            this.DupCellsTabControl.SelectedIndexChanged += new System.EventHandler(this.DupCellsTabControl_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.pnlCellInfo);
            this.tabPage1.Name = "tabPage1";
            // 
            // pnlCellInfo
            // 
            resources.ApplyResources(this.pnlCellInfo, "pnlCellInfo");
            this.pnlCellInfo.Controls.Add(this.ZoomOutButton);
            this.pnlCellInfo.Controls.Add(this.ZoomInButton);
            this.pnlCellInfo.Controls.Add(this.OrderCheckBox);
            this.pnlCellInfo.Controls.Add(this.SplitDetailButton);
            this.pnlCellInfo.Controls.Add(this.GuideLabel);
            this.pnlCellInfo.Controls.Add(this.panel1);
            this.pnlCellInfo.Controls.Add(this.CellLevelLabel);
            this.pnlCellInfo.Controls.Add(this.CellLevelTitleLabel);
            this.pnlCellInfo.Controls.Add(this.CellTitleLabel);
            this.pnlCellInfo.Controls.Add(this.DatasetNameLabel);
            this.pnlCellInfo.Name = "pnlCellInfo";
            // 
            // ZoomOutButton
            // 
            resources.ApplyResources(this.ZoomOutButton, "ZoomOutButton");
            this.ZoomOutButton.BackColor = System.Drawing.Color.White;
            this.ZoomOutButton.Name = "ZoomOutButton";
            this.ZoomOutButton.UseVisualStyleBackColor = false;
            this.ZoomOutButton.Click += new System.EventHandler(this.ZoomOutButton_Click);
            // 
            // ZoomInButton
            // 
            resources.ApplyResources(this.ZoomInButton, "ZoomInButton");
            this.ZoomInButton.BackColor = System.Drawing.Color.White;
            this.ZoomInButton.Name = "ZoomInButton";
            this.ZoomInButton.UseVisualStyleBackColor = false;
            this.ZoomInButton.Click += new System.EventHandler(this.ZoomInButton_Click);
            // 
            // OrderCheckBox
            // 
            resources.ApplyResources(this.OrderCheckBox, "OrderCheckBox");
            this.OrderCheckBox.Name = "OrderCheckBox";
            this.OrderCheckBox.UseVisualStyleBackColor = true;
            this.OrderCheckBox.CheckedChanged += new System.EventHandler(this.OrderCheckBox_CheckedChanged);
            // 
            // SplitDetailButton
            // 
            resources.ApplyResources(this.SplitDetailButton, "SplitDetailButton");
            this.SplitDetailButton.Name = "SplitDetailButton";
            this.SplitDetailButton.UseVisualStyleBackColor = true;
            // 
            // GuideLabel
            // 
            resources.ApplyResources(this.GuideLabel, "GuideLabel");
            this.GuideLabel.Name = "GuideLabel";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.CellInfoMap);
            this.panel1.Name = "panel1";
            // 
            // CellInfoMap
            // 
            resources.ApplyResources(this.CellInfoMap, "CellInfoMap");
            this.CellInfoMap.AllowDrop = true;
            this.CellInfoMap.BackColor = System.Drawing.Color.White;
            this.CellInfoMap.CollectAfterDraw = false;
            this.CellInfoMap.CollisionDetection = false;
            this.CellInfoMap.ExtendBuffer = false;
            this.CellInfoMap.FunctionMode = DotSpatial.Controls.FunctionMode.None;
            this.CellInfoMap.IsBusy = false;
            this.CellInfoMap.IsZoomedToMaxExtent = false;
            this.CellInfoMap.Legend = null;
            this.CellInfoMap.Name = "CellInfoMap";
            this.CellInfoMap.ProgressHandler = null;
            this.CellInfoMap.ProjectionModeDefine = DotSpatial.Controls.ActionMode.Prompt;
            this.CellInfoMap.ProjectionModeReproject = DotSpatial.Controls.ActionMode.Prompt;
            this.CellInfoMap.RedrawLayersWhileResizing = false;
            this.CellInfoMap.SelectionEnabled = true;
            this.CellInfoMap.ZoomOutFartherThanMaxExtent = false;
            // 
            // CellLevelLabel
            // 
            resources.ApplyResources(this.CellLevelLabel, "CellLevelLabel");
            this.CellLevelLabel.Name = "CellLevelLabel";
            // 
            // CellLevelTitleLabel
            // 
            resources.ApplyResources(this.CellLevelTitleLabel, "CellLevelTitleLabel");
            this.CellLevelTitleLabel.Name = "CellLevelTitleLabel";
            // 
            // CellTitleLabel
            // 
            resources.ApplyResources(this.CellTitleLabel, "CellTitleLabel");
            this.CellTitleLabel.Name = "CellTitleLabel";
            // 
            // DatasetNameLabel
            // 
            resources.ApplyResources(this.DatasetNameLabel, "DatasetNameLabel");
            this.DatasetNameLabel.Name = "DatasetNameLabel";
            // 
            // CloseButton
            // 
            resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // OrderAllCheckBox
            // 
            resources.ApplyResources(this.OrderAllCheckBox, "OrderAllCheckBox");
            this.OrderAllCheckBox.Name = "OrderAllCheckBox";
            this.OrderAllCheckBox.UseVisualStyleBackColor = true;
            this.OrderAllCheckBox.CheckedChanged += new System.EventHandler(this.OrderAllCheckBox_CheckedChanged);
            // 
            // DupCellForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OrderAllCheckBox);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.DupCellsTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DupCellForm";
            this.VisibleChanged += new System.EventHandler(this.DupCellForm_VisibleChanged);
            this.DupCellsTabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.pnlCellInfo.ResumeLayout(false);
            this.pnlCellInfo.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Public so that code outside the form can reach the tab control and the map; the other
        /// controls stay private.
        /// </summary>
        public TabControl DupCellsTabControl;
        private TabPage tabPage1;
        private Panel pnlCellInfo;
        private Panel panel1;
        public Map CellInfoMap;
        private Label CellLevelLabel;
        private Label CellLevelTitleLabel;
        private Label CellTitleLabel;
        private Label DatasetNameLabel;
        private Button CloseButton;
        private Label GuideLabel;
        private Button SplitDetailButton;
        private CheckBox OrderCheckBox;
        private CheckBox OrderAllCheckBox;
        private Button ZoomOutButton;
        private Button ZoomInButton;
    }
}
