namespace CellSelect
{
    partial class OrderGuideForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderGuideForm));
            this.ButtonPanel = new System.Windows.Forms.Panel();
            this.CloseButton = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.NewOrderUrlLinkLabel = new System.Windows.Forms.LinkLabel();
            this.NewOrderUrlLabel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.UpdateUrlLinkLabel = new System.Windows.Forms.LinkLabel();
            this.UpdateUrlLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.UpdateGuideMultiLineLabel = new CellSelect.CellSelectUserControl.MultiLineLabelPanel();
            this.NewOrderGuideMultiLineLabel = new CellSelect.CellSelectUserControl.MultiLineLabelPanel();
            this.ButtonPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.CloseButton);
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            this.ButtonPanel.Name = "ButtonPanel";
            // 
            // CloseButton
            // 
            resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.NewOrderUrlLinkLabel);
            this.panel2.Controls.Add(this.NewOrderUrlLabel);
            this.panel2.Name = "panel2";
            // 
            // NewOrderUrlLinkLabel
            // 
            resources.ApplyResources(this.NewOrderUrlLinkLabel, "NewOrderUrlLinkLabel");
            this.NewOrderUrlLinkLabel.Name = "NewOrderUrlLinkLabel";
            this.NewOrderUrlLinkLabel.TabStop = true;
            this.NewOrderUrlLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.UrlLinkLabel_LinkClicked);
            // 
            // NewOrderUrlLabel
            // 
            resources.ApplyResources(this.NewOrderUrlLabel, "NewOrderUrlLabel");
            this.NewOrderUrlLabel.Name = "NewOrderUrlLabel";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.UpdateUrlLinkLabel);
            this.panel3.Controls.Add(this.UpdateUrlLabel);
            this.panel3.Name = "panel3";
            // 
            // UpdateUrlLinkLabel
            // 
            resources.ApplyResources(this.UpdateUrlLinkLabel, "UpdateUrlLinkLabel");
            this.UpdateUrlLinkLabel.Name = "UpdateUrlLinkLabel";
            this.UpdateUrlLinkLabel.TabStop = true;
            this.UpdateUrlLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.UpdateUrlLinkLabel_LinkClicked);
            // 
            // UpdateUrlLabel
            // 
            resources.ApplyResources(this.UpdateUrlLabel, "UpdateUrlLabel");
            this.UpdateUrlLabel.Name = "UpdateUrlLabel";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // UpdateGuideMultiLineLabel
            // 
            resources.ApplyResources(this.UpdateGuideMultiLineLabel, "UpdateGuideMultiLineLabel");
            this.UpdateGuideMultiLineLabel.Name = "UpdateGuideMultiLineLabel";
            // 
            // NewOrderGuideMultiLineLabel
            // 
            resources.ApplyResources(this.NewOrderGuideMultiLineLabel, "NewOrderGuideMultiLineLabel");
            this.NewOrderGuideMultiLineLabel.Name = "NewOrderGuideMultiLineLabel";
            // 
            // OrderGuideForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ButtonPanel);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.UpdateGuideMultiLineLabel);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.NewOrderGuideMultiLineLabel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderGuideForm";
            this.Load += new System.EventHandler(this.OrderGuideForm_Load);
            this.ButtonPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel ButtonPanel;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.LinkLabel NewOrderUrlLinkLabel;
        private System.Windows.Forms.Label NewOrderUrlLabel;
        private CellSelect.CellSelectUserControl.MultiLineLabelPanel NewOrderGuideMultiLineLabel;
        private CellSelect.CellSelectUserControl.MultiLineLabelPanel UpdateGuideMultiLineLabel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.LinkLabel UpdateUrlLinkLabel;
        private System.Windows.Forms.Label UpdateUrlLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
    }
}
