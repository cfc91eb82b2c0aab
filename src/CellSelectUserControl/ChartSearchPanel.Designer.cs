namespace CellSelect.CellSelectUserControl
{
    partial class ChartSearchPanel
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartSearchPanel));
            this.chartSearchConditionPanel = new System.Windows.Forms.Panel();
            this.chartListDataGridView = new System.Windows.Forms.DataGridView();
            this.chartSelectCheckColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.chartNoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.distributionMapNoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chartNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chartSearchActionPanel = new System.Windows.Forms.Panel();
            this.chartUndoButton = new System.Windows.Forms.Button();
            this.chartSelectButton = new System.Windows.Forms.Button();
            this.chartSearchConditionInputPanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ChartCellLevelRadioButton = new System.Windows.Forms.RadioButton();
            this.ChartScaleRadioButton = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chartSearchButton = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chartNoOrDrawingNameTextBox = new System.Windows.Forms.TextBox();
            this.chartNoOrDrawingNameCaptionLabel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.TitlePanel = new System.Windows.Forms.Panel();
            this.HelpButtonPanel = new System.Windows.Forms.Panel();
            this.HelpChartSearchButton = new System.Windows.Forms.Button();
            this.chartTitleLabel = new System.Windows.Forms.Label();
            this.chartSearchConditionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartListDataGridView)).BeginInit();
            this.chartSearchActionPanel.SuspendLayout();
            this.chartSearchConditionInputPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.TitlePanel.SuspendLayout();
            this.HelpButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartSearchConditionPanel
            // 
            this.chartSearchConditionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chartSearchConditionPanel.Controls.Add(this.chartListDataGridView);
            this.chartSearchConditionPanel.Controls.Add(this.chartSearchActionPanel);
            this.chartSearchConditionPanel.Controls.Add(this.chartSearchConditionInputPanel);
            this.chartSearchConditionPanel.Controls.Add(this.TitlePanel);
            resources.ApplyResources(this.chartSearchConditionPanel, "chartSearchConditionPanel");
            this.chartSearchConditionPanel.Name = "chartSearchConditionPanel";
            // 
            // chartListDataGridView
            // 
            this.chartListDataGridView.AllowUserToAddRows = false;
            this.chartListDataGridView.AllowUserToDeleteRows = false;
            this.chartListDataGridView.AllowUserToResizeRows = false;
            this.chartListDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chartListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.chartListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chartSelectCheckColumn,
            this.chartNoColumn,
            this.distributionMapNoColumn,
            this.chartNameColumn});
            resources.ApplyResources(this.chartListDataGridView, "chartListDataGridView");
            this.chartListDataGridView.MultiSelect = false;
            this.chartListDataGridView.Name = "chartListDataGridView";
            this.chartListDataGridView.RowHeadersVisible = false;
            this.chartListDataGridView.RowTemplate.Height = 21;
            this.chartListDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.chartListDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.chartListDataGridView_CellValueChanged);
            this.chartListDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.chartListDataGridView_CurrentCellDirtyStateChanged);
            this.chartListDataGridView.SelectionChanged += new System.EventHandler(this.chartListDataGridView_SelectionChanged);
            // 
            // chartSelectCheckColumn
            // 
            resources.ApplyResources(this.chartSelectCheckColumn, "chartSelectCheckColumn");
            this.chartSelectCheckColumn.Name = "chartSelectCheckColumn";
            this.chartSelectCheckColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.chartSelectCheckColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // chartNoColumn
            // 
            resources.ApplyResources(this.chartNoColumn, "chartNoColumn");
            this.chartNoColumn.Name = "chartNoColumn";
            this.chartNoColumn.ReadOnly = true;
            // 
            // distributionMapNoColumn
            // 
            resources.ApplyResources(this.distributionMapNoColumn, "distributionMapNoColumn");
            this.distributionMapNoColumn.Name = "distributionMapNoColumn";
            this.distributionMapNoColumn.ReadOnly = true;
            // 
            // chartNameColumn
            // 
            this.chartNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.chartNameColumn, "chartNameColumn");
            this.chartNameColumn.Name = "chartNameColumn";
            this.chartNameColumn.ReadOnly = true;
            // 
            // chartSearchActionPanel
            // 
            this.chartSearchActionPanel.Controls.Add(this.chartUndoButton);
            this.chartSearchActionPanel.Controls.Add(this.chartSelectButton);
            resources.ApplyResources(this.chartSearchActionPanel, "chartSearchActionPanel");
            this.chartSearchActionPanel.Name = "chartSearchActionPanel";
            // 
            // chartUndoButton
            // 
            resources.ApplyResources(this.chartUndoButton, "chartUndoButton");
            this.chartUndoButton.Name = "chartUndoButton";
            this.chartUndoButton.UseVisualStyleBackColor = true;
            this.chartUndoButton.Click += new System.EventHandler(this.chartUndoButton_Click);
            // 
            // chartSelectButton
            // 
            resources.ApplyResources(this.chartSelectButton, "chartSelectButton");
            this.chartSelectButton.Name = "chartSelectButton";
            this.chartSelectButton.UseVisualStyleBackColor = true;
            this.chartSelectButton.Click += new System.EventHandler(this.chartSelectButton_Click);
            // 
            // chartSearchConditionInputPanel
            // 
            this.chartSearchConditionInputPanel.Controls.Add(this.panel2);
            this.chartSearchConditionInputPanel.Controls.Add(this.panel1);
            this.chartSearchConditionInputPanel.Controls.Add(this.panel3);
            resources.ApplyResources(this.chartSearchConditionInputPanel, "chartSearchConditionInputPanel");
            this.chartSearchConditionInputPanel.Name = "chartSearchConditionInputPanel";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ChartCellLevelRadioButton);
            this.panel2.Controls.Add(this.ChartScaleRadioButton);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // ChartCellLevelRadioButton
            // 
            resources.ApplyResources(this.ChartCellLevelRadioButton, "ChartCellLevelRadioButton");
            this.ChartCellLevelRadioButton.Name = "ChartCellLevelRadioButton";
            this.ChartCellLevelRadioButton.UseVisualStyleBackColor = true;
            // 
            // ChartScaleRadioButton
            // 
            resources.ApplyResources(this.ChartScaleRadioButton, "ChartScaleRadioButton");
            this.ChartScaleRadioButton.Checked = true;
            this.ChartScaleRadioButton.Name = "ChartScaleRadioButton";
            this.ChartScaleRadioButton.TabStop = true;
            this.ChartScaleRadioButton.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chartSearchButton);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.chartNoOrDrawingNameTextBox);
            this.panel1.Controls.Add(this.chartNoOrDrawingNameCaptionLabel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // chartSearchButton
            // 
            resources.ApplyResources(this.chartSearchButton, "chartSearchButton");
            this.chartSearchButton.Name = "chartSearchButton";
            this.chartSearchButton.UseVisualStyleBackColor = true;
            this.chartSearchButton.Click += new System.EventHandler(this.chartSearchButton_Click);
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // chartNoOrDrawingNameTextBox
            // 
            resources.ApplyResources(this.chartNoOrDrawingNameTextBox, "chartNoOrDrawingNameTextBox");
            this.chartNoOrDrawingNameTextBox.Name = "chartNoOrDrawingNameTextBox";
            this.chartNoOrDrawingNameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chartNoOrDrawingNameTextBox_KeyDown);
            // 
            // chartNoOrDrawingNameCaptionLabel
            // 
            resources.ApplyResources(this.chartNoOrDrawingNameCaptionLabel, "chartNoOrDrawingNameCaptionLabel");
            this.chartNoOrDrawingNameCaptionLabel.Name = "chartNoOrDrawingNameCaptionLabel";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // TitlePanel
            // 
            this.TitlePanel.Controls.Add(this.HelpButtonPanel);
            this.TitlePanel.Controls.Add(this.chartTitleLabel);
            resources.ApplyResources(this.TitlePanel, "TitlePanel");
            this.TitlePanel.Name = "TitlePanel";
            // 
            // HelpButtonPanel
            // 
            this.HelpButtonPanel.Controls.Add(this.HelpChartSearchButton);
            resources.ApplyResources(this.HelpButtonPanel, "HelpButtonPanel");
            this.HelpButtonPanel.Name = "HelpButtonPanel";
            // 
            // HelpChartSearchButton
            // 
            resources.ApplyResources(this.HelpChartSearchButton, "HelpChartSearchButton");
            this.HelpChartSearchButton.Image = global::CellSelect.Properties.Resources.ヘルプマーク;
            this.HelpChartSearchButton.Name = "HelpChartSearchButton";
            this.HelpChartSearchButton.UseVisualStyleBackColor = true;
            this.HelpChartSearchButton.Click += new System.EventHandler(this.HelpChartSearchButton_Click);
            // 
            // chartTitleLabel
            // 
            resources.ApplyResources(this.chartTitleLabel, "chartTitleLabel");
            this.chartTitleLabel.Name = "chartTitleLabel";
            // 
            // ChartSearchPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chartSearchConditionPanel);
            this.Name = "ChartSearchPanel";
            this.chartSearchConditionPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartListDataGridView)).EndInit();
            this.chartSearchActionPanel.ResumeLayout(false);
            this.chartSearchActionPanel.PerformLayout();
            this.chartSearchConditionInputPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.TitlePanel.ResumeLayout(false);
            this.TitlePanel.PerformLayout();
            this.HelpButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel chartSearchConditionPanel;
        private System.Windows.Forms.DataGridView chartListDataGridView;
        private System.Windows.Forms.Panel chartSearchConditionInputPanel;
        private System.Windows.Forms.Button chartSearchButton;
        private System.Windows.Forms.Label chartNoOrDrawingNameCaptionLabel;
        private System.Windows.Forms.TextBox chartNoOrDrawingNameTextBox;
        private System.Windows.Forms.Panel chartSearchActionPanel;
        private System.Windows.Forms.Button chartSelectButton;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chartSelectCheckColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn chartNoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn distributionMapNoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn chartNameColumn;
        private System.Windows.Forms.Panel TitlePanel;
        private System.Windows.Forms.Label chartTitleLabel;
        private System.Windows.Forms.Panel HelpButtonPanel;
        private System.Windows.Forms.Button HelpChartSearchButton;
        private System.Windows.Forms.RadioButton ChartCellLevelRadioButton;
        private System.Windows.Forms.RadioButton ChartScaleRadioButton;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button chartUndoButton;
    }
}
