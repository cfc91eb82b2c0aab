namespace CellSelect.CellSelectUserControl
{
    partial class AreaSearchPanel
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AreaSearchPanel));
            this.areaSearchConditionPanel = new System.Windows.Forms.Panel();
            this.EditAreaPanel = new System.Windows.Forms.Panel();
            this.SearchButton = new System.Windows.Forms.Button();
            this.ClearButton = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.AreaDeleteRadioButton = new System.Windows.Forms.RadioButton();
            this.AreaEditRadioButton = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.DeleteGuideLabel = new System.Windows.Forms.Label();
            this.EditGuideLabel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.TitlePanel = new System.Windows.Forms.Panel();
            this.HelpButtonPanel = new System.Windows.Forms.Panel();
            this.HelpAreaSearchButton = new System.Windows.Forms.Button();
            this.areaTitleLabel = new System.Windows.Forms.Label();
            this.areaSearchConditionPanel.SuspendLayout();
            this.EditAreaPanel.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.TitlePanel.SuspendLayout();
            this.HelpButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // areaSearchConditionPanel
            // 
            this.areaSearchConditionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.areaSearchConditionPanel.Controls.Add(this.EditAreaPanel);
            this.areaSearchConditionPanel.Controls.Add(this.panel3);
            this.areaSearchConditionPanel.Controls.Add(this.panel2);
            this.areaSearchConditionPanel.Controls.Add(this.TitlePanel);
            resources.ApplyResources(this.areaSearchConditionPanel, "areaSearchConditionPanel");
            this.areaSearchConditionPanel.Name = "areaSearchConditionPanel";
            // 
            // EditAreaPanel
            // 
            this.EditAreaPanel.Controls.Add(this.SearchButton);
            this.EditAreaPanel.Controls.Add(this.ClearButton);
            this.EditAreaPanel.Controls.Add(this.panel5);
            this.EditAreaPanel.Controls.Add(this.panel1);
            this.EditAreaPanel.Controls.Add(this.panel4);
            resources.ApplyResources(this.EditAreaPanel, "EditAreaPanel");
            this.EditAreaPanel.Name = "EditAreaPanel";
            // 
            // SearchButton
            // 
            resources.ApplyResources(this.SearchButton, "SearchButton");
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.UseVisualStyleBackColor = true;
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // ClearButton
            // 
            resources.ApplyResources(this.ClearButton, "ClearButton");
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.AreaDeleteRadioButton);
            this.panel5.Controls.Add(this.AreaEditRadioButton);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // AreaDeleteRadioButton
            // 
            resources.ApplyResources(this.AreaDeleteRadioButton, "AreaDeleteRadioButton");
            this.AreaDeleteRadioButton.Name = "AreaDeleteRadioButton";
            this.AreaDeleteRadioButton.UseVisualStyleBackColor = true;
            // 
            // AreaEditRadioButton
            // 
            resources.ApplyResources(this.AreaEditRadioButton, "AreaEditRadioButton");
            this.AreaEditRadioButton.Checked = true;
            this.AreaEditRadioButton.Name = "AreaEditRadioButton";
            this.AreaEditRadioButton.TabStop = true;
            this.AreaEditRadioButton.UseVisualStyleBackColor = true;
            this.AreaEditRadioButton.CheckedChanged += new System.EventHandler(this.AreaEditRadioButton_CheckedChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.DeleteGuideLabel);
            this.panel4.Controls.Add(this.EditGuideLabel);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // DeleteGuideLabel
            // 
            resources.ApplyResources(this.DeleteGuideLabel, "DeleteGuideLabel");
            this.DeleteGuideLabel.Name = "DeleteGuideLabel";
            // 
            // EditGuideLabel
            // 
            resources.ApplyResources(this.EditGuideLabel, "EditGuideLabel");
            this.EditGuideLabel.Name = "EditGuideLabel";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // TitlePanel
            // 
            this.TitlePanel.Controls.Add(this.HelpButtonPanel);
            this.TitlePanel.Controls.Add(this.areaTitleLabel);
            resources.ApplyResources(this.TitlePanel, "TitlePanel");
            this.TitlePanel.Name = "TitlePanel";
            // 
            // HelpButtonPanel
            // 
            this.HelpButtonPanel.Controls.Add(this.HelpAreaSearchButton);
            resources.ApplyResources(this.HelpButtonPanel, "HelpButtonPanel");
            this.HelpButtonPanel.Name = "HelpButtonPanel";
            // 
            // HelpAreaSearchButton
            // 
            resources.ApplyResources(this.HelpAreaSearchButton, "HelpAreaSearchButton");
            this.HelpAreaSearchButton.Image = global::CellSelect.Properties.Resources.ヘルプマーク;
            this.HelpAreaSearchButton.Name = "HelpAreaSearchButton";
            this.HelpAreaSearchButton.UseVisualStyleBackColor = true;
            this.HelpAreaSearchButton.Click += new System.EventHandler(this.HelpAreaSearchButton_Click);
            // 
            // areaTitleLabel
            // 
            resources.ApplyResources(this.areaTitleLabel, "areaTitleLabel");
            this.areaTitleLabel.Name = "areaTitleLabel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.areaSearchConditionPanel);
            this.Name = "AreaSearchPanel";
            this.areaSearchConditionPanel.ResumeLayout(false);
            this.EditAreaPanel.ResumeLayout(false);
            this.EditAreaPanel.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.TitlePanel.ResumeLayout(false);
            this.TitlePanel.PerformLayout();
            this.HelpButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel areaSearchConditionPanel;
        private System.Windows.Forms.Panel TitlePanel;
        private System.Windows.Forms.Label areaTitleLabel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel EditAreaPanel;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton AreaDeleteRadioButton;
        private System.Windows.Forms.RadioButton AreaEditRadioButton;
        private System.Windows.Forms.Button SearchButton;
        private System.Windows.Forms.Button ClearButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel HelpButtonPanel;
        private System.Windows.Forms.Button HelpAreaSearchButton;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label DeleteGuideLabel;
        private System.Windows.Forms.Label EditGuideLabel;
    }
}
