/*
 * Shows the map search title and a help button, and passes the help click to the MapSearchBusiness
 * held in the inherited Business property.
 */
using CellSelect.Business;
using CellSelect.Business.ModeSelect;
using CellSelect.Datas;
using System;
using System.Windows.Forms;


namespace CellSelect.CellSelectUserControl
{
    /// <summary>
    /// マップ画面用探索条件パネルクラス.
    /// </summary>
    public partial class MapSearchPanel : SearchConditionPanel
    {
        private Control[] _controls;

        public MapSearchPanel()
        {
            InitializeComponent();
            // Uses the whole control height, since this panel has no sections to show or hide.
            this.defaultHeight = this.Height;
        }

        public override void SetInformation(Storage storage, Status status)
        {
            base.SetInformation(storage, status);
            return;
        }

        public override void ChangeFontSize(int fontSize)
        {
            if (_controls == null)
            {
                // Only the title label follows the font size; the array is built once and then
                // reused.
                _controls = new Control[]
                {
                    this.mapTitleLabel,
                };
            }
            Util.ControlUtil.ChangeFontSize(_controls, fontSize);
        }

        /// <summary>
        /// ヘルプボタンが押下された
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HelpMapSearchButton_Click(object sender, EventArgs e)
        {
            // Business must be a MapSearchBusiness, or the as cast yields null.
            MapSearchBusiness mapSearchBusiness = Business as MapSearchBusiness;
            mapSearchBusiness.ShowGuide();
        }
    }
}
