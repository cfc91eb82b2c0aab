/*
 * Hosts the area search controls and passes each click to the AreaSearchBusiness held in the
 * inherited Business property: search, clear, help, and the choice between editing and deleting
 * vertices. SetEditAreaMode shows or hides the edit section and recomputes the inherited
 * defaultHeight from the sections left visible. Each handler assumes Business is an
 * AreaSearchBusiness, because the as cast yields null for any other type.
 */
using CellSelect.Business;
using CellSelect.Business.ModeSelect;
using CellSelect.Datas;
using System;
using System.Windows.Forms;


namespace CellSelect.CellSelectUserControl
{
    /// <summary>
    /// エリア探索パネルクラス.
    /// </summary>
    public partial class AreaSearchPanel : SearchConditionPanel
    {
        /// <summary>
        /// Filled on the first ChangeFontSize call and reused on every later call.
        /// </summary>
        private Control[] _controls;

        public AreaSearchPanel()
        {
            InitializeComponent();
            // Set after InitializeComponent so the panel heights exist; it counts only the title,
            // as SetEditAreaMode does for New mode.
            this.defaultHeight = this.TitlePanel.Height;
        }

        public override void SetInformation(Storage storage, Status status)
        {
            base.SetInformation(storage, status);
            return;
        }

        // 削除ボタンモードを指定するためのメソッド
        public void SetEditAreaMode(AreaMode areaMode)
        {
            // 新規作成の場合
            if (areaMode == AreaMode.New)
            {
                this.EditAreaPanel.Visible = false;
                this.defaultHeight = this.TitlePanel.Height;
            }
            else
            {
                this.EditAreaPanel.Visible = true;
                // Covers both visible sections; with a title of 30 and an edit section of 80 this
                // gives 110, against 30 in New mode.
                this.defaultHeight = this.TitlePanel.Height + this.EditAreaPanel.Height;

                if (areaMode == AreaMode.Edit)
                {
                    this.EditGuideLabel.Visible = true;
                    this.DeleteGuideLabel.Visible = false;
                    // If the edit radio is already checked no event fires, so StartEdit is not
                    // called a second time.
                    this.AreaEditRadioButton.Checked = true;
                }
                else if (areaMode == AreaMode.Delete)
                {
                    this.EditGuideLabel.Visible = false;
                    this.DeleteGuideLabel.Visible = true;
                    // Both radios sit in panel5, so checking this one unchecks the edit radio,
                    // whose CheckedChanged handler then calls StartDeleteVertex.
                    this.AreaDeleteRadioButton.Checked = true;
                }
            }
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            AreaSearchBusiness areaSearchBusiness = this.Business as AreaSearchBusiness;

            areaSearchBusiness.RestartCreateArea();

            return;
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            AreaSearchBusiness areaSearchBusiness = this.Business as AreaSearchBusiness;

            areaSearchBusiness.SearchCells();

            return;
        }

        /// <summary>
        /// Only the edit radio has a handler; it runs on both checking and unchecking, so each
        /// switch between the pair reaches the business once.
        /// </summary>
        private void AreaEditRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            AreaSearchBusiness areaSearchBusiness = this.Business as AreaSearchBusiness;

            if (this.AreaEditRadioButton.Checked)
            {
                areaSearchBusiness.StartEdit();
            }
            else
            {
                areaSearchBusiness.StartDeleteVertex();
            }

            return;
        }

        public override void ChangeFontSize(int fontSize)
        {
            if (_controls == null)
            {
                _controls = new Control[]
                {
                    areaTitleLabel,
                    EditGuideLabel,
                    DeleteGuideLabel,
                    AreaEditRadioButton,
                    AreaDeleteRadioButton,
                    ClearButton,
                    SearchButton,
                };
            }
            Util.ControlUtil.ChangeFontSize(_controls, fontSize);
        }

        /// <summary>
        /// ヘルプボタンが押下された
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HelpAreaSearchButton_Click(object sender, EventArgs e)
        {
            AreaSearchBusiness areaSearchBusiness = Business as AreaSearchBusiness;
            areaSearchBusiness.ShowGuide();
        }
    }
}
