using CellSelect.Datas;
using CellSelect.Message;
using System;
using System.Windows.Forms;

namespace CellSelect
{
    /// <summary>
    ///  オーダーガイドフォーム（代理店・協会モード、注文XML保存後）
    /// </summary>
    public partial class OrderGuideForm : Form
    {
        /// <summary>
        ///  ストレージデータ
        /// </summary>
        private Storage _storage;

        /// <summary>
        ///  ファイルの保存先
        /// </summary>
        private string _filePath;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="status"></param>
        /// <param name="storage"></param>
        /// <param name="filePath"></param>
        public OrderGuideForm(Status status, Storage storage, string filePath)
        {
            _storage = storage;
            _filePath = filePath;

            InitializeComponent();
        }

        /// <summary>
        /// Form初期化時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderGuideForm_Load(object sender, EventArgs e)
        {
            MinimumSize = new System.Drawing.Size(Width, 0);

            // Each '\n' in the guide texts starts a new label line; {0} is the saved order file.
            NewOrderGuideMultiLineLabel.SetLabels(string.Format(OrderGuideStrings.OrderGuideAgencyNewOrder, _filePath).Split('\n'));
            NewOrderUrlLabel.Text = OrderGuideStrings.EncServiceUrlLabel;
            NewOrderUrlLinkLabel.Text = _storage.SetEnvData[SetEnvKey.EncServiceUrl];

            UpdateGuideMultiLineLabel.SetLabels(string.Format(OrderGuideStrings.OrderGuideAgencyUpdate, _filePath).Split('\n'));
            UpdateUrlLabel.Text = OrderGuideStrings.EncSupportUrlLabel;
            UpdateUrlLinkLabel.Text = _storage.SetEnvData[SetEnvKey.EncSupportUrl];
        }

        /// <summary>
        /// "新規注文"のリンクラベルクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UrlLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            NewOrderUrlLinkLabel.LinkVisited = true;

            System.Diagnostics.Process.Start(NewOrderUrlLinkLabel.Text);
        }

        /// <summary>
        /// "アップデートガイド"のリンクラベルクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateUrlLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UpdateUrlLinkLabel.LinkVisited = true;

            System.Diagnostics.Process.Start(UpdateUrlLinkLabel.Text);
        }

        /// <summary>
        /// 閉じるボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
