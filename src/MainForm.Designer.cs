using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

using CellSelect.BaseLayer;
using CellSelect.Business;
using CellSelect.CellSelectUserControl;
using CellSelect.Datas;
using CellSelect.Util;
using CellSelect.Message;

using DotSpatial.Data;
using DotSpatial.Topology;
using DotSpatial.Projections;
using DotSpatial.Symbology;
using DotSpatial.Controls;

namespace CellSelect
{
    public class MainForm : Form
    {
        /// <summary>
        /// ベースマップ変更Helper
        /// </summary>
        public BaseLayerChanger BaseLayerChanger { get; set; }

        /// <summary>ユーザー操作不可情報が格納された変数</summary>
        MainFormControlsBusiness  _mainFormControlsBiz;

        #region Variables

        /// <summary>
        /// セルレベルCheckBoxのリスト
        /// </summary>
        IList<CheckBox> _checkCellLevels;

        /// <summary>
        /// セル選択モードRadioButtonリスト
        /// </summary>
        IList<RadioButton> _selectModeRadioButtonList;

        /// <summary>
        /// 検索ダイアログのキーワードクリアボタンヘルパー
        /// </summary>
        TextClearButton _addressSearchWordClearButton;

        /// <summary>
        /// 地図
        /// </summary>
        public DotSpatial.Controls.Map mapMain;

        /// <summary>
        /// フォントサイズ変更対象のコントロール
        /// </summary>
        private Control[] _controls;

        private Image _selectModeBackImage;
        private Image _checkedImage;
        private Image _uncheckedImage;
        private Image _checkedMouseOverImage;
        private Image _uncheckedMouseOverImage;
        private Image _hidePanelImage;
        private Image _showPanelImage;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 地図のデフォルトパネル幅(ピクセル)
        /// </summary>
        private int _defaultPanelWidth = 450;

        #endregion Variables

        #region 構築

        /// <summary>
        /// 初期化
        /// </summary>
        public MainForm(CellSelect.Business.MainFormControlsBusiness business)
        {
            InitializeComponent();
            this._mainFormControlsBiz = business;
            configure();
        }

        #endregion 構築

        #region Events

        private void MainForm_Load(object sender, EventArgs e)
        {
            this.mapMain.ResetBuffer();
        }

        #endregion Events


        void configure()
        {
            //各コントロールを表示の上下/左右順で配置する
            _checkCellLevels = new List<CheckBox>() { displayOverviewCheckBox, displayGeneralCheckBox, displayCoastalCheckBox, displayApproachCheckBox, displayHarborCheckBox, displayBerthingCheckBox };
            _selectModeRadioButtonList = new List<RadioButton>() { mapRadioButton, cellListRadioButton, areaRadioButton, harborNameRadioButton, routeRadioButton, paperChartRadioButton };

            displayOrverViewToolStripMenuItem.Tag = displayOverviewCheckBox;
            displayPublicReleaseToolStripMenuItem.Tag = displayGeneralCheckBox;
            displayCoastalVoyageToolStripMenuItem.Tag = displayCoastalCheckBox;
            displayApproachToolStripMenuItem.Tag = displayApproachCheckBox;
            displayEnteringTheHarborToolStripMenuItem.Tag = displayHarborCheckBox;
            displayAnchorToolStripMenuItem.Tag = displayBerthingCheckBox;

            selectFromMapToolStripMenuItem.Tag = mapRadioButton;
            selectFromCellListToolStripMenuItem.Tag = cellListRadioButton;
            selectFromRouteToolStripMenuItem.Tag = routeRadioButton;
            selectFromAreaToolStripMenuItem.Tag = areaRadioButton;
            selectFromHarborToolStripMenuItem.Tag = harborNameRadioButton;
            selectFromPaperChartToolStripMenuItem.Tag = paperChartRadioButton;

            mapRadioButton.Tag = selectFromMapToolStripMenuItem;
            cellListRadioButton.Tag = selectFromCellListToolStripMenuItem;
            routeRadioButton.Tag = selectFromRouteToolStripMenuItem;
            areaRadioButton.Tag = selectFromAreaToolStripMenuItem;
            harborNameRadioButton.Tag = selectFromHarborToolStripMenuItem;
            paperChartRadioButton.Tag = selectFromPaperChartToolStripMenuItem;

            _selectModeBackImage = Properties.Resources.セル選択モード背景;
            _checkedMouseOverImage = Properties.Resources.地図表示_on_over;
            _uncheckedMouseOverImage = Properties.Resources.地図表示_off_over;
            _checkedImage = Properties.Resources.地図表示_on;
            _uncheckedImage = Properties.Resources.地図表示_off;

            _hidePanelImage = Properties.Resources.幅_引っ込み;
            _showPanelImage = Properties.Resources.幅_出現;

            _addressSearchWordClearButton = new TextClearButton(this.addressTextBox, clearAddressList);

            shopToolStripMenuItem.Visible = _mainFormControlsBiz.Status.AppMode != AppMode.User;
            importOrderToolStripMenuItem.Visible = _mainFormControlsBiz.Status.AppMode != AppMode.User;
        }

        /// <summary>
        /// 地図ラジオボタンチェック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mapRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            changeCellSelectMode(sender, CellSelectMode.Map);
        }

        /// <summary>
        /// セル一覧入力モードラジオボタンチェック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cellListRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            changeCellSelectMode(sender, CellSelectMode.List);
        }

        /// <summary>
        /// ルートラジオボタンチェック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void routeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            changeCellSelectMode(sender, CellSelectMode.Route);
        }

        /// <summary>
        /// エリアラジオボタンチェック時の処理
        /// </summary>
        private void areaRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            changeCellSelectMode(sender, CellSelectMode.Area);
        }

        /// <summary>
        /// 港名ラジオボタンチェック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void harborNameRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            changeCellSelectMode(sender, CellSelectMode.Harbor);
        }

        /// <summary>
        /// 海図ラジオボタンチェック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void paperChartRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            changeCellSelectMode(sender, CellSelectMode.Chart);
        }

        /// <summary>
        /// セル選択モードボタンチェック状態が変更された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="mode"></param>
        private void changeCellSelectMode(object sender, CellSelectMode mode)
        {
            RadioButton rb = sender as RadioButton;

            if (rb.Checked)
            {
                rb.BackgroundImage = _selectModeBackImage;
                _mainFormControlsBiz.ChangeCellSelectMode(mode);
                this.RefreshCellSelectModeMenuItem();
            }
            else
            {
                rb.BackgroundImage = null;
            }
        }

        private void cartConfirmButton_Click(object sender, EventArgs e)
        {
            if (!_mainFormControlsBiz.ChangeOperationMode(OperationMode.Cart))
            {
                return;
            }
            _mainFormControlsBiz.ClearCurrentCell();
        }

        /// <summary>
        /// 検索キーワードテキストでEnterキーを押した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addressTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                SearchAddressOrHarborAsync();
            }
        }

        /// <summary>
        /// 住所検索パネルの表示/非表示を設定する
        /// </summary>
        /// <param name="isVisible"></param>
        public void SetVisibleAddressSearchPanel(bool isVisible)
        {
            addressSearchPanel.Visible = isVisible;
            addressListPanel.Visible = isVisible && addressListDataGridView.Rows.Count > 0;
        }

        /// <summary>
        /// 住所、港名検索ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addressOrHarborSearchButton_Click(object sender, EventArgs e)
        {
            SearchAddressOrHarborAsync();
        }

        /// <summary>
        /// 入力された地名、港名を検索する
        /// </summary>
        private async void SearchAddressOrHarborAsync()
        {
            if (string.IsNullOrWhiteSpace(addressTextBox.Text)) { return; }

            this.addressSearchButton.Enabled = false;
            this.addressListDataGridView.Rows.Clear();
            try
            {
                var items = await _mainFormControlsBiz.GetSearchAddressResultAsync(addressTextBox.Text);
                foreach (var item in items)
                {
                    this.addressListDataGridView.Rows.Add(item);
                }

                foreach (var item in _mainFormControlsBiz.GetSearchHarborResult(addressTextBox.Text))
                {
                   this.addressListDataGridView.Rows.Add(item);
                }

                this.addressListPanel.Visible = true;
            }
            catch (HttpRequestException ex)
            {
                StringBuilder stb = new StringBuilder(ex.Message);

                Exception innerEx = ex.InnerException;

                while (innerEx != null)
                {
                    stb.AppendLine();
                    stb.Append(innerEx.Message);

                    innerEx = innerEx.InnerException;
                }

                MessageBoxUtil.ShowError(stb.ToString());

            }
            finally {
                this.addressSearchButton.Enabled = true;
            }

        }

        /// <summary>
        /// 検索結果から選択された地名、港名を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectedAddressShowButton_Click(object sender, EventArgs e)
        {
            if (this.addressListDataGridView.SelectedRows.Count == 0) { return; }

            var xy = (this.addressListDataGridView.SelectedRows[0].Cells[2].Value as string).Split(',').Select(i => double.Parse(i)).ToArray();

            // 緯度、経度からwebメルカトルへ変換する.
            Reproject.ReprojectPoints(xy, null, ProjectionUtil.WGS84, ProjectionUtil.WebMerc, 0, 1);

            var pt = this.mapMain.ProjToPixel(new Coordinate(xy[0], xy[1]));

            var frameRect = this.mapMain.MapFrame.View;

            int currentX = frameRect.X + frameRect.Width / 2;
            int currentY = frameRect.Y + frameRect.Height / 2;

            this.mapMain.MapFrame.Pan(new System.Drawing.Point(pt.X - currentX, pt.Y - currentY));

            this.addressListPanel.Visible = false;
        }

        /// <summary>
        /// 結果リストパネルのクリア
        /// </summary>
        private void clearAddressList(object sender, EventArgs args)
        {
            this.addressListDataGridView.Rows.Clear();
            this.addressListPanel.Visible = false;
        }

        /// <summary>
        /// データ範囲表示コントロールクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void areaCheckBox_Click(object sender, EventArgs e)
        {
            this.areaCheckBox.Checked = !this.areaCheckBox.Checked;
            _mainFormControlsBiz.AreaLayerVisible(this.areaCheckBox.Checked);
            this.displayAreaToolStripMenuItem.Checked = this.areaCheckBox.Checked;
        }

        /// <summary>
        /// セル名表示コントロールクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void datasetNameCheckBox_Click(object sender, EventArgs e)
        {
            datasetNameCheckBox.Checked = !datasetNameCheckBox.Checked;
            _mainFormControlsBiz.ChangeDrawCellInfoState(datasetNameCheckBox.Checked);
            this.displayCellNameToolStripMenuItem.Checked = this.datasetNameCheckBox.Checked;
        }

        /// <summary>
        /// 港名表示コントロールクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void harborNameCheckBox_Click(object sender, EventArgs e)
        {
            harborNameCheckBox.Checked = !harborNameCheckBox.Checked;
            _mainFormControlsBiz.ChangeDrawHarborInfoState(null);
            this.displayHarborNameToolStripMenuItem.Checked = this.harborNameCheckBox.Checked;
        }

        /// <summary>
        /// セルレベル表示CheckBoxチェック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mapCellLevelCheckBox_Click(object sender, EventArgs e)
        {
            bool doDispaly;

            var chk = sender as CheckBox;
            var index = _checkCellLevels.IndexOf(chk);
            doDispaly = !chk.Checked;

            _mainFormControlsBiz.CellLayerVisible(index + 1, doDispaly);
            RefreshCellLevelCheckBoxAndMenuItem();
            _mainFormControlsBiz.interlockCellLevelToCellListPutInPanel();

        }

        /// <summary>
        /// Refresh the checkbox and menu which shows cell level checked or not.
        /// </summary>
        public void RefreshCellLevelCheckBoxAndMenuItem()
        {
            IList<bool> vlist = _mainFormControlsBiz.Status.LayerVisibleList;

            displayOverviewCheckBox.Checked = vlist[0];
            displayGeneralCheckBox.Checked = vlist[1];
            displayCoastalCheckBox.Checked = vlist[2];
            displayApproachCheckBox.Checked = vlist[3];
            displayHarborCheckBox.Checked = vlist[4];
            displayBerthingCheckBox.Checked = vlist[5];

            displayOrverViewToolStripMenuItem.Checked = vlist[0];
            displayPublicReleaseToolStripMenuItem.Checked = vlist[1];
            displayCoastalVoyageToolStripMenuItem.Checked = vlist[2];
            displayApproachToolStripMenuItem.Checked = vlist[3];
            displayEnteringTheHarborToolStripMenuItem.Checked = vlist[4];
            displayAnchorToolStripMenuItem.Checked = vlist[5];
        }

        /// <summary>
        /// Refresh the display menu items and check boxes from Status.
        /// </summary>
        public void RefreshDisplayMenuItem( )
        {
            var status = _mainFormControlsBiz.Status;

            RefreshFontSizeMenuItem();
            displayAreaToolStripMenuItem.Checked = status.AreaVisible;
            displayCellNameToolStripMenuItem.Checked = status.IsDrawCellInfo;
            displayHarborNameToolStripMenuItem.Checked = status.IsDrawHarborInfo;
            displayLonLatLineToolStripMenuItem.Checked = status.IsDrawLonLatLine;

            areaCheckBox.Checked = status.AreaVisible;
            areaCheckBox.Image = areaCheckBox.Checked ? _checkedImage : _uncheckedImage;
            datasetNameCheckBox.Checked = status.IsDrawCellInfo;
            datasetNameCheckBox.Image = datasetNameCheckBox.Checked ? _checkedImage : _uncheckedImage;
            harborNameCheckBox.Checked = status.IsDrawHarborInfo;
            harborNameCheckBox.Image = harborNameCheckBox.Checked ? _checkedImage : _uncheckedImage;
        }

        /// <summary>
        /// 標準背景地図メニューの選択時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StandardBackGroundMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ChangeBaseMap(BaseMapType.Shapefile);
            RefreshBackGroundMapTypeMenuItem();
        }

        private void geographicalCenterMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ChangeBaseMap(BaseMapType.GsiMaps);
            RefreshBackGroundMapTypeMenuItem();
        }

        private void openStreetMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ChangeBaseMap(BaseMapType.OpenStreetMap);
            RefreshBackGroundMapTypeMenuItem();
        }


        /// <summary>
        /// 背景地図切り替えメニュー
        /// </summary>
        public void RefreshBackGroundMapTypeMenuItem()
        {
            switch (_mainFormControlsBiz.Status.BaseMapType)
            {
                case BaseMapType.Shapefile:
                    selectBackGroundMapTypeMenuItem(StandardBackGroundMapToolStripMenuItem);
                    break;
                case BaseMapType.GsiMaps:
                    selectBackGroundMapTypeMenuItem(geographicalCenterMapToolStripMenuItem);
                    break;
                case BaseMapType.OpenStreetMap:
                    selectBackGroundMapTypeMenuItem(openStreetMapToolStripMenuItem);
                    break;
                default:
                    throw new InvalidOperationException();
            }
        }

        private void selectBackGroundMapTypeMenuItem(ToolStripMenuItem item)
        {
            foreach (var chk in new ToolStripMenuItem[] { StandardBackGroundMapToolStripMenuItem, geographicalCenterMapToolStripMenuItem, openStreetMapToolStripMenuItem })
            {
                if (item == chk) { chk.CheckState = CheckState.Indeterminate; }
                else { chk.CheckState = CheckState.Unchecked; }
            }
        }

        /// <summary>
        /// 設定・セル料金
        /// </summary>
        private void SettingsCellPriceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ShowCellPriceConfigForm();
        }

        /// <summary>
        /// 設定メニューのチェック状態をStatusに合わせて更新する。
        /// </summary>
        public void RefreshSettingsMenuItem()
        {
            var status = _mainFormControlsBiz.Status;

            offlineModeToolStripMenuItem.Checked = status.IsOfflineMode;
            showGuideOnStartUpToolStripMenuItem.Checked = !status.IsAvoidStartupGuide;
            checkUpdateOnStartUpToolStripMenuItem.Checked = !status.IsAvoidConfirmUpdate;
        }


        /// <summary>
        /// 文字列サイズを変更する
        /// </summary>
        /// <param name="fontSize">文字列サイズ</param>
        public void ChangeFontSize(int fontSize)
        {
            //メニューのフォントサイズも変更する。
            if (_controls == null)
            {
                _controls = new Control[] { menuStrip, addressCaptionLabel, addressListDataGridView, addressTextBox,
                                            selectedAddressShowButton, cellSelectModeLabel, areaCheckBox,
                                            datasetNameCheckBox, harborNameCheckBox, cartTitleLabel, contractPeriodOfCartComboBox,
                                            contractPeriodMonthOfCartLabel, cellPriceOfCartLabel, cellPriceUnitOfCart, cellCountOfCartLabel,
                                            cellCountOfCartUnitCaptionLabel, cartConfirmButton };
            }

            ControlUtil.ChangeFontSize(_controls, fontSize);

            foreach (CheckBox chk in _checkCellLevels)
            {
                ControlUtil.ChangeFontSize(chk, fontSize);
            }

            foreach (var rb in _selectModeRadioButtonList)
            {
                ControlUtil.ChangeFontSize(rb, fontSize);

            }
        }

        private void textSizeStandardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ChangeFontSizeType(FontSizeType.Middle);
            RefreshFontSizeMenuItem();
        }

        private void textSizeBigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ChangeFontSizeType(FontSizeType.Large);
            RefreshFontSizeMenuItem();
        }

        /// <summary>
        /// Refresh the font size menu check state to the setting saved in Status.
        /// </summary>
        public void RefreshFontSizeMenuItem()
        {
            switch (_mainFormControlsBiz.Status.FontSizeType)
            {
                case FontSizeType.Middle:
                    selectFontSizeMenuItem(textSizeStandardToolStripMenuItem);
                    break;
                case FontSizeType.Large:
                    selectFontSizeMenuItem(textSizeBigToolStripMenuItem);
                    break;
                default:
                    throw new InvalidOperationException();
            }
        }

        private void selectFontSizeMenuItem(ToolStripMenuItem item)
        {
            foreach (var chk in new ToolStripMenuItem[] { textSizeStandardToolStripMenuItem, textSizeBigToolStripMenuItem })
            {
                if (item == chk) { chk.CheckState = CheckState.Indeterminate; }
                else { chk.CheckState = CheckState.Unchecked; }
            }
        }

        private void importPaperChartNoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ImportChart();
        }

        private void importCellListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ImportCellList();
        }

        private void importOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ImportOrder();
        }

        private void importCellPermitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool order = true;
            _mainFormControlsBiz.ImportCellPermit(order);
        }

        private void importCellSelectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ImportCellSelect();
        }

        private void importChartNaviListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ImportChartNavi();
        }

        private void inputPurchasedCellToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool order = false;
            _mainFormControlsBiz.ImportCellPermit(order);
        }

        private void importRouteNssysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ImportRoute(RouteImportType.Nss);
        }

        private void importRoutePCStudioAlphaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ImportRoute(RouteImportType.Alpha);
        }

        private void importRouteTKeikiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ImportRoute(RouteImportType.TKeiki);
        }

        private void exportCellListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string folderPath = "";

            if (_mainFormControlsBiz.ExportCellList(out folderPath))
            {
                MessageBoxUtil.Show(string.Format(CommonStrings.MsgExportFinished, CommonStrings.CellList, folderPath));
            }

        }

        private void exportSelectCellToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ExportOrderInfo(true, false, true);
        }

        private void exportEstimatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filePath = string.Empty;

            if (_mainFormControlsBiz.ExportEstimation(ref filePath))
            {
                MessageBoxUtil.Show(string.Format(CommonStrings.MsgExportFinished, CommonStrings.EstimationFile, filePath));
            }
        }

        /// <summary>
        /// Exports selected Cell information from the Cart.
        /// カートから選択したセル情報を出力する。
        /// </summary>
        private void exportOrderOrCellSelectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ExportOrderInfo(false, true, false);
        }

        /// <summary>
        /// Edit the ToolStripMenuItems.
        /// </summary>
        public void EditToolStripMenuItem()
        {
            if (_mainFormControlsBiz.Status.AppMode == AppMode.User)
            {
                exportOrderOrCellSelectToolStripMenuItem.Text = MainFormStrings.ExportCellSelect;
            }
            else
            {
                exportOrderOrCellSelectToolStripMenuItem.Text = MainFormStrings.ExportOrder;
            }
        }

        /// <summary>
        /// 契約期間
        /// </summary>
        private void contractPeriodOfCartComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            _mainFormControlsBiz.Status.LicenseInfo.ContractPeriod = int.Parse(contractPeriodOfCartComboBox.Text);

            _mainFormControlsBiz.UpdateCartSummaryPanel();
        }

        private void copyDisplayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.CaptureScreenShot(this.mapMain);

            MessageBoxUtil.Show(MainFormStrings.MsgScreenShot);
        }

        /// <summary>
        /// セル選択モードをセット
        /// </summary>
        private void menuCellSelectMode_Click(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem mi in new ToolStripMenuItem[] { selectFromMapToolStripMenuItem, selectFromCellListToolStripMenuItem, selectFromRouteToolStripMenuItem, selectFromAreaToolStripMenuItem, selectFromHarborToolStripMenuItem, selectFromPaperChartToolStripMenuItem })
            {
                if (sender == mi)
                {
                    mi.CheckState = CheckState.Indeterminate;
                    ((RadioButton)mi.Tag).Checked = true;
                }
                else
                {
                    mi.CheckState = CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Refresh checkboxes which are checked in form.
        /// 現在のModeにあわせて、menu画面のチェックをつける
        /// </summary>
        public void RefreshCellSelectModeMenuItem()
        {
            foreach (RadioButton item in this._selectModeRadioButtonList)
            {
                if (item.Checked)
                {
                    ((ToolStripMenuItem)(item.Tag)).CheckState = CheckState.Indeterminate;
                }
                else
                {
                    ((ToolStripMenuItem)(item.Tag)).CheckState = CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// セルレベル切り替え
        /// </summary>
        private void menuCellLevel_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = sender as ToolStripMenuItem;
            CheckBox chk = (CheckBox)mi.Tag;

            var index = _checkCellLevels.IndexOf(chk);

            chk.Checked = mi.Checked;
            _mainFormControlsBiz.CellLayerVisible(index + 1, mi.Checked);
            RefreshCellLevelCheckBoxAndMenuItem();
            _mainFormControlsBiz.interlockCellLevelToCellListPutInPanel();
        }

        private void displayDataRangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.AreaLayerVisible(!this.areaCheckBox.Checked);
            this.areaCheckBox.Checked = this.displayAreaToolStripMenuItem.Checked;
        }

        private void displayCellNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ChangeDrawCellInfoState(null);
            this.datasetNameCheckBox.Checked = this.displayCellNameToolStripMenuItem.Checked;
        }

        private void displayHarborNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ChangeDrawHarborInfoState(null);
            this.harborNameCheckBox.Checked = this.displayHarborNameToolStripMenuItem.Checked;
        }

        private void displayGraticuleLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ChangeDrawLonLatLineState(null);
        }

        private void displayPurchasedCellToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ChangeDrawPurchaseCellState(null);
        }

        private void offlineModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ChangeOfflineModeState(null);
        }

        private void showGuideOnStartUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ChangeGuideOnStartUpState(null);
        }

        private void checkUpdateOnStartUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ChangeConfirmUpdateOnStartUpState(null);
        }

        /// <summary>
        /// 右サイドパネルの表示/非表示切り替え
        /// </summary>
        private void showRightPanelButton_Click(object sender, EventArgs e)
        {
            if (this.mainSpatialDockManager.SplitterDistance + 10 < this.mainSpatialDockManager.Width)
            {
                this.mainSpatialDockManager.SplitterDistance = this.mainSpatialDockManager.Width;
                this.showRightPanelButton.Image = _showPanelImage;
            }
            else
            {
                this.mainSpatialDockManager.SplitterDistance = this.mainSpatialDockManager.Width - _defaultPanelWidth;
                this.showRightPanelButton.Image = _hidePanelImage;
            }
        }

        private void zoomOutButton_Click(object sender, EventArgs e)
        {
            this.mapMain.ZoomOut();
        }

        private void zoomInButton_Click(object sender, EventArgs e)
        {
            this.mapMain.ZoomIn();
        }

        private void upButton_Click(object sender, EventArgs e)
        {
            var oldExtent = this.mapMain.ViewExtents;
            var newExtent = new Extent()
            {
                X = oldExtent.X,
                Y = oldExtent.Y + (oldExtent.Height / 4),
                Width = oldExtent.Width,
                Height = oldExtent.Height,
            };
            this.mapMain.ViewExtents = newExtent;
        }

        private void leftButton_Click(object sender, EventArgs e)
        {
            var oldExtent = this.mapMain.ViewExtents;
            var newExtent = new Extent()
            {
                X = oldExtent.X - (oldExtent.Width / 4),
                Y = oldExtent.Y,
                Width = oldExtent.Width,
                Height = oldExtent.Height,
            };
            this.mapMain.ViewExtents = newExtent;
        }

        private void downButton_Click(object sender, EventArgs e)
        {
            var oldExtent = this.mapMain.ViewExtents;
            var newExtent = new Extent()
            {
                X = oldExtent.X,
                Y = oldExtent.Y - (oldExtent.Height / 4),
                Width = oldExtent.Width,
                Height = oldExtent.Height,
            };
            this.mapMain.ViewExtents = newExtent;
        }

        private void rightButton_Click(object sender, EventArgs e)
        {
            var oldExtent = this.mapMain.ViewExtents;
            var newExtent = new Extent()
            {
                X = oldExtent.X + (oldExtent.Width / 4),
                Y = oldExtent.Y,
                Width = oldExtent.Width,
                Height = oldExtent.Height,
            };
            this.mapMain.ViewExtents = newExtent;
        }

        private void zoomToExtendButton_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.RectZoom();
        }


        private void newOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ChangeOrderModeToNew();

            this.displayPurchasedCellToolStripMenuItem.Checked = false;

        }

        private void addOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ChangeOrderModeToAdd();
        }


        /// <summary>
        /// オフラインモードに対応して、メニューの中機能を制御する。
        /// </summary>
        /// <param name="isOffline"></param>
        public void SetMenuOfflineMode(bool isOffline)
        {
            this.geographicalCenterMapToolStripMenuItem.Enabled = !isOffline;
            this.openStreetMapToolStripMenuItem.Enabled = !isOffline;
            this.onlineUpdateToolStripMenuItem.Enabled = !isOffline;
            this.readUpdateFileToolStripMenuItem.Enabled = !isOffline;
        }

        /// <summary>
        /// 地名検索の検索結果一覧がDoubleClickされた時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addressListDataGridView_DoubleClick(object sender, EventArgs e)
        {
        }

        private void HelpSelectModeButton_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ShowGuide();
        }

        /// <summary>
        /// Operated when CheckBox.CheckedChanged event.
        /// チェック表示のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            bool mouseOverHere = chk.ClientRectangle.Contains(chk.PointToClient(Cursor.Position));

            if (chk.Checked)
            {
                chk.Image = mouseOverHere ? _checkedMouseOverImage : _checkedImage;
            }
            else
            {
                chk.Image = mouseOverHere ? _uncheckedMouseOverImage : _uncheckedImage;
            }
        }

        /// <summary>
        /// Operated when mouse pointer enter the CheckBox.
        /// チェック表示のマウスon,off
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_MouseEnter(object sender, EventArgs e)
        {
            (sender as CheckBox).Image = (sender as CheckBox).Checked ? _checkedMouseOverImage : _uncheckedMouseOverImage;
        }

        /// <summary>
        /// Operated when mouse pointer leave the CheckBox.
        /// チェック表示のマウスon,off
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_MouseLeave(object sender, EventArgs e)
        {
            (sender as CheckBox).Image = (sender as CheckBox).Checked ? _checkedImage : _uncheckedImage;
        }


        /// <summary>
        /// 地名検索の結果リストでセルがクリックされた時の処理 地名を再表示
        /// </summary>
        private void addressListDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.addressListDataGridView.SelectedRows.Count == 0) { return; }

            var xy = (this.addressListDataGridView.SelectedRows[0].Cells[2].Value as string).Split(',').Select(i => double.Parse(i)).ToArray();

            // 緯度、経度からwebメルカトルへ変換する.
            Reproject.ReprojectPoints(xy, null, ProjectionUtil.WGS84, ProjectionUtil.WebMerc, 0, 1);

            var frameRect = this.mapMain.MapFrame.View;
            double pixelToDegreeScaleSlightFactor = 200d;
            Extent newExtent = new Extent(new double[] {
                xy[0] - (pixelToDegreeScaleSlightFactor * frameRect.Width)
                ,xy[1] - (pixelToDegreeScaleSlightFactor * frameRect.Height)
                ,xy[0] + (pixelToDegreeScaleSlightFactor * frameRect.Width)
                ,xy[1] + (pixelToDegreeScaleSlightFactor * frameRect.Height) });
            ((IFrame)this.mapMain.MapFrame).ViewExtents = newExtent;
            this.addressListPanel.Visible = false;

        }


        void varsionInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var aboutbox = new AboutBox(_mainFormControlsBiz.Storage);
            aboutbox.ShowDialog(this);
            aboutbox.Dispose();
        }

        private void onlineUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.ExecuteOnlineUpdate();
        }

        private void readUpdateFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.downloadInstaller();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fired before the MainForm is dismissed.
        /// //プログラム更新中は、終了のダイヤログ自体が表示しない。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_mainFormControlsBiz.Status.IsUpdating && MessageBoxUtil.ShowOKCancel(MainFormStrings.MsgConfirmClose) == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 購入セルがなしの場合は、購入セルを無効にする。
        /// </summary>
        private void displayToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            displayPurchasedCellToolStripMenuItem.Enabled = _mainFormControlsBiz.Status.PurchasedCellList.Any();
        }

        private void displayCartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_mainFormControlsBiz.ChangeOperationMode(OperationMode.Cart))
            {
                return;
            }
            _mainFormControlsBiz.ClearCurrentCell();
        }


        private void orderToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            displayCartToolStripMenuItem.Enabled = _mainFormControlsBiz.Status.OperationMode == OperationMode.CellSelect;
        }

        private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            importRouteToolStripMenuItem.Enabled = _mainFormControlsBiz.Status.OperationMode == OperationMode.CellSelect;
        }

        private void selectCellToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            bool canSelect = _mainFormControlsBiz.Status.OperationMode == OperationMode.CellSelect;
            selectFromMapToolStripMenuItem.Enabled = canSelect;
            selectFromAreaToolStripMenuItem.Enabled = canSelect;
            selectFromRouteToolStripMenuItem.Enabled = canSelect;
            selectFromCellListToolStripMenuItem.Enabled = canSelect;
            selectFromHarborToolStripMenuItem.Enabled = canSelect;
            selectFromPaperChartToolStripMenuItem.Enabled = canSelect;
        }

        private void settingsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            var status = _mainFormControlsBiz.Status;

            offlineModeToolStripMenuItem.Checked = status.IsOfflineMode;
            showGuideOnStartUpToolStripMenuItem.Checked = !status.IsAvoidStartupGuide;
            checkUpdateOnStartUpToolStripMenuItem.Checked = !status.IsAvoidConfirmUpdate;
        }

        /// <summary>
        /// Open the simple manual.
        /// 簡易マニュアルを開く
        /// </summary>
        private void simpleManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.OpenManualFile(false);
        }

        /// <summary>
        /// Open the detail manual.
        /// 詳細マニュアル。
        /// </summary>
        private void detailManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.OpenManualFile(true); 
            
        }

        /// <summary>
        /// Display the whole map.
        /// </summary>
        private void displayAllMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _mainFormControlsBiz.DisplayAllMap();
        }


        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mainSpatialDockManager = new DotSpatial.Controls.SpatialDockManager();
            this.showRightPanelButton = new CellSelect.CellSelectUserControl.NoFocusedButton(this.components);
            this.addressListPanel = new System.Windows.Forms.Panel();
            this.addressListDataGridView = new System.Windows.Forms.DataGridView();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coordinateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addressListActionPanel = new System.Windows.Forms.Panel();
            this.selectedAddressShowButton = new System.Windows.Forms.Button();
            this.addressSearchPanel = new System.Windows.Forms.Panel();
            this.addressTextBox = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.addressSearchButton = new System.Windows.Forms.Button();
            this.addressCaptionLabel = new System.Windows.Forms.Label();
            this.leftButton = new System.Windows.Forms.Button();
            this.rightButton = new System.Windows.Forms.Button();
            this.downButton = new System.Windows.Forms.Button();
            this.upButton = new System.Windows.Forms.Button();
            this.zoomToExtendButton = new System.Windows.Forms.Button();
            this.zoomInButton = new System.Windows.Forms.Button();
            this.zoomOutButton = new System.Windows.Forms.Button();
            this.harborNameCheckBox = new System.Windows.Forms.CheckBox();
            this.datasetNameCheckBox = new System.Windows.Forms.CheckBox();
            this.areaCheckBox = new System.Windows.Forms.CheckBox();
            this.displayBerthingCheckBox = new System.Windows.Forms.CheckBox();
            this.displayHarborCheckBox = new System.Windows.Forms.CheckBox();
            this.displayApproachCheckBox = new System.Windows.Forms.CheckBox();
            this.displayCoastalCheckBox = new System.Windows.Forms.CheckBox();
            this.displayGeneralCheckBox = new System.Windows.Forms.CheckBox();
            this.displayOverviewCheckBox = new System.Windows.Forms.CheckBox();
            this.selectBusinessMainPanel = new System.Windows.Forms.Panel();
            this.selectSpatialDockManager = new DotSpatial.Controls.SpatialDockManager();
            this.borderBottomPanel = new System.Windows.Forms.Panel();
            this.borderTopPanel = new System.Windows.Forms.Panel();
            this.cartSummaryPanel = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cellPriceUnitOfCart = new System.Windows.Forms.Label();
            this.cellPriceOfCartLabel = new System.Windows.Forms.Label();
            this.cellCountOfCartUnitCaptionLabel = new System.Windows.Forms.Label();
            this.cellCountOfCartLabel = new System.Windows.Forms.Label();
            this.contractPeriodMonthOfCartLabel = new System.Windows.Forms.Label();
            this.contractPeriodOfCartComboBox = new System.Windows.Forms.ComboBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cartTitleLabel = new System.Windows.Forms.Label();
            this.cartConfirmPanel = new System.Windows.Forms.Panel();
            this.cartConfirmButton = new System.Windows.Forms.Button();
            this.cellSelectPanel = new System.Windows.Forms.Panel();
            this.modeSelectTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.paperChartRadioButton = new System.Windows.Forms.RadioButton();
            this.harborNameRadioButton = new System.Windows.Forms.RadioButton();
            this.cellListRadioButton = new System.Windows.Forms.RadioButton();
            this.mapRadioButton = new System.Windows.Forms.RadioButton();
            this.areaRadioButton = new System.Windows.Forms.RadioButton();
            this.routeRadioButton = new System.Windows.Forms.RadioButton();
            this.TitlePanel = new System.Windows.Forms.Panel();
            this.HelpButtonPanel = new System.Windows.Forms.Panel();
            this.HelpSelectModeButton = new System.Windows.Forms.Button();
            this.cellSelectModeLabel = new System.Windows.Forms.Label();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.importCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importCellListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importCellSelectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importChartNaviListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importCellPermitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputPurchasedCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importRouteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importRouteNssysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importRoutePCStudioAlphaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importRouteTKeikiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importPaperChartNoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exportCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportCellListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSelectCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportEstimatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.copyDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectFromMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectFromAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectFromRouteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectFromCellListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectFromHarborToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectFromPaperChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayOrverViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayPublicReleaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayCoastalVoyageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayApproachToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayEnteringTheHarborToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayAnchorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayCellNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayHarborNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.displayLonLatLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayPurchasedCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.displayAllMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.orderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayCartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportOrderOrCellSelectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backGroundMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StandardBackGroundMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.geographicalCenterMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openStreetMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textSizeStandardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textSizeBigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.offlineModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showGuideOnStartUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkUpdateOnStartUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsCellPriceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simpleManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readUpdateFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.varsionInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mainSpatialDockManager)).BeginInit();
            this.mainSpatialDockManager.Panel1.SuspendLayout();
            this.mainSpatialDockManager.Panel2.SuspendLayout();
            this.mainSpatialDockManager.SuspendLayout();
            this.addressListPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addressListDataGridView)).BeginInit();
            this.addressListActionPanel.SuspendLayout();
            this.addressSearchPanel.SuspendLayout();
            this.selectBusinessMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectSpatialDockManager)).BeginInit();
            this.selectSpatialDockManager.SuspendLayout();
            this.cartSummaryPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.cartConfirmPanel.SuspendLayout();
            this.cellSelectPanel.SuspendLayout();
            this.modeSelectTableLayoutPanel.SuspendLayout();
            this.TitlePanel.SuspendLayout();
            this.HelpButtonPanel.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainSpatialDockManager
            // 
            resources.ApplyResources(this.mainSpatialDockManager, "mainSpatialDockManager");
            this.mainSpatialDockManager.Name = "mainSpatialDockManager";
            // 
            // mainSpatialDockManager.Panel1
            // 
            this.mainSpatialDockManager.Panel1.Controls.Add(this.showRightPanelButton);
            this.mainSpatialDockManager.Panel1.Controls.Add(this.addressListPanel);
            this.mainSpatialDockManager.Panel1.Controls.Add(this.addressSearchPanel);
            this.mainSpatialDockManager.Panel1.Controls.Add(this.leftButton);
            this.mainSpatialDockManager.Panel1.Controls.Add(this.rightButton);
            this.mainSpatialDockManager.Panel1.Controls.Add(this.downButton);
            this.mainSpatialDockManager.Panel1.Controls.Add(this.upButton);
            this.mainSpatialDockManager.Panel1.Controls.Add(this.zoomToExtendButton);
            this.mainSpatialDockManager.Panel1.Controls.Add(this.zoomInButton);
            this.mainSpatialDockManager.Panel1.Controls.Add(this.zoomOutButton);
            this.mainSpatialDockManager.Panel1.Controls.Add(this.harborNameCheckBox);
            this.mainSpatialDockManager.Panel1.Controls.Add(this.datasetNameCheckBox);
            this.mainSpatialDockManager.Panel1.Controls.Add(this.areaCheckBox);
            this.mainSpatialDockManager.Panel1.Controls.Add(this.displayBerthingCheckBox);
            this.mainSpatialDockManager.Panel1.Controls.Add(this.displayHarborCheckBox);
            this.mainSpatialDockManager.Panel1.Controls.Add(this.displayApproachCheckBox);
            this.mainSpatialDockManager.Panel1.Controls.Add(this.displayCoastalCheckBox);
            this.mainSpatialDockManager.Panel1.Controls.Add(this.displayGeneralCheckBox);
            this.mainSpatialDockManager.Panel1.Controls.Add(this.displayOverviewCheckBox);
            // 
            // mainSpatialDockManager.Panel2
            // 
            this.mainSpatialDockManager.Panel2.Controls.Add(this.selectBusinessMainPanel);
            this.mainSpatialDockManager.TabControl1 = null;
            this.mainSpatialDockManager.TabControl2 = null;
            // 
            // showRightPanelButton
            // 
            resources.ApplyResources(this.showRightPanelButton, "showRightPanelButton");
            this.showRightPanelButton.FlatAppearance.BorderColor = Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.showRightPanelButton.Image = Properties.Resources.幅_引っ込み;
            this.showRightPanelButton.Name = "showRightPanelButton";
            this.showRightPanelButton.UseVisualStyleBackColor = true;
            this.showRightPanelButton.Click += new System.EventHandler(this.showRightPanelButton_Click);
            // 
            // addressListPanel
            // 
            this.addressListPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addressListPanel.Controls.Add(this.addressListDataGridView);
            this.addressListPanel.Controls.Add(this.addressListActionPanel);
            this.addressListPanel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.addressListPanel, "addressListPanel");
            this.addressListPanel.Name = "addressListPanel";
            // 
            // addressListDataGridView
            // 
            this.addressListDataGridView.AllowUserToAddRows = false;
            this.addressListDataGridView.AllowUserToDeleteRows = false;
            this.addressListDataGridView.AllowUserToResizeColumns = false;
            this.addressListDataGridView.AllowUserToResizeRows = false;
            this.addressListDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.addressListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.addressListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.categoryColumn,
            this.coordinateColumn});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.addressListDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.addressListDataGridView, "addressListDataGridView");
            this.addressListDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.addressListDataGridView.MultiSelect = false;
            this.addressListDataGridView.Name = "addressListDataGridView";
            this.addressListDataGridView.RowHeadersVisible = false;
            this.addressListDataGridView.RowTemplate.Height = 21;
            this.addressListDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.addressListDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.addressListDataGridView_CellClick);
            this.addressListDataGridView.DoubleClick += new System.EventHandler(this.addressListDataGridView_DoubleClick);
            // 
            // nameColumn
            // 
            resources.ApplyResources(this.nameColumn, "nameColumn");
            this.nameColumn.Name = "nameColumn";
            // 
            // categoryColumn
            // 
            this.categoryColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.categoryColumn, "categoryColumn");
            this.categoryColumn.Name = "categoryColumn";
            // 
            // coordinateColumn
            // 
            resources.ApplyResources(this.coordinateColumn, "coordinateColumn");
            this.coordinateColumn.Name = "coordinateColumn";
            // 
            // addressListActionPanel
            // 
            this.addressListActionPanel.Controls.Add(this.selectedAddressShowButton);
            resources.ApplyResources(this.addressListActionPanel, "addressListActionPanel");
            this.addressListActionPanel.Name = "addressListActionPanel";
            // 
            // selectedAddressShowButton
            // 
            resources.ApplyResources(this.selectedAddressShowButton, "selectedAddressShowButton");
            this.selectedAddressShowButton.Name = "selectedAddressShowButton";
            this.selectedAddressShowButton.UseVisualStyleBackColor = true;
            this.selectedAddressShowButton.Click += new System.EventHandler(this.selectedAddressShowButton_Click);
            // 
            // addressSearchPanel
            // 
            this.addressSearchPanel.BackColor = System.Drawing.Color.White;
            this.addressSearchPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addressSearchPanel.Controls.Add(this.addressTextBox);
            this.addressSearchPanel.Controls.Add(this.panel2);
            this.addressSearchPanel.Controls.Add(this.addressSearchButton);
            this.addressSearchPanel.Controls.Add(this.addressCaptionLabel);
            resources.ApplyResources(this.addressSearchPanel, "addressSearchPanel");
            this.addressSearchPanel.Name = "addressSearchPanel";
            // 
            // addressTextBox
            // 
            resources.ApplyResources(this.addressTextBox, "addressTextBox");
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.addressTextBox_KeyPress);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // addressSearchButton
            // 
            this.addressSearchButton.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.addressSearchButton, "addressSearchButton");
            this.addressSearchButton.Image = Properties.Resources.検索アイコン;
            this.addressSearchButton.Name = "addressSearchButton";
            this.addressSearchButton.UseVisualStyleBackColor = false;
            this.addressSearchButton.Click += new System.EventHandler(this.addressOrHarborSearchButton_Click);
            // 
            // addressCaptionLabel
            // 
            resources.ApplyResources(this.addressCaptionLabel, "addressCaptionLabel");
            this.addressCaptionLabel.Name = "addressCaptionLabel";
            // 
            // leftButton
            // 
            this.leftButton.BackColor = Color.White;
            this.leftButton.FlatAppearance.MouseDownBackColor = Color.Cyan;
            this.leftButton.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            resources.ApplyResources(this.leftButton, "leftButton");
            this.leftButton.Image = Properties.Resources.矢印アイコン左;
            this.leftButton.Name = "leftButton";
            this.leftButton.UseVisualStyleBackColor = false;
            this.leftButton.Click += new System.EventHandler(this.leftButton_Click);
            // 
            // rightButton
            // 
            this.rightButton.BackColor = Color.White;
            this.rightButton.FlatAppearance.MouseDownBackColor = Color.Cyan;
            this.rightButton.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            resources.ApplyResources(this.rightButton, "rightButton");
            this.rightButton.Image = Properties.Resources.矢印アイコン右;
            this.rightButton.Name = "rightButton";
            this.rightButton.UseVisualStyleBackColor = false;
            this.rightButton.Click += new System.EventHandler(this.rightButton_Click);
            // 
            // downButton
            // 
            this.downButton.BackColor = Color.White;
            this.downButton.BackgroundImage = Properties.Resources.矢印アイコン下;
            resources.ApplyResources(this.downButton, "downButton");
            this.downButton.FlatAppearance.MouseDownBackColor = Color.Cyan;
            this.downButton.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.downButton.Name = "downButton";
            this.downButton.UseVisualStyleBackColor = false;
            this.downButton.Click += new System.EventHandler(this.downButton_Click);
            // 
            // upButton
            // 
            this.upButton.BackColor = Color.White;
            this.upButton.FlatAppearance.MouseDownBackColor = Color.Cyan;
            this.upButton.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            resources.ApplyResources(this.upButton, "upButton");
            this.upButton.Image = Properties.Resources.矢印アイコン上;
            this.upButton.Name = "upButton";
            this.upButton.UseVisualStyleBackColor = false;
            this.upButton.Click += new System.EventHandler(this.upButton_Click);
            // 
            // zoomToExtendButton
            // 
            this.zoomToExtendButton.BackColor = Color.White;
            this.zoomToExtendButton.FlatAppearance.MouseDownBackColor = Color.Cyan;
            this.zoomToExtendButton.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.zoomToExtendButton.Image = Properties.Resources.選択ズーム;
            resources.ApplyResources(this.zoomToExtendButton, "zoomToExtendButton");
            this.zoomToExtendButton.Name = "zoomToExtendButton";
            this.zoomToExtendButton.UseVisualStyleBackColor = false;
            this.zoomToExtendButton.Click += new System.EventHandler(this.zoomToExtendButton_Click);
            // 
            // zoomInButton
            // 
            this.zoomInButton.BackColor = Color.White;
            this.zoomInButton.FlatAppearance.MouseDownBackColor = Color.Cyan;
            this.zoomInButton.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.zoomInButton.Image = Properties.Resources.プラス;
            resources.ApplyResources(this.zoomInButton, "zoomInButton");
            this.zoomInButton.Name = "zoomInButton";
            this.zoomInButton.UseVisualStyleBackColor = false;
            this.zoomInButton.Click += new System.EventHandler(this.zoomInButton_Click);
            // 
            // zoomOutButton
            // 
            this.zoomOutButton.BackColor = Color.White;
            this.zoomOutButton.FlatAppearance.MouseDownBackColor = Color.Cyan;
            this.zoomOutButton.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.zoomOutButton.Image = Properties.Resources.マイナス;
            resources.ApplyResources(this.zoomOutButton, "zoomOutButton");
            this.zoomOutButton.Name = "zoomOutButton";
            this.zoomOutButton.UseVisualStyleBackColor = false;
            this.zoomOutButton.Click += new System.EventHandler(this.zoomOutButton_Click);
            // 
            // harborNameCheckBox
            // 
            resources.ApplyResources(this.harborNameCheckBox, "harborNameCheckBox");
            this.harborNameCheckBox.AutoCheck = false;
            this.harborNameCheckBox.BackColor = Color.White;
            this.harborNameCheckBox.FlatAppearance.CheckedBackColor = Color.White;
            this.harborNameCheckBox.FlatAppearance.MouseDownBackColor = Color.Cyan;
            this.harborNameCheckBox.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.harborNameCheckBox.Name = "harborNameCheckBox";
            this.harborNameCheckBox.UseVisualStyleBackColor = false;
            this.harborNameCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            this.harborNameCheckBox.Click += new System.EventHandler(this.harborNameCheckBox_Click);
            this.harborNameCheckBox.MouseEnter += new System.EventHandler(this.CheckBox_MouseEnter);
            this.harborNameCheckBox.MouseLeave += new System.EventHandler(this.CheckBox_MouseLeave);
            // 
            // datasetNameCheckBox
            // 
            resources.ApplyResources(this.datasetNameCheckBox, "datasetNameCheckBox");
            this.datasetNameCheckBox.AutoCheck = false;
            this.datasetNameCheckBox.BackColor = Color.White;
            this.datasetNameCheckBox.FlatAppearance.CheckedBackColor = Color.White;
            this.datasetNameCheckBox.FlatAppearance.MouseDownBackColor = Color.Cyan;
            this.datasetNameCheckBox.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.datasetNameCheckBox.Name = "datasetNameCheckBox";
            this.datasetNameCheckBox.UseVisualStyleBackColor = false;
            this.datasetNameCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            this.datasetNameCheckBox.Click += new System.EventHandler(this.datasetNameCheckBox_Click);
            this.datasetNameCheckBox.MouseEnter += new System.EventHandler(this.CheckBox_MouseEnter);
            this.datasetNameCheckBox.MouseLeave += new System.EventHandler(this.CheckBox_MouseLeave);
            // 
            // areaCheckBox
            // 
            resources.ApplyResources(this.areaCheckBox, "areaCheckBox");
            this.areaCheckBox.AutoCheck = false;
            this.areaCheckBox.BackColor = Color.White;
            this.areaCheckBox.FlatAppearance.CheckedBackColor = Color.White;
            this.areaCheckBox.FlatAppearance.MouseDownBackColor = Color.Cyan;
            this.areaCheckBox.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.areaCheckBox.Name = "areaCheckBox";
            this.areaCheckBox.UseVisualStyleBackColor = false;
            this.areaCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            this.areaCheckBox.Click += new System.EventHandler(this.areaCheckBox_Click);
            this.areaCheckBox.MouseEnter += new System.EventHandler(this.CheckBox_MouseEnter);
            this.areaCheckBox.MouseLeave += new System.EventHandler(this.CheckBox_MouseLeave);
            // 
            // displayBerthingCheckBox
            // 
            resources.ApplyResources(this.displayBerthingCheckBox, "displayBerthingCheckBox");
            this.displayBerthingCheckBox.AutoCheck = false;
            this.displayBerthingCheckBox.BackColor = Color.White;
            this.displayBerthingCheckBox.Checked = true;
            this.displayBerthingCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.displayBerthingCheckBox.FlatAppearance.CheckedBackColor = Color.White;
            this.displayBerthingCheckBox.FlatAppearance.MouseDownBackColor = Color.Cyan;
            this.displayBerthingCheckBox.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.displayBerthingCheckBox.Name = "displayBerthingCheckBox";
            this.toolTip1.SetToolTip(this.displayBerthingCheckBox, resources.GetString("displayBerthingCheckBox.ToolTip"));
            this.displayBerthingCheckBox.UseVisualStyleBackColor = false;
            this.displayBerthingCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            this.displayBerthingCheckBox.Click += new System.EventHandler(this.mapCellLevelCheckBox_Click);
            this.displayBerthingCheckBox.MouseEnter += new System.EventHandler(this.CheckBox_MouseEnter);
            this.displayBerthingCheckBox.MouseLeave += new System.EventHandler(this.CheckBox_MouseLeave);
            // 
            // displayHarborCheckBox
            // 
            resources.ApplyResources(this.displayHarborCheckBox, "displayHarborCheckBox");
            this.displayHarborCheckBox.AutoCheck = false;
            this.displayHarborCheckBox.BackColor = Color.White;
            this.displayHarborCheckBox.Checked = true;
            this.displayHarborCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.displayHarborCheckBox.FlatAppearance.CheckedBackColor = Color.White;
            this.displayHarborCheckBox.FlatAppearance.MouseDownBackColor = Color.Cyan;
            this.displayHarborCheckBox.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.displayHarborCheckBox.Name = "displayHarborCheckBox";
            this.toolTip1.SetToolTip(this.displayHarborCheckBox, resources.GetString("displayHarborCheckBox.ToolTip"));
            this.displayHarborCheckBox.UseVisualStyleBackColor = false;
            this.displayHarborCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            this.displayHarborCheckBox.Click += new System.EventHandler(this.mapCellLevelCheckBox_Click);
            this.displayHarborCheckBox.MouseEnter += new System.EventHandler(this.CheckBox_MouseEnter);
            this.displayHarborCheckBox.MouseLeave += new System.EventHandler(this.CheckBox_MouseLeave);
            // 
            // displayApproachCheckBox
            // 
            resources.ApplyResources(this.displayApproachCheckBox, "displayApproachCheckBox");
            this.displayApproachCheckBox.AutoCheck = false;
            this.displayApproachCheckBox.BackColor = Color.White;
            this.displayApproachCheckBox.Checked = true;
            this.displayApproachCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.displayApproachCheckBox.FlatAppearance.CheckedBackColor = Color.White;
            this.displayApproachCheckBox.FlatAppearance.MouseDownBackColor = Color.Cyan;
            this.displayApproachCheckBox.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.displayApproachCheckBox.Name = "displayApproachCheckBox";
            this.displayApproachCheckBox.TabStop = false;
            this.toolTip1.SetToolTip(this.displayApproachCheckBox, resources.GetString("displayApproachCheckBox.ToolTip"));
            this.displayApproachCheckBox.UseVisualStyleBackColor = false;
            this.displayApproachCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            this.displayApproachCheckBox.Click += new System.EventHandler(this.mapCellLevelCheckBox_Click);
            this.displayApproachCheckBox.MouseEnter += new System.EventHandler(this.CheckBox_MouseEnter);
            this.displayApproachCheckBox.MouseLeave += new System.EventHandler(this.CheckBox_MouseLeave);
            // 
            // displayCoastalCheckBox
            // 
            resources.ApplyResources(this.displayCoastalCheckBox, "displayCoastalCheckBox");
            this.displayCoastalCheckBox.AutoCheck = false;
            this.displayCoastalCheckBox.BackColor = Color.White;
            this.displayCoastalCheckBox.Checked = true;
            this.displayCoastalCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.displayCoastalCheckBox.FlatAppearance.CheckedBackColor = Color.White;
            this.displayCoastalCheckBox.FlatAppearance.MouseDownBackColor = Color.Cyan;
            this.displayCoastalCheckBox.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.displayCoastalCheckBox.Name = "displayCoastalCheckBox";
            this.toolTip1.SetToolTip(this.displayCoastalCheckBox, resources.GetString("displayCoastalCheckBox.ToolTip"));
            this.displayCoastalCheckBox.UseVisualStyleBackColor = false;
            this.displayCoastalCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            this.displayCoastalCheckBox.Click += new System.EventHandler(this.mapCellLevelCheckBox_Click);
            this.displayCoastalCheckBox.MouseEnter += new System.EventHandler(this.CheckBox_MouseEnter);
            this.displayCoastalCheckBox.MouseLeave += new System.EventHandler(this.CheckBox_MouseLeave);
            // 
            // displayGeneralCheckBox
            // 
            resources.ApplyResources(this.displayGeneralCheckBox, "displayGeneralCheckBox");
            this.displayGeneralCheckBox.AutoCheck = false;
            this.displayGeneralCheckBox.BackColor = Color.White;
            this.displayGeneralCheckBox.Checked = true;
            this.displayGeneralCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.displayGeneralCheckBox.FlatAppearance.CheckedBackColor = Color.White;
            this.displayGeneralCheckBox.FlatAppearance.MouseDownBackColor = Color.Cyan;
            this.displayGeneralCheckBox.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.displayGeneralCheckBox.Name = "displayGeneralCheckBox";
            this.toolTip1.SetToolTip(this.displayGeneralCheckBox, resources.GetString("displayGeneralCheckBox.ToolTip"));
            this.displayGeneralCheckBox.UseVisualStyleBackColor = false;
            this.displayGeneralCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            this.displayGeneralCheckBox.Click += new System.EventHandler(this.mapCellLevelCheckBox_Click);
            this.displayGeneralCheckBox.MouseEnter += new System.EventHandler(this.CheckBox_MouseEnter);
            this.displayGeneralCheckBox.MouseLeave += new System.EventHandler(this.CheckBox_MouseLeave);
            // 
            // displayOverviewCheckBox
            // 
            resources.ApplyResources(this.displayOverviewCheckBox, "displayOverviewCheckBox");
            this.displayOverviewCheckBox.AutoCheck = false;
            this.displayOverviewCheckBox.BackColor = Color.White;
            this.displayOverviewCheckBox.Checked = true;
            this.displayOverviewCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.displayOverviewCheckBox.FlatAppearance.CheckedBackColor = Color.White;
            this.displayOverviewCheckBox.FlatAppearance.MouseDownBackColor = Color.Cyan;
            this.displayOverviewCheckBox.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.displayOverviewCheckBox.Name = "displayOverviewCheckBox";
            this.toolTip1.SetToolTip(this.displayOverviewCheckBox, resources.GetString("displayOverviewCheckBox.ToolTip"));
            this.displayOverviewCheckBox.UseVisualStyleBackColor = false;
            this.displayOverviewCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            this.displayOverviewCheckBox.Click += new System.EventHandler(this.mapCellLevelCheckBox_Click);
            this.displayOverviewCheckBox.MouseEnter += new System.EventHandler(this.CheckBox_MouseEnter);
            this.displayOverviewCheckBox.MouseLeave += new System.EventHandler(this.CheckBox_MouseLeave);
            // 
            // selectBusinessMainPanel
            // 
            this.selectBusinessMainPanel.Controls.Add(this.selectSpatialDockManager);
            this.selectBusinessMainPanel.Controls.Add(this.borderBottomPanel);
            this.selectBusinessMainPanel.Controls.Add(this.borderTopPanel);
            this.selectBusinessMainPanel.Controls.Add(this.cartSummaryPanel);
            this.selectBusinessMainPanel.Controls.Add(this.cellSelectPanel);
            resources.ApplyResources(this.selectBusinessMainPanel, "selectBusinessMainPanel");
            this.selectBusinessMainPanel.Name = "selectBusinessMainPanel";
            // 
            // selectSpatialDockManager
            // 
            resources.ApplyResources(this.selectSpatialDockManager, "selectSpatialDockManager");
            this.selectSpatialDockManager.Name = "selectSpatialDockManager";
            this.selectSpatialDockManager.TabControl1 = null;
            this.selectSpatialDockManager.TabControl2 = null;
            // 
            // borderBottomPanel
            // 
            resources.ApplyResources(this.borderBottomPanel, "borderBottomPanel");
            this.borderBottomPanel.Name = "borderBottomPanel";
            // 
            // borderTopPanel
            // 
            resources.ApplyResources(this.borderTopPanel, "borderTopPanel");
            this.borderTopPanel.Name = "borderTopPanel";
            // 
            // cartSummaryPanel
            // 
            this.cartSummaryPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cartSummaryPanel.Controls.Add(this.panel3);
            this.cartSummaryPanel.Controls.Add(this.panel1);
            this.cartSummaryPanel.Controls.Add(this.cartConfirmPanel);
            resources.ApplyResources(this.cartSummaryPanel, "cartSummaryPanel");
            this.cartSummaryPanel.Name = "cartSummaryPanel";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cellPriceUnitOfCart);
            this.panel3.Controls.Add(this.cellPriceOfCartLabel);
            this.panel3.Controls.Add(this.cellCountOfCartUnitCaptionLabel);
            this.panel3.Controls.Add(this.cellCountOfCartLabel);
            this.panel3.Controls.Add(this.contractPeriodMonthOfCartLabel);
            this.panel3.Controls.Add(this.contractPeriodOfCartComboBox);
            this.panel3.Controls.Add(this.panel4);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // cellPriceUnitOfCart
            // 
            resources.ApplyResources(this.cellPriceUnitOfCart, "cellPriceUnitOfCart");
            this.cellPriceUnitOfCart.Name = "cellPriceUnitOfCart";
            // 
            // cellPriceOfCartLabel
            // 
            resources.ApplyResources(this.cellPriceOfCartLabel, "cellPriceOfCartLabel");
            this.cellPriceOfCartLabel.Name = "cellPriceOfCartLabel";
            // 
            // cellCountOfCartUnitCaptionLabel
            // 
            resources.ApplyResources(this.cellCountOfCartUnitCaptionLabel, "cellCountOfCartUnitCaptionLabel");
            this.cellCountOfCartUnitCaptionLabel.Name = "cellCountOfCartUnitCaptionLabel";
            // 
            // cellCountOfCartLabel
            // 
            resources.ApplyResources(this.cellCountOfCartLabel, "cellCountOfCartLabel");
            this.cellCountOfCartLabel.Name = "cellCountOfCartLabel";
            // 
            // contractPeriodMonthOfCartLabel
            // 
            resources.ApplyResources(this.contractPeriodMonthOfCartLabel, "contractPeriodMonthOfCartLabel");
            this.contractPeriodMonthOfCartLabel.Name = "contractPeriodMonthOfCartLabel";
            // 
            // contractPeriodOfCartComboBox
            // 
            resources.ApplyResources(this.contractPeriodOfCartComboBox, "contractPeriodOfCartComboBox");
            this.contractPeriodOfCartComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.contractPeriodOfCartComboBox.FormattingEnabled = true;
            this.contractPeriodOfCartComboBox.Name = "contractPeriodOfCartComboBox";
            this.contractPeriodOfCartComboBox.SelectedIndexChanged += new System.EventHandler(this.contractPeriodOfCartComboBox_SelectedIndexChanged);
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cartTitleLabel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // cartTitleLabel
            // 

            resources.ApplyResources(this.cartTitleLabel, "cartTitleLabel");
            this.cartTitleLabel.Name = "cartTitleLabel";
            // 
            // cartConfirmPanel
            // 
            this.cartConfirmPanel.Controls.Add(this.cartConfirmButton);
            resources.ApplyResources(this.cartConfirmPanel, "cartConfirmPanel");
            this.cartConfirmPanel.Name = "cartConfirmPanel";
            // 
            // cartConfirmButton
            // 
            this.cartConfirmButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.cartConfirmButton, "cartConfirmButton");
            this.cartConfirmButton.Name = "cartConfirmButton";
            this.cartConfirmButton.UseVisualStyleBackColor = false;
            this.cartConfirmButton.Click += new System.EventHandler(this.cartConfirmButton_Click);
            // 
            // cellSelectPanel
            // 
            this.cellSelectPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellSelectPanel.Controls.Add(this.modeSelectTableLayoutPanel);
            this.cellSelectPanel.Controls.Add(this.TitlePanel);
            resources.ApplyResources(this.cellSelectPanel, "cellSelectPanel");
            this.cellSelectPanel.Name = "cellSelectPanel";
            // 
            // modeSelectTableLayoutPanel
            // 
            this.modeSelectTableLayoutPanel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.modeSelectTableLayoutPanel, "modeSelectTableLayoutPanel");
            this.modeSelectTableLayoutPanel.Controls.Add(this.paperChartRadioButton, 2, 1);
            this.modeSelectTableLayoutPanel.Controls.Add(this.harborNameRadioButton, 1, 1);
            this.modeSelectTableLayoutPanel.Controls.Add(this.cellListRadioButton, 0, 1);
            this.modeSelectTableLayoutPanel.Controls.Add(this.mapRadioButton, 0, 0);
            this.modeSelectTableLayoutPanel.Controls.Add(this.areaRadioButton, 1, 0);
            this.modeSelectTableLayoutPanel.Controls.Add(this.routeRadioButton, 2, 0);
            this.modeSelectTableLayoutPanel.Name = "modeSelectTableLayoutPanel";
            // 
            // paperChartRadioButton
            // 
            resources.ApplyResources(this.paperChartRadioButton, "paperChartRadioButton");
            this.paperChartRadioButton.BackColor = System.Drawing.Color.White;
            this.paperChartRadioButton.FlatAppearance.BorderSize = 0;
            this.paperChartRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.paperChartRadioButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.paperChartRadioButton.Name = "paperChartRadioButton";
            this.paperChartRadioButton.UseVisualStyleBackColor = false;
            this.paperChartRadioButton.CheckedChanged += new System.EventHandler(this.paperChartRadioButton_CheckedChanged);
            // 
            // harborNameRadioButton
            // 
            resources.ApplyResources(this.harborNameRadioButton, "harborNameRadioButton");
            this.harborNameRadioButton.BackColor = System.Drawing.Color.White;
            this.harborNameRadioButton.FlatAppearance.BorderSize = 0;
            this.harborNameRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.harborNameRadioButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.harborNameRadioButton.Name = "harborNameRadioButton";
            this.harborNameRadioButton.UseVisualStyleBackColor = false;
            this.harborNameRadioButton.CheckedChanged += new System.EventHandler(this.harborNameRadioButton_CheckedChanged);
            // 
            // cellListRadioButton
            // 
            resources.ApplyResources(this.cellListRadioButton, "cellListRadioButton");
            this.cellListRadioButton.BackColor = System.Drawing.Color.White;
            this.cellListRadioButton.FlatAppearance.BorderSize = 0;
            this.cellListRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.cellListRadioButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.cellListRadioButton.Name = "cellListRadioButton";
            this.cellListRadioButton.UseVisualStyleBackColor = false;
            this.cellListRadioButton.CheckedChanged += new System.EventHandler(this.cellListRadioButton_CheckedChanged);
            // 
            // mapRadioButton
            // 
            resources.ApplyResources(this.mapRadioButton, "mapRadioButton");
            this.mapRadioButton.BackColor = System.Drawing.Color.White;
            this.mapRadioButton.Checked = true;
            this.mapRadioButton.FlatAppearance.BorderSize = 0;
            this.mapRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.mapRadioButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.mapRadioButton.Name = "mapRadioButton";
            this.mapRadioButton.TabStop = true;
            this.mapRadioButton.UseVisualStyleBackColor = false;
            this.mapRadioButton.CheckedChanged += new System.EventHandler(this.mapRadioButton_CheckedChanged);
            // 
            // areaRadioButton
            // 
            resources.ApplyResources(this.areaRadioButton, "areaRadioButton");
            this.areaRadioButton.BackColor = System.Drawing.Color.White;
            this.areaRadioButton.FlatAppearance.BorderSize = 0;
            this.areaRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.areaRadioButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.areaRadioButton.Name = "areaRadioButton";
            this.areaRadioButton.UseVisualStyleBackColor = false;
            this.areaRadioButton.CheckedChanged += new System.EventHandler(this.areaRadioButton_CheckedChanged);
            // 
            // routeRadioButton
            // 
            resources.ApplyResources(this.routeRadioButton, "routeRadioButton");
            this.routeRadioButton.BackColor = System.Drawing.Color.White;
            this.routeRadioButton.FlatAppearance.BorderSize = 0;
            this.routeRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.routeRadioButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.routeRadioButton.Name = "routeRadioButton";
            this.routeRadioButton.UseVisualStyleBackColor = false;
            this.routeRadioButton.CheckedChanged += new System.EventHandler(this.routeRadioButton_CheckedChanged);
            // 
            // TitlePanel
            // 
            this.TitlePanel.Controls.Add(this.HelpButtonPanel);
            this.TitlePanel.Controls.Add(this.cellSelectModeLabel);
            resources.ApplyResources(this.TitlePanel, "TitlePanel");
            this.TitlePanel.Name = "TitlePanel";
            // 
            // HelpButtonPanel
            // 
            this.HelpButtonPanel.Controls.Add(this.HelpSelectModeButton);
            resources.ApplyResources(this.HelpButtonPanel, "HelpButtonPanel");
            this.HelpButtonPanel.Name = "HelpButtonPanel";
            // 
            // HelpSelectModeButton
            // 
            resources.ApplyResources(this.HelpSelectModeButton, "HelpSelectModeButton");
            this.HelpSelectModeButton.Image = Properties.Resources.ヘルプマーク;
            this.HelpSelectModeButton.Name = "HelpSelectModeButton";
            this.HelpSelectModeButton.UseVisualStyleBackColor = true;
            this.HelpSelectModeButton.Click += new System.EventHandler(this.HelpSelectModeButton_Click);
            // 
            // cellSelectModeLabel
            // 
            resources.ApplyResources(this.cellSelectModeLabel, "cellSelectModeLabel");
            this.cellSelectModeLabel.Name = "cellSelectModeLabel";
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.selectCellToolStripMenuItem,
            this.displayToolStripMenuItem,
            this.orderToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.shopToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newOrderToolStripMenuItem,
            this.addOrderToolStripMenuItem,
            this.toolStripMenuItem6,
            this.importCellToolStripMenuItem,
            this.importRouteToolStripMenuItem,
            this.importPaperChartNoToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exportCellToolStripMenuItem,
            this.toolStripMenuItem2,
            this.copyDisplayToolStripMenuItem,
            this.toolStripMenuItem3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // newOrderToolStripMenuItem
            // 
            this.newOrderToolStripMenuItem.Name = "newOrderToolStripMenuItem";
            resources.ApplyResources(this.newOrderToolStripMenuItem, "newOrderToolStripMenuItem");
            this.newOrderToolStripMenuItem.Click += new System.EventHandler(this.newOrderToolStripMenuItem_Click);
            // 
            // addOrderToolStripMenuItem
            // 
            this.addOrderToolStripMenuItem.Name = "addOrderToolStripMenuItem";
            resources.ApplyResources(this.addOrderToolStripMenuItem, "addOrderToolStripMenuItem");
            this.addOrderToolStripMenuItem.Click += new System.EventHandler(this.addOrderToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            // 
            // importCellToolStripMenuItem
            // 
            this.importCellToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importCellListToolStripMenuItem,
            this.importOrderToolStripMenuItem,
            this.importCellSelectToolStripMenuItem,
            this.importChartNaviListToolStripMenuItem,
            this.importCellPermitToolStripMenuItem,
            this.inputPurchasedCellToolStripMenuItem});
            this.importCellToolStripMenuItem.Name = "importCellToolStripMenuItem";
            resources.ApplyResources(this.importCellToolStripMenuItem, "importCellToolStripMenuItem");
            // 
            // importCellListToolStripMenuItem
            // 
            this.importCellListToolStripMenuItem.Name = "importCellListToolStripMenuItem";
            resources.ApplyResources(this.importCellListToolStripMenuItem, "importCellListToolStripMenuItem");
            this.importCellListToolStripMenuItem.Click += new System.EventHandler(this.importCellListToolStripMenuItem_Click);
            // 
            // importOrderToolStripMenuItem
            // 
            this.importOrderToolStripMenuItem.Name = "importOrderToolStripMenuItem";
            resources.ApplyResources(this.importOrderToolStripMenuItem, "importOrderToolStripMenuItem");
            this.importOrderToolStripMenuItem.Click += new System.EventHandler(this.importOrderToolStripMenuItem_Click);
            // 
            // importCellSelectToolStripMenuItem
            // 
            this.importCellSelectToolStripMenuItem.Name = "importCellSelectToolStripMenuItem";
            resources.ApplyResources(this.importCellSelectToolStripMenuItem, "importCellSelectToolStripMenuItem");
            this.importCellSelectToolStripMenuItem.Click += new System.EventHandler(this.importCellSelectToolStripMenuItem_Click);
            // 
            // importChartNaviListToolStripMenuItem
            // 
            this.importChartNaviListToolStripMenuItem.Name = "importChartNaviListToolStripMenuItem";
            resources.ApplyResources(this.importChartNaviListToolStripMenuItem, "importChartNaviListToolStripMenuItem");
            this.importChartNaviListToolStripMenuItem.Click += new System.EventHandler(this.importChartNaviListToolStripMenuItem_Click);
            // 
            // importCellPermitToolStripMenuItem
            // 
            this.importCellPermitToolStripMenuItem.Name = "importCellPermitToolStripMenuItem";
            resources.ApplyResources(this.importCellPermitToolStripMenuItem, "importCellPermitToolStripMenuItem");
            this.importCellPermitToolStripMenuItem.Click += new System.EventHandler(this.importCellPermitToolStripMenuItem_Click);
            // 
            // inputPurchasedCellToolStripMenuItem
            // 
            this.inputPurchasedCellToolStripMenuItem.Name = "inputPurchasedCellToolStripMenuItem";
            resources.ApplyResources(this.inputPurchasedCellToolStripMenuItem, "inputPurchasedCellToolStripMenuItem");
            this.inputPurchasedCellToolStripMenuItem.Click += new System.EventHandler(this.inputPurchasedCellToolStripMenuItem_Click);
            // 
            // importRouteToolStripMenuItem
            // 
            this.importRouteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importRouteNssysToolStripMenuItem,
            this.importRoutePCStudioAlphaToolStripMenuItem,
            this.importRouteTKeikiToolStripMenuItem});
            this.importRouteToolStripMenuItem.Name = "importRouteToolStripMenuItem";
            resources.ApplyResources(this.importRouteToolStripMenuItem, "importRouteToolStripMenuItem");
            // 
            // importRouteNssysToolStripMenuItem
            // 
            this.importRouteNssysToolStripMenuItem.Name = "importRouteNssysToolStripMenuItem";
            resources.ApplyResources(this.importRouteNssysToolStripMenuItem, "importRouteNssysToolStripMenuItem");
            this.importRouteNssysToolStripMenuItem.Click += new System.EventHandler(this.importRouteNssysToolStripMenuItem_Click);
            // 
            // importRoutePCStudioAlphaToolStripMenuItem
            // 
            this.importRoutePCStudioAlphaToolStripMenuItem.Name = "importRoutePCStudioAlphaToolStripMenuItem";
            resources.ApplyResources(this.importRoutePCStudioAlphaToolStripMenuItem, "importRoutePCStudioAlphaToolStripMenuItem");
            this.importRoutePCStudioAlphaToolStripMenuItem.Click += new System.EventHandler(this.importRoutePCStudioAlphaToolStripMenuItem_Click);
            // 
            // importRouteTKeikiToolStripMenuItem
            // 
            this.importRouteTKeikiToolStripMenuItem.Name = "importRouteTKeikiToolStripMenuItem";
            resources.ApplyResources(this.importRouteTKeikiToolStripMenuItem, "importRouteTKeikiToolStripMenuItem");
            this.importRouteTKeikiToolStripMenuItem.Click += new System.EventHandler(this.importRouteTKeikiToolStripMenuItem_Click);
            // 
            // importPaperChartNoToolStripMenuItem
            // 
            this.importPaperChartNoToolStripMenuItem.Name = "importPaperChartNoToolStripMenuItem";
            resources.ApplyResources(this.importPaperChartNoToolStripMenuItem, "importPaperChartNoToolStripMenuItem");
            this.importPaperChartNoToolStripMenuItem.Click += new System.EventHandler(this.importPaperChartNoToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // exportCellToolStripMenuItem
            // 
            this.exportCellToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportCellListToolStripMenuItem,
            this.exportSelectCellToolStripMenuItem,
            this.exportEstimatesToolStripMenuItem});
            this.exportCellToolStripMenuItem.Name = "exportCellToolStripMenuItem";
            resources.ApplyResources(this.exportCellToolStripMenuItem, "exportCellToolStripMenuItem");
            // 
            // exportCellListToolStripMenuItem
            // 
            this.exportCellListToolStripMenuItem.Name = "exportCellListToolStripMenuItem";
            resources.ApplyResources(this.exportCellListToolStripMenuItem, "exportCellListToolStripMenuItem");
            this.exportCellListToolStripMenuItem.Click += new System.EventHandler(this.exportCellListToolStripMenuItem_Click);
            // 
            // exportSelectCellToolStripMenuItem
            // 
            this.exportSelectCellToolStripMenuItem.Name = "exportSelectCellToolStripMenuItem";
            resources.ApplyResources(this.exportSelectCellToolStripMenuItem, "exportSelectCellToolStripMenuItem");
            this.exportSelectCellToolStripMenuItem.Click += new System.EventHandler(this.exportSelectCellToolStripMenuItem_Click);
            // 
            // exportEstimatesToolStripMenuItem
            // 
            this.exportEstimatesToolStripMenuItem.Name = "exportEstimatesToolStripMenuItem";
            resources.ApplyResources(this.exportEstimatesToolStripMenuItem, "exportEstimatesToolStripMenuItem");
            this.exportEstimatesToolStripMenuItem.Click += new System.EventHandler(this.exportEstimatesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // copyDisplayToolStripMenuItem
            // 
            this.copyDisplayToolStripMenuItem.Name = "copyDisplayToolStripMenuItem";
            resources.ApplyResources(this.copyDisplayToolStripMenuItem, "copyDisplayToolStripMenuItem");
            this.copyDisplayToolStripMenuItem.Click += new System.EventHandler(this.copyDisplayToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // selectCellToolStripMenuItem
            // 
            this.selectCellToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectFromMapToolStripMenuItem,
            this.selectFromAreaToolStripMenuItem,
            this.selectFromRouteToolStripMenuItem,
            this.selectFromCellListToolStripMenuItem,
            this.selectFromHarborToolStripMenuItem,
            this.selectFromPaperChartToolStripMenuItem});
            this.selectCellToolStripMenuItem.Name = "selectCellToolStripMenuItem";
            resources.ApplyResources(this.selectCellToolStripMenuItem, "selectCellToolStripMenuItem");
            this.selectCellToolStripMenuItem.DropDownOpening += new System.EventHandler(this.selectCellToolStripMenuItem_DropDownOpening);
            // 
            // selectFromMapToolStripMenuItem
            // 
            this.selectFromMapToolStripMenuItem.Name = "selectFromMapToolStripMenuItem";
            resources.ApplyResources(this.selectFromMapToolStripMenuItem, "selectFromMapToolStripMenuItem");
            this.selectFromMapToolStripMenuItem.Click += new System.EventHandler(this.menuCellSelectMode_Click);
            // 
            // selectFromAreaToolStripMenuItem
            // 
            this.selectFromAreaToolStripMenuItem.Name = "selectFromAreaToolStripMenuItem";
            resources.ApplyResources(this.selectFromAreaToolStripMenuItem, "selectFromAreaToolStripMenuItem");
            this.selectFromAreaToolStripMenuItem.Click += new System.EventHandler(this.menuCellSelectMode_Click);
            // 
            // selectFromRouteToolStripMenuItem
            // 
            this.selectFromRouteToolStripMenuItem.Name = "selectFromRouteToolStripMenuItem";
            resources.ApplyResources(this.selectFromRouteToolStripMenuItem, "selectFromRouteToolStripMenuItem");
            this.selectFromRouteToolStripMenuItem.Click += new System.EventHandler(this.menuCellSelectMode_Click);
            // 
            // selectFromCellListToolStripMenuItem
            // 
            this.selectFromCellListToolStripMenuItem.Name = "selectFromCellListToolStripMenuItem";
            resources.ApplyResources(this.selectFromCellListToolStripMenuItem, "selectFromCellListToolStripMenuItem");
            this.selectFromCellListToolStripMenuItem.Click += new System.EventHandler(this.menuCellSelectMode_Click);
            // 
            // selectFromHarborToolStripMenuItem
            // 
            this.selectFromHarborToolStripMenuItem.Name = "selectFromHarborToolStripMenuItem";
            resources.ApplyResources(this.selectFromHarborToolStripMenuItem, "selectFromHarborToolStripMenuItem");
            this.selectFromHarborToolStripMenuItem.Click += new System.EventHandler(this.menuCellSelectMode_Click);
            // 
            // selectFromPaperChartToolStripMenuItem
            // 
            this.selectFromPaperChartToolStripMenuItem.Name = "selectFromPaperChartToolStripMenuItem";
            resources.ApplyResources(this.selectFromPaperChartToolStripMenuItem, "selectFromPaperChartToolStripMenuItem");
            this.selectFromPaperChartToolStripMenuItem.Click += new System.EventHandler(this.menuCellSelectMode_Click);
            // 
            // displayToolStripMenuItem
            // 
            this.displayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayCellToolStripMenuItem,
            this.displayAreaToolStripMenuItem,
            this.displayCellNameToolStripMenuItem,
            this.displayHarborNameToolStripMenuItem,
            this.toolStripMenuItem4,
            this.displayLonLatLineToolStripMenuItem,
            this.displayPurchasedCellToolStripMenuItem, this.toolStripMenuItem7, this.displayAllMapToolStripMenuItem});
            this.displayToolStripMenuItem.Name = "displayToolStripMenuItem";
            resources.ApplyResources(this.displayToolStripMenuItem, "displayToolStripMenuItem");
            this.displayToolStripMenuItem.DropDownOpening += new System.EventHandler(this.displayToolStripMenuItem_DropDownOpening);
            // 
            // displayCellToolStripMenuItem
            // 
            this.displayCellToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayOrverViewToolStripMenuItem,
            this.displayPublicReleaseToolStripMenuItem,
            this.displayCoastalVoyageToolStripMenuItem,
            this.displayApproachToolStripMenuItem,
            this.displayEnteringTheHarborToolStripMenuItem,
            this.displayAnchorToolStripMenuItem});
            this.displayCellToolStripMenuItem.Name = "displayCellToolStripMenuItem";
            resources.ApplyResources(this.displayCellToolStripMenuItem, "displayCellToolStripMenuItem");
            // 
            // displayOrverViewToolStripMenuItem
            // 
            this.displayOrverViewToolStripMenuItem.CheckOnClick = true;
            this.displayOrverViewToolStripMenuItem.Name = "displayOrverViewToolStripMenuItem";
            resources.ApplyResources(this.displayOrverViewToolStripMenuItem, "displayOrverViewToolStripMenuItem");
            this.displayOrverViewToolStripMenuItem.Click += new System.EventHandler(this.menuCellLevel_Click);
            // 
            // displayPublicReleaseToolStripMenuItem
            // 
            this.displayPublicReleaseToolStripMenuItem.CheckOnClick = true;
            this.displayPublicReleaseToolStripMenuItem.Name = "displayPublicReleaseToolStripMenuItem";
            resources.ApplyResources(this.displayPublicReleaseToolStripMenuItem, "displayPublicReleaseToolStripMenuItem");
            this.displayPublicReleaseToolStripMenuItem.Click += new System.EventHandler(this.menuCellLevel_Click);
            // 
            // displayCoastalVoyageToolStripMenuItem
            // 
            this.displayCoastalVoyageToolStripMenuItem.CheckOnClick = true;
            this.displayCoastalVoyageToolStripMenuItem.Name = "displayCoastalVoyageToolStripMenuItem";
            resources.ApplyResources(this.displayCoastalVoyageToolStripMenuItem, "displayCoastalVoyageToolStripMenuItem");
            this.displayCoastalVoyageToolStripMenuItem.Click += new System.EventHandler(this.menuCellLevel_Click);
            // 
            // displayApproachToolStripMenuItem
            // 
            this.displayApproachToolStripMenuItem.CheckOnClick = true;
            this.displayApproachToolStripMenuItem.Name = "displayApproachToolStripMenuItem";
            resources.ApplyResources(this.displayApproachToolStripMenuItem, "displayApproachToolStripMenuItem");
            this.displayApproachToolStripMenuItem.Click += new System.EventHandler(this.menuCellLevel_Click);
            // 
            // displayEnteringTheHarborToolStripMenuItem
            // 
            this.displayEnteringTheHarborToolStripMenuItem.CheckOnClick = true;
            this.displayEnteringTheHarborToolStripMenuItem.Name = "displayEnteringTheHarborToolStripMenuItem";
            resources.ApplyResources(this.displayEnteringTheHarborToolStripMenuItem, "displayEnteringTheHarborToolStripMenuItem");
            this.displayEnteringTheHarborToolStripMenuItem.Click += new System.EventHandler(this.menuCellLevel_Click);
            // 
            // displayAnchorToolStripMenuItem
            // 
            this.displayAnchorToolStripMenuItem.CheckOnClick = true;
            this.displayAnchorToolStripMenuItem.Name = "displayAnchorToolStripMenuItem";
            resources.ApplyResources(this.displayAnchorToolStripMenuItem, "displayAnchorToolStripMenuItem");
            this.displayAnchorToolStripMenuItem.Click += new System.EventHandler(this.menuCellLevel_Click);
            // 
            // displayAreaToolStripMenuItem
            // 
            this.displayAreaToolStripMenuItem.CheckOnClick = true;
            this.displayAreaToolStripMenuItem.Name = "displayAreaToolStripMenuItem";
            resources.ApplyResources(this.displayAreaToolStripMenuItem, "displayAreaToolStripMenuItem");
            this.displayAreaToolStripMenuItem.Click += new System.EventHandler(this.displayDataRangeToolStripMenuItem_Click);
            // 
            // displayCellNameToolStripMenuItem
            // 
            this.displayCellNameToolStripMenuItem.CheckOnClick = true;
            this.displayCellNameToolStripMenuItem.Name = "displayCellNameToolStripMenuItem";
            resources.ApplyResources(this.displayCellNameToolStripMenuItem, "displayCellNameToolStripMenuItem");
            this.displayCellNameToolStripMenuItem.Click += new System.EventHandler(this.displayCellNameToolStripMenuItem_Click);
            // 
            // displayHarborNameToolStripMenuItem
            // 
            this.displayHarborNameToolStripMenuItem.CheckOnClick = true;
            this.displayHarborNameToolStripMenuItem.Name = "displayHarborNameToolStripMenuItem";
            resources.ApplyResources(this.displayHarborNameToolStripMenuItem, "displayHarborNameToolStripMenuItem");
            this.displayHarborNameToolStripMenuItem.Click += new System.EventHandler(this.displayHarborNameToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // displayLonLatLineToolStripMenuItem
            // 
            this.displayLonLatLineToolStripMenuItem.CheckOnClick = true;
            this.displayLonLatLineToolStripMenuItem.Name = "displayLonLatLineToolStripMenuItem";
            resources.ApplyResources(this.displayLonLatLineToolStripMenuItem, "displayLonLatLineToolStripMenuItem");
            this.displayLonLatLineToolStripMenuItem.Click += new System.EventHandler(this.displayGraticuleLineToolStripMenuItem_Click);
            // 
            // displayPurchasedCellToolStripMenuItem
            // 
            this.displayPurchasedCellToolStripMenuItem.CheckOnClick = true;
            this.displayPurchasedCellToolStripMenuItem.Name = "displayPurchasedCellToolStripMenuItem";
            resources.ApplyResources(this.displayPurchasedCellToolStripMenuItem, "displayPurchasedCellToolStripMenuItem");
            this.displayPurchasedCellToolStripMenuItem.Click += new System.EventHandler(this.displayPurchasedCellToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            // 
            // displayAllMapToolStripMenuItem
            // 
            this.displayAllMapToolStripMenuItem.Name = "displayAllMapToolStripMenuItem";
            resources.ApplyResources(this.displayAllMapToolStripMenuItem, "displayAllMapToolStripMenuItem");
            this.displayAllMapToolStripMenuItem.Click += new System.EventHandler(this.displayAllMapToolStripMenuItem_Click);
            // 
            // orderToolStripMenuItem
            // 
            this.orderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayCartToolStripMenuItem,
            this.exportOrderOrCellSelectToolStripMenuItem});
            this.orderToolStripMenuItem.Name = "orderToolStripMenuItem";
            resources.ApplyResources(this.orderToolStripMenuItem, "orderToolStripMenuItem");
            this.orderToolStripMenuItem.DropDownOpening += new System.EventHandler(this.orderToolStripMenuItem_DropDownOpening);
            // 
            // displayCartToolStripMenuItem
            // 
            this.displayCartToolStripMenuItem.Name = "displayCartToolStripMenuItem";
            resources.ApplyResources(this.displayCartToolStripMenuItem, "displayCartToolStripMenuItem");
            this.displayCartToolStripMenuItem.Click += new System.EventHandler(this.displayCartToolStripMenuItem_Click);
            // 
            // exportOrderOrCellSelectToolStripMenuItem
            // 
            this.exportOrderOrCellSelectToolStripMenuItem.Name = "exportOrderOrCellSelectToolStripMenuItem";
            resources.ApplyResources(this.exportOrderOrCellSelectToolStripMenuItem, "exportOrderOrCellSelectToolStripMenuItem");
            this.exportOrderOrCellSelectToolStripMenuItem.Click += new System.EventHandler(this.exportOrderOrCellSelectToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backGroundMapToolStripMenuItem,
            this.textSizeToolStripMenuItem,
            this.toolStripMenuItem5,
            this.offlineModeToolStripMenuItem,
            this.showGuideOnStartUpToolStripMenuItem,
            this.checkUpdateOnStartUpToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
            this.settingsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.settingsToolStripMenuItem_DropDownOpening);
            // 
            // backGroundMapToolStripMenuItem
            // 
            this.backGroundMapToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StandardBackGroundMapToolStripMenuItem,
            this.geographicalCenterMapToolStripMenuItem,
            this.openStreetMapToolStripMenuItem});
            this.backGroundMapToolStripMenuItem.Name = "backGroundMapToolStripMenuItem";
            resources.ApplyResources(this.backGroundMapToolStripMenuItem, "backGroundMapToolStripMenuItem");
            // 
            // StandardBackGroundMapToolStripMenuItem
            // 
            this.StandardBackGroundMapToolStripMenuItem.Name = "StandardBackGroundMapToolStripMenuItem";
            resources.ApplyResources(this.StandardBackGroundMapToolStripMenuItem, "StandardBackGroundMapToolStripMenuItem");
            this.StandardBackGroundMapToolStripMenuItem.Click += new System.EventHandler(this.StandardBackGroundMapToolStripMenuItem_Click);
            // 
            // geographicalCenterMapToolStripMenuItem
            // 
            this.geographicalCenterMapToolStripMenuItem.Name = "geographicalCenterMapToolStripMenuItem";
            resources.ApplyResources(this.geographicalCenterMapToolStripMenuItem, "geographicalCenterMapToolStripMenuItem");
            this.geographicalCenterMapToolStripMenuItem.Click += new System.EventHandler(this.geographicalCenterMapToolStripMenuItem_Click);
            // 
            // openStreetMapToolStripMenuItem
            // 
            this.openStreetMapToolStripMenuItem.Name = "openStreetMapToolStripMenuItem";
            resources.ApplyResources(this.openStreetMapToolStripMenuItem, "openStreetMapToolStripMenuItem");
            this.openStreetMapToolStripMenuItem.Click += new System.EventHandler(this.openStreetMapToolStripMenuItem_Click);
            // 
            // textSizeToolStripMenuItem
            // 
            this.textSizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.textSizeStandardToolStripMenuItem,
            this.textSizeBigToolStripMenuItem});
            this.textSizeToolStripMenuItem.Name = "textSizeToolStripMenuItem";
            resources.ApplyResources(this.textSizeToolStripMenuItem, "textSizeToolStripMenuItem");
            // 
            // textSizeStandardToolStripMenuItem
            // 
            this.textSizeStandardToolStripMenuItem.Name = "textSizeStandardToolStripMenuItem";
            resources.ApplyResources(this.textSizeStandardToolStripMenuItem, "textSizeStandardToolStripMenuItem");
            this.textSizeStandardToolStripMenuItem.Click += new System.EventHandler(this.textSizeStandardToolStripMenuItem_Click);
            // 
            // textSizeBigToolStripMenuItem
            // 
            this.textSizeBigToolStripMenuItem.Name = "textSizeBigToolStripMenuItem";
            resources.ApplyResources(this.textSizeBigToolStripMenuItem, "textSizeBigToolStripMenuItem");
            this.textSizeBigToolStripMenuItem.Click += new System.EventHandler(this.textSizeBigToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // offlineModeToolStripMenuItem
            // 
            this.offlineModeToolStripMenuItem.CheckOnClick = true;
            this.offlineModeToolStripMenuItem.Name = "offlineModeToolStripMenuItem";
            resources.ApplyResources(this.offlineModeToolStripMenuItem, "offlineModeToolStripMenuItem");
            this.offlineModeToolStripMenuItem.Click += new System.EventHandler(this.offlineModeToolStripMenuItem_Click);
            // 
            // showGuideOnStartUpToolStripMenuItem
            // 
            this.showGuideOnStartUpToolStripMenuItem.CheckOnClick = true;
            this.showGuideOnStartUpToolStripMenuItem.Name = "showGuideOnStartUpToolStripMenuItem";
            resources.ApplyResources(this.showGuideOnStartUpToolStripMenuItem, "showGuideOnStartUpToolStripMenuItem");
            this.showGuideOnStartUpToolStripMenuItem.Click += new System.EventHandler(this.showGuideOnStartUpToolStripMenuItem_Click);
            // 
            // checkUpdateOnStartUpToolStripMenuItem
            // 
            this.checkUpdateOnStartUpToolStripMenuItem.CheckOnClick = true;
            this.checkUpdateOnStartUpToolStripMenuItem.Name = "checkUpdateOnStartUpToolStripMenuItem";
            resources.ApplyResources(this.checkUpdateOnStartUpToolStripMenuItem, "checkUpdateOnStartUpToolStripMenuItem");
            this.checkUpdateOnStartUpToolStripMenuItem.Click += new System.EventHandler(this.checkUpdateOnStartUpToolStripMenuItem_Click);
            // 
            // shopToolStripMenuItem
            // 

            this.shopToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsCellPriceToolStripMenuItem});
            this.shopToolStripMenuItem.Name = "shopToolStripMenuItem";
            resources.ApplyResources(this.shopToolStripMenuItem, "shopToolStripMenuItem");
            // 
            // settingsCellPriceToolStripMenuItem
            // 
            this.settingsCellPriceToolStripMenuItem.Name = "settingsCellPriceToolStripMenuItem";
            resources.ApplyResources(this.settingsCellPriceToolStripMenuItem, "settingsCellPriceToolStripMenuItem");
            this.settingsCellPriceToolStripMenuItem.Click += new System.EventHandler(this.SettingsCellPriceToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manualToolStripMenuItem,
            this.updateToolStripMenuItem,
            this.varsionInfoToolStripMenuItem});

            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // manualToolStripMenuItem
            // 
            this.manualToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.simpleManualToolStripMenuItem,
            this.detailManualToolStripMenuItem
            });

            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            resources.ApplyResources(this.manualToolStripMenuItem, "manualToolStripMenuItem");
            // 
            // simpleManualToolStripMenuItem
            // 
            this.simpleManualToolStripMenuItem.Name = "simpleManualToolStripMenuItem";
            resources.ApplyResources(this.simpleManualToolStripMenuItem, "simpleManualToolStripMenuItem");
            this.simpleManualToolStripMenuItem.Click += new System.EventHandler(this.simpleManualToolStripMenuItem_Click);
            // 
            // detailManualToolStripMenuItem
            // 
            this.detailManualToolStripMenuItem.Name = "detailManualToolStripMenuItem";
            resources.ApplyResources(this.detailManualToolStripMenuItem, "detailManualToolStripMenuItem");
            this.detailManualToolStripMenuItem.Click += new System.EventHandler(this.detailManualToolStripMenuItem_Click);
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onlineUpdateToolStripMenuItem,
            this.readUpdateFileToolStripMenuItem});
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            resources.ApplyResources(this.updateToolStripMenuItem, "updateToolStripMenuItem");
            // 
            // onlineUpdateToolStripMenuItem
            // 
            this.onlineUpdateToolStripMenuItem.Name = "onlineUpdateToolStripMenuItem";
            resources.ApplyResources(this.onlineUpdateToolStripMenuItem, "onlineUpdateToolStripMenuItem");
            this.onlineUpdateToolStripMenuItem.Click += new System.EventHandler(this.onlineUpdateToolStripMenuItem_Click);
            // 
            // readUpdateFileToolStripMenuItem
            // 
            this.readUpdateFileToolStripMenuItem.Name = "readUpdateFileToolStripMenuItem";
            resources.ApplyResources(this.readUpdateFileToolStripMenuItem, "readUpdateFileToolStripMenuItem");
            this.readUpdateFileToolStripMenuItem.Click += new System.EventHandler(this.readUpdateFileToolStripMenuItem_Click);
            // 
            // varsionInfoToolStripMenuItem
            // 
            this.varsionInfoToolStripMenuItem.Name = "varsionInfoToolStripMenuItem";
            resources.ApplyResources(this.varsionInfoToolStripMenuItem, "varsionInfoToolStripMenuItem");
            this.varsionInfoToolStripMenuItem.Click += new System.EventHandler(this.varsionInfoToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainSpatialDockManager);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.mainSpatialDockManager.Panel1.ResumeLayout(false);
            this.mainSpatialDockManager.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSpatialDockManager)).EndInit();
            this.mainSpatialDockManager.ResumeLayout(false);
            this.addressListPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.addressListDataGridView)).EndInit();
            this.addressListActionPanel.ResumeLayout(false);
            this.addressSearchPanel.ResumeLayout(false);
            this.addressSearchPanel.PerformLayout();
            this.selectBusinessMainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selectSpatialDockManager)).EndInit();
            this.selectSpatialDockManager.ResumeLayout(false);
            this.cartSummaryPanel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.cartConfirmPanel.ResumeLayout(false);
            this.cellSelectPanel.ResumeLayout(false);
            this.modeSelectTableLayoutPanel.ResumeLayout(false);
            this.modeSelectTableLayoutPanel.PerformLayout();
            this.TitlePanel.ResumeLayout(false);
            this.TitlePanel.PerformLayout();
            this.HelpButtonPanel.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Windows Form Designer generated code

        private MenuStrip menuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem importCellToolStripMenuItem;
        private ToolStripMenuItem importRouteToolStripMenuItem;
        private ToolStripMenuItem importPaperChartNoToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem exportCellToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem copyDisplayToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem importCellListToolStripMenuItem;
        private ToolStripMenuItem importOrderToolStripMenuItem;
        private ToolStripMenuItem importCellSelectToolStripMenuItem;
        private ToolStripMenuItem importChartNaviListToolStripMenuItem;
        private ToolStripMenuItem importCellPermitToolStripMenuItem;
        private ToolStripMenuItem inputPurchasedCellToolStripMenuItem;
        private ToolStripMenuItem importRouteNssysToolStripMenuItem;
        private ToolStripMenuItem importRoutePCStudioAlphaToolStripMenuItem;
        private ToolStripMenuItem exportCellListToolStripMenuItem;
        private ToolStripMenuItem exportSelectCellToolStripMenuItem;
        private ToolStripMenuItem exportEstimatesToolStripMenuItem;
        private ToolStripMenuItem selectCellToolStripMenuItem;
        private ToolStripMenuItem selectFromMapToolStripMenuItem;
        private ToolStripMenuItem selectFromCellListToolStripMenuItem;
        private ToolStripMenuItem selectFromRouteToolStripMenuItem;
        private ToolStripMenuItem selectFromAreaToolStripMenuItem;
        private ToolStripMenuItem selectFromHarborToolStripMenuItem;
        private ToolStripMenuItem selectFromPaperChartToolStripMenuItem;
        private ToolStripMenuItem displayToolStripMenuItem;
        private ToolStripMenuItem displayCellToolStripMenuItem;
        private ToolStripMenuItem displayOrverViewToolStripMenuItem;
        private ToolStripMenuItem displayPublicReleaseToolStripMenuItem;
        private ToolStripMenuItem displayCoastalVoyageToolStripMenuItem;
        private ToolStripMenuItem displayApproachToolStripMenuItem;
        private ToolStripMenuItem displayEnteringTheHarborToolStripMenuItem;
        private ToolStripMenuItem displayAnchorToolStripMenuItem;
        private ToolStripMenuItem displayAreaToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem displayCellNameToolStripMenuItem;
        private ToolStripMenuItem displayHarborNameToolStripMenuItem;
        private ToolStripMenuItem displayLonLatLineToolStripMenuItem;
        private ToolStripMenuItem orderToolStripMenuItem;
        private ToolStripMenuItem displayCartToolStripMenuItem;
        private ToolStripMenuItem exportOrderOrCellSelectToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem backGroundMapToolStripMenuItem;
        private ToolStripMenuItem StandardBackGroundMapToolStripMenuItem;
        private ToolStripMenuItem geographicalCenterMapToolStripMenuItem;
        private ToolStripMenuItem openStreetMapToolStripMenuItem;
        private ToolStripMenuItem textSizeToolStripMenuItem;
        private ToolStripMenuItem textSizeStandardToolStripMenuItem;
        private ToolStripMenuItem textSizeBigToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem showGuideOnStartUpToolStripMenuItem;
        private ToolStripMenuItem checkUpdateOnStartUpToolStripMenuItem;
        private ToolStripMenuItem shopToolStripMenuItem;
        private ToolStripMenuItem settingsCellPriceToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem manualToolStripMenuItem;
        private ToolStripMenuItem updateToolStripMenuItem;
        private ToolStripMenuItem onlineUpdateToolStripMenuItem;
        private ToolStripMenuItem readUpdateFileToolStripMenuItem;
        private ToolStripMenuItem varsionInfoToolStripMenuItem;
        private TableLayoutPanel modeSelectTableLayoutPanel;
        private Panel cellSelectPanel;
        private Label cellSelectModeLabel;
        private Panel cartSummaryPanel;
        private Panel cartConfirmPanel;
        private Button cartConfirmButton;
        private Panel borderTopPanel;
        private ToolTip toolTip1;
        private CheckBox harborNameCheckBox;
        private CheckBox datasetNameCheckBox;
        private CheckBox areaCheckBox;
        private Button leftButton;
        private Button rightButton;
        private Button downButton;
        private Button upButton;
        private Button zoomInButton;
        private Button zoomOutButton;
        private Panel addressListPanel;
        private Panel addressSearchPanel;
        private Button addressSearchButton;
        /// <summary>
        /// 地名検索キーワードテキストBox
        /// </summary>
        public TextBox addressTextBox;
        private Label addressCaptionLabel;
        private DataGridView addressListDataGridView;
        private Panel addressListActionPanel;
        private Button selectedAddressShowButton;
        internal SpatialDockManager mainSpatialDockManager;
        private Button zoomToExtendButton;
        /// <summary>
        /// 右側のパネル
        /// </summary>
        public Panel selectBusinessMainPanel;
        /// <summary>
        /// 地図操作のパネル
        /// </summary>
        public SpatialDockManager selectSpatialDockManager;
        /// <summary>
        /// 概観レベル表示のチェック
        /// </summary>
        public CheckBox displayOverviewCheckBox;
        /// <summary>
        /// 停泊レベル表示のチェック
        /// </summary>
        public CheckBox displayBerthingCheckBox;
        /// <summary>
        /// 入港レベル表示のチェック
        /// </summary>
        public CheckBox displayHarborCheckBox;
        /// <summary>
        /// アプローチレベル表示のチェック
        /// </summary>
        public CheckBox displayApproachCheckBox;
        /// <summary>
        /// 沿岸レベル表示のチェック
        /// </summary>
        public CheckBox displayCoastalCheckBox;
        /// <summary>
        /// 一般レベル表示のチェック
        /// </summary>
        public CheckBox displayGeneralCheckBox;
        private Panel borderBottomPanel;
        /// <summary>
        /// 地図操作のラジオ
        /// </summary>
        public RadioButton mapRadioButton;
        /// <summary>
        /// 範囲操作のラジオ
        /// </summary>
        public RadioButton areaRadioButton;
        /// <summary>
        /// ルート操作のラジオ
        /// </summary>
        public RadioButton routeRadioButton;
        /// <summary>
        /// 海図入力のラジオ
        /// </summary>
        public RadioButton paperChartRadioButton;
        /// <summary>
        /// 地名操作のラジオ
        /// </summary>
        public RadioButton harborNameRadioButton;
        /// <summary>
        /// リストのラジオ
        /// </summary>
        public RadioButton cellListRadioButton;
        private ToolStripMenuItem offlineModeToolStripMenuItem;
        private ToolStripMenuItem newOrderToolStripMenuItem;
        private ToolStripMenuItem addOrderToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem displayPurchasedCellToolStripMenuItem;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn categoryColumn;
        private DataGridViewTextBoxColumn coordinateColumn;
        private ToolStripMenuItem simpleManualToolStripMenuItem;
        private ToolStripMenuItem detailManualToolStripMenuItem;
        private Panel TitlePanel;
        private Panel HelpButtonPanel;
        private Button HelpSelectModeButton;
        private ToolStripMenuItem importRouteTKeikiToolStripMenuItem;
        private NoFocusedButton showRightPanelButton;
        private Panel panel2;
        private Panel panel3;
        private Label cellPriceUnitOfCart;
        /// <summary>
        /// カートビューの料金データ
        /// </summary>
        public Label cellPriceOfCartLabel;
        private Label cellCountOfCartUnitCaptionLabel;
        /// <summary>
        /// カートビューのセル数
        /// </summary>
        public Label cellCountOfCartLabel;
        private Label contractPeriodMonthOfCartLabel;
        /// <summary>
        /// カートビューの契約期間
        /// </summary>
        public ComboBox contractPeriodOfCartComboBox;
        private Panel panel4;
        private Panel panel1;
        private Label cartTitleLabel;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem displayAllMapToolStripMenuItem;

    }
}
