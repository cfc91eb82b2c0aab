/*
 * Hosts the route search controls and passes their events to the RouteSearchBusiness held in the
 * inherited Business property. Two sections take turns below the title: a new-route section with
 * the import button, and an edit section with search, clear and the edit/delete radio pair.
 * SetEditRouteMode shows exactly one of them and recomputes the inherited defaultHeight as the
 * title plus the visible section. Each handler assumes Business is a RouteSearchBusiness, because
 * the as cast yields null otherwise.
 */
using CellSelect.Business;
using CellSelect.Business.ModeSelect;
using CellSelect.Datas;
using System;
using System.Windows.Forms;


namespace CellSelect.CellSelectUserControl
{
    /// <summary>
    /// 経路探索パネルクラス.
    /// </summary>
    public partial class RouteSearchPanel : SearchConditionPanel
    {
        /// <summary>
        /// Controls whose font follows ChangeFontSize; the array is filled on the first call.
        /// </summary>
        private Control[] _controls;

        public RouteSearchPanel()
        {
            InitializeComponent();
            // Starts at the New mode height, the title plus the new-route section, which matches
            // what SetEditRouteMode sets for RouteMode.New.
            this.defaultHeight = this.TitlePanel.Height + this.NewRoutePanel.Height;
        }

        public override void SetInformation(Storage storage, Status status)
        {
            base.SetInformation(storage, status);
            return;
        }

        // 削除ボタンモードを指定するためのメソッド
        public void SetEditRouteMode(RouteMode routeMode)
        {
            // 新規作成の場合
            if (routeMode == RouteMode.New)
            {
                this.EditRoutePanel.Visible = false;
                this.NewRoutePanel.Visible = true;
                this.defaultHeight = this.TitlePanel.Height + this.NewRoutePanel.Height;
            }
            else
            {
                this.EditRoutePanel.Visible = true;
                this.NewRoutePanel.Visible = false;
                // With a title of 30, an edit section of 90 and a new section of 40, this gives
                // 120 here and 70 in New mode.
                this.defaultHeight = this.TitlePanel.Height + this.EditRoutePanel.Height;

                if (routeMode == RouteMode.Delete)
                {
                    this.DeleteGuideLabel.Visible = true;
                    this.EditGuideLabel.Visible = false;
                    // Both radios share panel4, so checking this one unchecks the edit radio,
                    // whose handler then calls StartDeleteVertex; no event fires if the radio is
                    // already checked.
                    this.RouteDeleteRadioButton.Checked = true;
                }
                else if (routeMode == RouteMode.Edit)
                {
                    this.DeleteGuideLabel.Visible = false;
                    this.EditGuideLabel.Visible = true;
                    this.RouteEditRadioButton.Checked = true;
                }
            }
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            RouteSearchBusiness routeSearchBusiness = this.Business as RouteSearchBusiness;

            routeSearchBusiness.SearchCells();

            return;
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            RouteSearchBusiness routeSearchBusiness = this.Business as RouteSearchBusiness;

            routeSearchBusiness.RestartCreateRoute();

            return;
        }

        /// <summary>
        /// The only CheckedChanged handler of the pair; it runs on each check or uncheck of the
        /// edit radio, so one switch yields one business call.
        /// </summary>
        private void RouteEditRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RouteSearchBusiness routeSearchBusiness = this.Business as RouteSearchBusiness;

            if (this.RouteEditRadioButton.Checked)
            {
                routeSearchBusiness.StartEdit();
            }
            else
            {
                routeSearchBusiness.StartDeleteVertex();
            }

            return;
        }

        private void inportRouteFileButton_Click(object sender, EventArgs e)
        {
            RouteSearchBusiness routeSearchBusiness = this.Business as RouteSearchBusiness;

            routeSearchBusiness.ImportRoute(RouteImportType.None); //GPSログの自動生成はしない

            return;
        }
        public override void ChangeFontSize(int fontSize)
        {
            if (_controls == null)
            {
                // Lists the labels, the radios and the text buttons; the help button is not
                // included.
                _controls = new Control[]
                {
                    this.routeTitleLabel,
                    this.importRouteFileButton,
                    this.DeleteGuideLabel,
                    this.EditGuideLabel,
                    this.RouteEditRadioButton,
                    this.RouteDeleteRadioButton,
                    this.ClearButton,
                    this.SearchButton,
                };
            }
            Util.ControlUtil.ChangeFontSize(_controls, fontSize);
        }

        /// <summary>
        /// ヘルプボタンが押下された
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HelpRouteSearchButton_Click(object sender, EventArgs e)
        {
            RouteSearchBusiness routeSearchBusiness = Business as RouteSearchBusiness;
            routeSearchBusiness.ShowGuide();
        }
    }
}
