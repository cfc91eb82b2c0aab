using System.Drawing;
using System.Windows.Forms;
using CellSelect.Datas;
using CellSelect.Business.ModeSelect;

namespace CellSelect.CellSelectUserControl
{
    /// <summary>
    /// 検索条件パネルの基本クラス
    /// </summary>
    public class SearchConditionPanel : UserControl
    {
        /// <summary>
        /// 初期状態の表示高さを保持する
        /// 各々でセットさせてください
        /// </summary>
        protected int defaultHeight;

        /// <summary>
        /// ビジネスロジック
        /// </summary>
        public SearchPanelBusiness Business;
        /// <summary>
        /// Derived panels are expected to assign defaultHeight; this base class never does.
        /// </summary>
        public SearchConditionPanel()
        {
        }

        /// <summary>
        /// Defaultの高さを取得する
        /// </summary>
        public virtual int GetDefaultHeight()
        {
            // Yields 0 when no derived panel assigned defaultHeight; overrides may compute the
            // height instead.
            return (this.defaultHeight);
        }

        /// <summary>
        /// パネルを表示し、親に合わせて配置する
        /// </summary>
        /// <param name="storage"></param>
        /// <param name="status"></param>
        public virtual void SetInformation(Storage storage, Status status)
        {
            //パネルを表示する
            this.Visible = true;

            //パネルの場所をセットする(左上)
            this.Location = new Point(0, 0);

            //Dockを設定
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 検索条件パネルのフォントサイズの変更を行う
        /// </summary>
        /// <param name="fontSize"></param>
        public virtual void ChangeFontSize(int fontSize) { }
    }
}
