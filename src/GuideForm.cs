/*
 * Shows a paged guide, with a title, text lines and a picture on each page, and leaves page
 * navigation to the GuideBaseBusiness passed to the constructor. On load the form asks the
 * business object for page 0. Next and Back go to the business object, and the public
 * ShowPage(GuideData) fills the controls for one page. ShowPage stores the image's original size
 * in _picOrgSize, which fitPicture reuses on every resize to scale the picture again. Closing
 * stores the check box state in IsAvoidStartupGuide and returns DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CellSelect.Business.Guide;
using CellSelect.Datas;
using CellSelect.Util;

namespace CellSelect {
    public partial class GuideForm : Form
    {

        private GuideBaseBusiness _business;

        /// <summary>
        /// Original pixel size of the current page image, kept so fitPicture can recompute the
        /// aspect ratio after the PictureBox has been resized.
        /// </summary>
        private Size _picOrgSize;

        /// <summary>
        /// Read by the caller after the dialog closes; set only in CloseButton_Click.
        /// </summary>
        public bool IsAvoidStartupGuide { get; private set; }

        public GuideForm(GuideBaseBusiness business) {
            this._business = business;
            InitializeComponent();
            this.changeFontSize(business.FontSize);
            NeverViewCheckBox.Visible = business.IsVisibleCheckBox;
        }

        /// <summary>
        /// 画面を更新する。
        /// </summary>
        /// <param name="data"></param>
        public void ShowPage(GuideData data) {
            GuideTitleLabel.Text = data.Title;
            // Cleared first because the loop appends, so text from the previous page would
            // otherwise remain.
            GuideText.Text = "";

            foreach(var line in data.Guides) {
                //一行ごとに改行文字を付けて追加する。
                GuideText.Text += line + "\n";
            }

            _picOrgSize = data.Picture.Size;
            GuidePictureBox.Image = data.Picture;

            PagesLabel.Text = data.Pages;
            // A single-page guide is both first and last, so the page counter is hidden for it.
            PagesLabel.Visible = !(data.IsFirstPage && data.IsLastPage);

            // The last page swaps Next for Close, so Close can be pressed only after the last page
            // is reached.
            BackButton.Visible = !data.IsFirstPage;
            NextButton.Visible = !data.IsLastPage;
            CloseButton.Visible = data.IsLastPage;

            //画像のサイズを調整
            fitPicture();
        }

        /// <summary>
        /// 画像のサイズを調整する。
        /// </summary>
        private void fitPicture() {
            
            // The space above the enlarge-button row. For example, a 400x330 panel with a 30-pixel
            // button row leaves 300, giving a panel aspect of 400/300 ≈ 1.33.
            double maxHeight = PicturePanel.Size.Height - PictureButtonPanel.Height;
            double pnlAspect = PicturePanel.Size.Width / maxHeight;
            double picAspect = (double)_picOrgSize.Width / _picOrgSize.Height;

            // A 300x400 image (aspect 0.75) fits the height: 300 high, 225 wide, centered at
            // x=(400-225)/2=87. An 800x400 image (aspect 2.0) takes the else branch instead: 400
            // wide and 200 high.
            if (pnlAspect >= picAspect) {
                //高さに合わせる
                GuidePictureBox.Height = (int)maxHeight;
                GuidePictureBox.Width = (int)(maxHeight * picAspect);
                GuidePictureBox.Location = new Point((PicturePanel.Width - GuidePictureBox.Width) / 2, 0);
                PictureSpacePanel.Visible = false;
            } else {
                //幅に合わせる
                GuidePictureBox.Width = PicturePanel.Width;
                GuidePictureBox.Height = (int)(PicturePanel.Width / picAspect);
                GuidePictureBox.Location = new Point(0, 0);
                PictureSpacePanel.Visible = true;
            }

            //ボタン表示
            PictureButtonPanel.Top = GuidePictureBox.Height;
            PictureButtonPanel.Width = PicturePanel.Width;

            //スペーサ表示
            PictureSpacePanel.Top = GuidePictureBox.Height + PictureButtonPanel.Height;
            // The spacer starts below the button row and reaches the panel's bottom, plus 30
            // pixels in each direction. In the 800x400 example it is placed at 230 with a height
            // of 330-230+30=130.
            PictureSpacePanel.Size = new Size(PicturePanel.Width + 30, PicturePanel.Height - (GuidePictureBox.Height + PictureButtonPanel.Height) + 30);

            //ボタン位置調整
            ButtonSpacePanel.Width = (GuideText.Width - (BackButton.Width + PagesLabel.Width + NextButton.Width)) / 2;
        }

        /// <summary>
        /// フォントを変更する。
        /// </summary>
        /// <param name="fontSize"></param>
        protected void changeFontSize(int fontSize) {
            ControlUtil.ChangeFontSize(GuideText, fontSize);
            ControlUtil.ChangeFontSize(BackButton, fontSize);
            ControlUtil.ChangeFontSize(NextButton, fontSize);
            ControlUtil.ChangeFontSize(CloseButton, fontSize);
            ControlUtil.ChangeFontSize(PagesLabel, fontSize);
            ControlUtil.ChangeFontSize(NeverViewCheckBox, fontSize);
            ControlUtil.ChangeFontSize(EnlargeButton, fontSize);
        }

        #region--------------イベント・リスナー-----------------

        private void NextButton_Click(object sender, EventArgs e)
        {
            this._business.ShowNextPage();
        }

        private void BackButton_Click(object sender, EventArgs e)
        {
            this._business.ShowPrevPage();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.IsAvoidStartupGuide = NeverViewCheckBox.Checked;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void GuideForm_Load(object sender, EventArgs e)
        {
            //ガイド表示の時、Enterでガイドを送れるようにするため
            this.ActiveControl = this.NextButton;
            // Page index 0 is the first page.
            this._business.ShowPage(0);

        }

        private void EnlargeButton_Click(object sender, EventArgs e)
        {
            GuideImageForm imageForm = new GuideImageForm(GuidePictureBox.Image);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            imageForm.ShowDialog(this);
            imageForm.Dispose();
        }

        private void GuideForm_Resize(object sender, EventArgs e)
        {
            this.fitPicture();
        }

        #endregion--------------イベント・リスナー-----------------
    }
}
