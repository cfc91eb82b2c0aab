namespace CellSelect {
    partial class GuideForm {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuideForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.PicturePanel = new System.Windows.Forms.Panel();
            this.PictureSpacePanel = new System.Windows.Forms.Panel();
            this.GuidePictureBox = new System.Windows.Forms.PictureBox();
            this.PictureButtonPanel = new System.Windows.Forms.Panel();
            this.EnlargeButton = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.GuideText = new System.Windows.Forms.TextBox();
            this.GuideLabel = new System.Windows.Forms.Label();
            this.GuideMutiLineLabelPanel = new CellSelect.CellSelectUserControl.MultiLineLabelPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.GuideTitleLabel = new System.Windows.Forms.Label();
            this.PagesLabel = new System.Windows.Forms.Label();
            this.PanelButtonPanel = new System.Windows.Forms.Panel();
            this.BackButton = new System.Windows.Forms.Button();
            this.NeverViewCheckBox = new System.Windows.Forms.CheckBox();
            this.NextButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.ButtonSpacePanel = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.PicturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GuidePictureBox)).BeginInit();
            this.PictureButtonPanel.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel3.SuspendLayout();
            this.PanelButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tableLayoutPanel1);
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.panel8);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.PicturePanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel9, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // PicturePanel
            // 
            this.PicturePanel.BackColor = System.Drawing.Color.Teal;
            this.PicturePanel.Controls.Add(this.PictureSpacePanel);
            this.PicturePanel.Controls.Add(this.GuidePictureBox);
            this.PicturePanel.Controls.Add(this.PictureButtonPanel);
            resources.ApplyResources(this.PicturePanel, "PicturePanel");
            this.PicturePanel.Name = "PicturePanel";
            // 
            // PictureSpacePanel
            // 
            this.PictureSpacePanel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.PictureSpacePanel, "PictureSpacePanel");
            this.PictureSpacePanel.Name = "PictureSpacePanel";
            // 
            // GuidePictureBox
            // 
            this.GuidePictureBox.BackColor = System.Drawing.Color.Teal;
            resources.ApplyResources(this.GuidePictureBox, "GuidePictureBox");
            this.GuidePictureBox.Name = "GuidePictureBox";
            this.GuidePictureBox.TabStop = false;
            // 
            // PictureButtonPanel
            // 
            this.PictureButtonPanel.BackColor = System.Drawing.Color.Teal;
            this.PictureButtonPanel.Controls.Add(this.EnlargeButton);
            resources.ApplyResources(this.PictureButtonPanel, "PictureButtonPanel");
            this.PictureButtonPanel.Name = "PictureButtonPanel";
            // 
            // EnlargeButton
            // 
            resources.ApplyResources(this.EnlargeButton, "EnlargeButton");
            this.EnlargeButton.BackColor = System.Drawing.Color.Teal;
            this.EnlargeButton.ForeColor = System.Drawing.Color.White;
            this.EnlargeButton.Name = "EnlargeButton";
            this.EnlargeButton.UseVisualStyleBackColor = false;
            this.EnlargeButton.Click += new System.EventHandler(this.EnlargeButton_Click);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.GuideText);
            this.panel9.Controls.Add(this.GuideLabel);
            this.panel9.Controls.Add(this.GuideMutiLineLabelPanel);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // GuideText
            // 
            this.GuideText.BackColor = System.Drawing.Color.White;
            this.GuideText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GuideText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.GuideText, "GuideText");
            this.GuideText.Name = "GuideText";
            this.GuideText.ReadOnly = true;
            this.GuideText.ShortcutsEnabled = false;
            this.GuideText.TabStop = false;
            // 
            // GuideLabel
            // 
            resources.ApplyResources(this.GuideLabel, "GuideLabel");
            this.GuideLabel.Name = "GuideLabel";
            // 
            // GuideMutiLineLabelPanel
            // 
            resources.ApplyResources(this.GuideMutiLineLabelPanel, "GuideMutiLineLabelPanel");
            this.GuideMutiLineLabelPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GuideMutiLineLabelPanel.Name = "GuideMutiLineLabelPanel";
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel8
            // 
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Teal;
            this.panel3.Controls.Add(this.GuideTitleLabel);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // GuideTitleLabel
            // 
            resources.ApplyResources(this.GuideTitleLabel, "GuideTitleLabel");
            this.GuideTitleLabel.ForeColor = System.Drawing.Color.White;
            this.GuideTitleLabel.Name = "GuideTitleLabel";
            // 
            // PagesLabel
            // 
            resources.ApplyResources(this.PagesLabel, "PagesLabel");
            this.PagesLabel.ForeColor = System.Drawing.Color.Teal;
            this.PagesLabel.Name = "PagesLabel";
            // 
            // PanelButtonPanel
            // 
            this.PanelButtonPanel.Controls.Add(this.BackButton);
            this.PanelButtonPanel.Controls.Add(this.PagesLabel);
            this.PanelButtonPanel.Controls.Add(this.NeverViewCheckBox);
            this.PanelButtonPanel.Controls.Add(this.NextButton);
            this.PanelButtonPanel.Controls.Add(this.CloseButton);
            this.PanelButtonPanel.Controls.Add(this.ButtonSpacePanel);
            resources.ApplyResources(this.PanelButtonPanel, "PanelButtonPanel");
            this.PanelButtonPanel.Name = "PanelButtonPanel";
            // 
            // BackButton
            // 
            this.BackButton.BackColor = System.Drawing.Color.Teal;
            resources.ApplyResources(this.BackButton, "BackButton");
            this.BackButton.ForeColor = System.Drawing.Color.White;
            this.BackButton.Name = "BackButton";
            this.BackButton.UseVisualStyleBackColor = false;
            this.BackButton.Click += new System.EventHandler(this.BackButton_Click);
            // 
            // NeverViewCheckBox
            // 
            resources.ApplyResources(this.NeverViewCheckBox, "NeverViewCheckBox");
            this.NeverViewCheckBox.Name = "NeverViewCheckBox";
            this.NeverViewCheckBox.UseVisualStyleBackColor = true;
            // 
            // NextButton
            // 
            this.NextButton.BackColor = System.Drawing.Color.Teal;
            resources.ApplyResources(this.NextButton, "NextButton");
            this.NextButton.ForeColor = System.Drawing.Color.White;
            this.NextButton.Name = "NextButton";
            this.NextButton.UseVisualStyleBackColor = false;
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.BackColor = System.Drawing.Color.Teal;
            resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.ForeColor = System.Drawing.Color.White;
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.UseVisualStyleBackColor = false;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // ButtonSpacePanel
            // 
            resources.ApplyResources(this.ButtonSpacePanel, "ButtonSpacePanel");
            this.ButtonSpacePanel.Name = "ButtonSpacePanel";
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // GuideForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.PanelButtonPanel);
            this.Controls.Add(this.panel7);
            this.Name = "GuideForm";
            this.Load += new System.EventHandler(this.GuideForm_Load);
            this.Resize += new System.EventHandler(this.GuideForm_Resize);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.PicturePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GuidePictureBox)).EndInit();
            this.PictureButtonPanel.ResumeLayout(false);
            this.PictureButtonPanel.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.PanelButtonPanel.ResumeLayout(false);
            this.PanelButtonPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel PanelButtonPanel;
        private System.Windows.Forms.Button BackButton;
        private System.Windows.Forms.CheckBox NeverViewCheckBox;
        private System.Windows.Forms.Button NextButton;
        private System.Windows.Forms.Label GuideTitleLabel;
        private System.Windows.Forms.Button CloseButton;
        private CellSelect.CellSelectUserControl.MultiLineLabelPanel GuideMutiLineLabelPanel;
        private System.Windows.Forms.Label PagesLabel;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label GuideLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.TextBox GuideText;
        private System.Windows.Forms.Panel PicturePanel;
        private System.Windows.Forms.Panel PictureButtonPanel;
        private System.Windows.Forms.Button EnlargeButton;
        private System.Windows.Forms.PictureBox GuidePictureBox;
        private System.Windows.Forms.Panel PictureSpacePanel;
        private System.Windows.Forms.Panel ButtonSpacePanel;
        private System.Windows.Forms.Panel panel7;
    }
}
