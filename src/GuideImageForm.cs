/*
 * Shows a given image in a dialog. On Load the image is assigned to the picture box first, and
 * then the client area is sized to match it.
 */
using System.Windows.Forms;
using System;

namespace CellSelect
{
    public partial class GuideImageForm : Form
    {
        private System.Drawing.Image _image;

        public GuideImageForm(System.Drawing.Image image)
        {
            InitializeComponent();
            this._image = image;
        }
        private void GuideImageForm_Load(object sender, EventArgs e)
        {
            this.GuidePicture.Image = this._image;
            this.ClientSize = this.GuidePicture.Size;
        }
    }
}
