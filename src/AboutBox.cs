using CellSelect.Datas;
using System.Windows.Forms;

namespace CellSelect
{
    /// <summary>
    ///  バージョン情報フォーム
    /// </summary>
    public partial class AboutBox : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="storage"></param>
        public AboutBox(Storage storage)
        {
            InitializeComponent();

            // The resource texts hold a {0} placeholder for the version number.
            AppVersionLabel.Text = string.Format(AppVersionLabel.Text, storage.AppVersion);
            CellVersionLabel.Text = string.Format(CellVersionLabel.Text, storage.CellVersion);
        }
    }
}
