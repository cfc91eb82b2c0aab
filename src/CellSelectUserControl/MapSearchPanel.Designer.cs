namespace CellSelect.CellSelectUserControl
{
    partial class MapSearchPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapSearchPanel));
            this.mapSearchConditionPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.HelpButtonPanel = new System.Windows.Forms.Panel();
            this.HelpMapSearchButton = new System.Windows.Forms.Button();
            this.mapTitleLabel = new System.Windows.Forms.Label();
            this.mapSearchConditionPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.HelpButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mapSearchConditionPanel
            // 
            this.mapSearchConditionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mapSearchConditionPanel.Controls.Add(this.panel1);
            resources.ApplyResources(this.mapSearchConditionPanel, "mapSearchConditionPanel");
            this.mapSearchConditionPanel.Name = "mapSearchConditionPanel";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.HelpButtonPanel);
            this.panel1.Controls.Add(this.mapTitleLabel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // HelpButtonPanel
            // 
            this.HelpButtonPanel.Controls.Add(this.HelpMapSearchButton);
            resources.ApplyResources(this.HelpButtonPanel, "HelpButtonPanel");
            this.HelpButtonPanel.Name = "HelpButtonPanel";
            // 
            // HelpMapSearchButton
            // 
            resources.ApplyResources(this.HelpMapSearchButton, "HelpMapSearchButton");
            this.HelpMapSearchButton.Image = global::CellSelect.Properties.Resources.ヘルプマーク;
            this.HelpMapSearchButton.Name = "HelpMapSearchButton";
            this.HelpMapSearchButton.UseVisualStyleBackColor = true;
            this.HelpMapSearchButton.Click += new System.EventHandler(this.HelpMapSearchButton_Click);
            // 
            // mapTitleLabel
            // 
            resources.ApplyResources(this.mapTitleLabel, "mapTitleLabel");
            this.mapTitleLabel.Name = "mapTitleLabel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mapSearchConditionPanel);
            this.Name = "MapSearchPanel";
            this.mapSearchConditionPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.HelpButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel mapSearchConditionPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label mapTitleLabel;
        private System.Windows.Forms.Panel HelpButtonPanel;
        private System.Windows.Forms.Button HelpMapSearchButton;
    }
}
