/*
 * Shows two guide sections, one for a new order and one for an update. Each section has multi-line
 * text that includes the file path and a clickable link. The constructor only stores the Status,
 * Storage and path. The Load handler builds the strings and passes them to updateView, which fills
 * the labels. Each link handler opens whatever text its own LinkLabel displays.
 */
using CellSelect.Datas;
using CellSelect.Message;
using System;
using System.Windows.Forms;

namespace CellSelect
{
    /// <summary>
    ///  オーダーガイドフォーム
    /// </summary>
    public partial class OrderGuideForUserForm : Form
    {
        /// <summary>
        ///  ステータスデータ
        /// </summary>
        private Status _status;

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
        public OrderGuideForUserForm(Status status, Storage storage,string filePath)
        {
            _status = status;
            _storage = storage;
            _filePath = filePath;
            
            InitializeComponent();
        }

        /// <summary>
        /// ラベルのリンククリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UrlLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Marks the link as visited, then passes its displayed text to Process.Start. The
            // target is therefore whatever updateView placed in NewOrderUrlLinkLabel.
            NewOrderUrlLinkLabel.LinkVisited = true;

            System.Diagnostics.Process.Start(NewOrderUrlLinkLabel.Text);
        }
        /// <summary>
        /// Form初期化時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderGuideForUserForm_Load(object sender, EventArgs e)
        {
            // Users cannot make the form narrower than its width at load. A height of 0 sets no
            // minimum height.
            MinimumSize = new System.Drawing.Size(Width, 0);
            
            // Each guide text is a format string from OrderGuideStrings, with _filePath as
            // argument 0.
            var newOrderGuide = string.Format(OrderGuideStrings.OrderGuideUserNewOrder,_filePath);
            var newOrderUrlLabel = OrderGuideStrings.JhaUrlLabel;
            // The new-order link comes from SetEnvData, keyed "JHA_URL_EN" in English mode and
            // "JHA_URL_JP" otherwise. The update link always uses "ENC_SUPPORT_URL".
            var newOrderUrl = _storage.SetEnvData[_status.IsEnglishMode ? "JHA_URL_EN" : "JHA_URL_JP"];
            var updateGuide = string.Format(OrderGuideStrings.OrderGuideUserUpdate,_filePath);
            var updateUrlLabel = OrderGuideStrings.EncSupportUrlLabel;
            var updateUrl = _storage.SetEnvData["ENC_SUPPORT_URL"];

            updateView(newOrderGuide, newOrderUrlLabel, newOrderUrl, updateGuide, updateUrlLabel, updateUrl);
        }


        /// <summary>
        ///  viewの更新
        /// </summary>
        /// <param name="newOrderGuide"></param>
        /// <param name="newOrderUrlLabel"></param>
        /// <param name="newOrderUrl"></param>
        /// <param name="updateGuide"></param>
        /// <param name="updateUrlLabel"></param>
        /// <param name="updateOrderUrl"></param>
        private void updateView(string newOrderGuide, string newOrderUrlLabel, string newOrderUrl, string updateGuide, string updateUrlLabel, string updateOrderUrl)
        {
            // Each '\n'-separated piece becomes one label line. For example, "a\nb" gives ["a",
            // "b"].
            string[] multiLines = newOrderGuide.Split('\n');
            NewOrderGuideMultiLineLabel.SetLabels(multiLines);

            NewOrderUrlLabel.Text = newOrderUrlLabel;
            NewOrderUrlLinkLabel.Text = newOrderUrl;

            multiLines = updateGuide.Split('\n');
            UpdateGuideMultiLineLabel.SetLabels(multiLines);

            UpdateUrlLabel.Text = updateUrlLabel;
            UpdateUrlLinkLabel.Text = updateOrderUrl;

        }

        /// <summary>
        /// 閉じるボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Close only; DialogResult is not set here.
            Close();
        }

        /// <summary>
        /// "アップデートガイド"のリンクラベルクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateUrlLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UpdateUrlLinkLabel.LinkVisited = true;

            // Works like the new-order link handler, opening the URL that updateView wrote into
            // this LinkLabel.
            System.Diagnostics.Process.Start(UpdateUrlLinkLabel.Text);
        }
    }
}
