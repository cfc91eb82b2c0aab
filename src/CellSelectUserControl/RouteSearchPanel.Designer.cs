namespace CellSelect.CellSelectUserControl
{
    partial class RouteSearchPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RouteSearchPanel));
            this.routeSearchConditionPanel = new System.Windows.Forms.Panel();
            this.EditRoutePanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SearchButton = new System.Windows.Forms.Button();
            this.ClearButton = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.RouteDeleteRadioButton = new System.Windows.Forms.RadioButton();
            this.RouteEditRadioButton = new System.Windows.Forms.RadioButton();
            this.EditGuideLabel = new System.Windows.Forms.Label();
            this.DeleteGuideLabel = new System.Windows.Forms.Label();
            this.NewRoutePanel = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.importRouteFileButton = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.TitlePanel = new System.Windows.Forms.Panel();
            this.HelpButtonPanel = new System.Windows.Forms.Panel();
            this.HelpRouteSearchButton = new System.Windows.Forms.Button();
            this.routeTitleLabel = new System.Windows.Forms.Label();
            this.routeSearchConditionPanel.SuspendLayout();
            this.EditRoutePanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.NewRoutePanel.SuspendLayout();
            this.panel5.SuspendLayout();
            this.TitlePanel.SuspendLayout();
            this.HelpButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // routeSearchConditionPanel
            // 
            this.routeSearchConditionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.routeSearchConditionPanel.Controls.Add(this.EditRoutePanel);
            this.routeSearchConditionPanel.Controls.Add(this.NewRoutePanel);
            this.routeSearchConditionPanel.Controls.Add(this.panel3);
            this.routeSearchConditionPanel.Controls.Add(this.panel2);
            this.routeSearchConditionPanel.Controls.Add(this.TitlePanel);
            resources.ApplyResources(this.routeSearchConditionPanel, "routeSearchConditionPanel");
            this.routeSearchConditionPanel.Name = "routeSearchConditionPanel";
            // 
            // EditRoutePanel
            // 
            this.EditRoutePanel.Controls.Add(this.panel1);
            this.EditRoutePanel.Controls.Add(this.panel4);
            this.EditRoutePanel.Controls.Add(this.EditGuideLabel);
            this.EditRoutePanel.Controls.Add(this.DeleteGuideLabel);
            resources.ApplyResources(this.EditRoutePanel, "EditRoutePanel");
            this.EditRoutePanel.Name = "EditRoutePanel";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.SearchButton);
            this.panel1.Controls.Add(this.ClearButton);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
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
            // panel4
            // 
            this.panel4.Controls.Add(this.RouteDeleteRadioButton);
            this.panel4.Controls.Add(this.RouteEditRadioButton);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // RouteDeleteRadioButton
            // 
            resources.ApplyResources(this.RouteDeleteRadioButton, "RouteDeleteRadioButton");
            this.RouteDeleteRadioButton.Name = "RouteDeleteRadioButton";
            this.RouteDeleteRadioButton.UseVisualStyleBackColor = true;
            // 
            // RouteEditRadioButton
            // 
            resources.ApplyResources(this.RouteEditRadioButton, "RouteEditRadioButton");
            this.RouteEditRadioButton.Checked = true;
            this.RouteEditRadioButton.Name = "RouteEditRadioButton";
            this.RouteEditRadioButton.TabStop = true;
            this.RouteEditRadioButton.UseVisualStyleBackColor = true;
            this.RouteEditRadioButton.CheckedChanged += new System.EventHandler(this.RouteEditRadioButton_CheckedChanged);
            // 
            // EditGuideLabel
            // 
            resources.ApplyResources(this.EditGuideLabel, "EditGuideLabel");
            this.EditGuideLabel.Name = "EditGuideLabel";
            // 
            // DeleteGuideLabel
            // 
            resources.ApplyResources(this.DeleteGuideLabel, "DeleteGuideLabel");
            this.DeleteGuideLabel.Name = "DeleteGuideLabel";
            // 
            // NewRoutePanel
            // 
            this.NewRoutePanel.Controls.Add(this.panel5);
            resources.ApplyResources(this.NewRoutePanel, "NewRoutePanel");
            this.NewRoutePanel.Name = "NewRoutePanel";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.importRouteFileButton);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // importRouteFileButton
            // 
            resources.ApplyResources(this.importRouteFileButton, "importRouteFileButton");
            this.importRouteFileButton.Name = "importRouteFileButton";
            this.importRouteFileButton.UseVisualStyleBackColor = true;
            this.importRouteFileButton.Click += new System.EventHandler(this.inportRouteFileButton_Click);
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
            this.TitlePanel.Controls.Add(this.routeTitleLabel);
            resources.ApplyResources(this.TitlePanel, "TitlePanel");
            this.TitlePanel.Name = "TitlePanel";
            // 
            // HelpButtonPanel
            // 
            this.HelpButtonPanel.Controls.Add(this.HelpRouteSearchButton);
            resources.ApplyResources(this.HelpButtonPanel, "HelpButtonPanel");
            this.HelpButtonPanel.Name = "HelpButtonPanel";
            // 
            // HelpRouteSearchButton
            // 
            resources.ApplyResources(this.HelpRouteSearchButton, "HelpRouteSearchButton");
            this.HelpRouteSearchButton.Image = global::CellSelect.Properties.Resources.ヘルプマーク;
            this.HelpRouteSearchButton.Name = "HelpRouteSearchButton";
            this.HelpRouteSearchButton.UseVisualStyleBackColor = true;
            this.HelpRouteSearchButton.Click += new System.EventHandler(this.HelpRouteSearchButton_Click);
            // 
            // routeTitleLabel
            // 
            resources.ApplyResources(this.routeTitleLabel, "routeTitleLabel");
            this.routeTitleLabel.Name = "routeTitleLabel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.routeSearchConditionPanel);
            this.Name = "RouteSearchPanel";
            this.routeSearchConditionPanel.ResumeLayout(false);
            this.EditRoutePanel.ResumeLayout(false);
            this.EditRoutePanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.NewRoutePanel.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.TitlePanel.ResumeLayout(false);
            this.TitlePanel.PerformLayout();
            this.HelpButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel routeSearchConditionPanel;
        private System.Windows.Forms.Panel TitlePanel;
        private System.Windows.Forms.Label routeTitleLabel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel NewRoutePanel;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button importRouteFileButton;
        private System.Windows.Forms.Panel EditRoutePanel;
        private System.Windows.Forms.Button SearchButton;
        private System.Windows.Forms.Button ClearButton;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton RouteDeleteRadioButton;
        private System.Windows.Forms.RadioButton RouteEditRadioButton;
        private System.Windows.Forms.Label EditGuideLabel;
        private System.Windows.Forms.Label DeleteGuideLabel;
        private System.Windows.Forms.Panel HelpButtonPanel;
        private System.Windows.Forms.Button HelpRouteSearchButton;
        private System.Windows.Forms.Panel panel1;
    }
}
