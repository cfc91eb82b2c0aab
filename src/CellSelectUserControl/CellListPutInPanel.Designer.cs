namespace CellSelect.CellSelectUserControl
{
    partial class CellListPutInPanel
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CellListPutInPanel));
            System.Windows.Forms.DataGridViewCellStyle cellNameCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.CellSelectCellListPutInMainPanel = new System.Windows.Forms.Panel();
            this.cellListDataGridView = new System.Windows.Forms.DataGridView();
            this.cellCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cellName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cartPutInPanel = new System.Windows.Forms.Panel();
            this.putInCartButton = new System.Windows.Forms.Button();
            this.selectAllCellCheckBox = new System.Windows.Forms.CheckBox();
            this.cellSelectCellListPutInFilterPanel = new System.Windows.Forms.Panel();
            this.cellLevelCaptionLabel = new System.Windows.Forms.Label();
            this.anchorCheckBox = new System.Windows.Forms.CheckBox();
            this.enteringCheckBox = new System.Windows.Forms.CheckBox();
            this.approachCheckBox = new System.Windows.Forms.CheckBox();
            this.coastCheckBox = new System.Windows.Forms.CheckBox();
            this.voyageCheckBox = new System.Windows.Forms.CheckBox();
            this.overViewCheckBox = new System.Windows.Forms.CheckBox();
            this.TitlePanel = new System.Windows.Forms.Panel();
            this.cellListItemCountLabel = new System.Windows.Forms.Label();
            this.HelpButtonPanel = new System.Windows.Forms.Panel();
            this.HelpSellListPutInButton = new System.Windows.Forms.Button();
            this.cellListCaptionLabel = new System.Windows.Forms.Label();
            this.CellSelectCellListPutInMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cellListDataGridView)).BeginInit();
            this.cartPutInPanel.SuspendLayout();
            this.cellSelectCellListPutInFilterPanel.SuspendLayout();
            this.TitlePanel.SuspendLayout();
            this.HelpButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // CellSelectCellListPutInMainPanel
            // 
            resources.ApplyResources(this.CellSelectCellListPutInMainPanel, "CellSelectCellListPutInMainPanel");
            this.CellSelectCellListPutInMainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CellSelectCellListPutInMainPanel.Controls.Add(this.cellListDataGridView);
            this.CellSelectCellListPutInMainPanel.Controls.Add(this.cartPutInPanel);
            this.CellSelectCellListPutInMainPanel.Controls.Add(this.cellSelectCellListPutInFilterPanel);
            this.CellSelectCellListPutInMainPanel.Controls.Add(this.TitlePanel);
            this.CellSelectCellListPutInMainPanel.Name = "CellSelectCellListPutInMainPanel";
            // 
            // cellListDataGridView
            // 
            resources.ApplyResources(this.cellListDataGridView, "cellListDataGridView");
            this.cellListDataGridView.AllowUserToAddRows = false;
            this.cellListDataGridView.AllowUserToDeleteRows = false;
            this.cellListDataGridView.AllowUserToResizeRows = false;
            this.cellListDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cellListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cellListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cellCheck,
            this.cellName,
            this.cellTitle});
            this.cellListDataGridView.MultiSelect = false;
            this.cellListDataGridView.Name = "cellListDataGridView";
            this.cellListDataGridView.RowHeadersVisible = false;
            this.cellListDataGridView.RowTemplate.Height = 21;
            this.cellListDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.cellListDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.cellListDataGridView_CellValueChanged);
            this.cellListDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.cellListDataGridView_CurrentCellDirtyStateChanged);
            this.cellListDataGridView.SelectionChanged += new System.EventHandler(this.cellListDataGridView_SelectionChanged);
            this.cellListDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cellListDataGridView_KeyDown);
            // 
            // cellCheck
            // 
            resources.ApplyResources(this.cellCheck, "cellCheck");
            this.cellCheck.Name = "cellCheck";
            this.cellCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cellCheck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // cellName
            // 
            cellNameCellStyle.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cellName.DefaultCellStyle = cellNameCellStyle;
            resources.ApplyResources(this.cellName, "cellName");
            this.cellName.Name = "cellName";
            this.cellName.ReadOnly = true;
            // 
            // cellTitle
            // 
            this.cellTitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.cellTitle, "cellTitle");
            this.cellTitle.Name = "cellTitle";
            this.cellTitle.ReadOnly = true;
            // 
            // cartPutInPanel
            // 
            resources.ApplyResources(this.cartPutInPanel, "cartPutInPanel");
            this.cartPutInPanel.Controls.Add(this.putInCartButton);
            this.cartPutInPanel.Controls.Add(this.selectAllCellCheckBox);
            this.cartPutInPanel.Name = "cartPutInPanel";
            // 
            // putInCartButton
            // 
            resources.ApplyResources(this.putInCartButton, "putInCartButton");
            this.putInCartButton.Name = "putInCartButton";
            this.putInCartButton.UseVisualStyleBackColor = true;
            this.putInCartButton.Click += new System.EventHandler(this.putInCartButton_Click);
            // 
            // selectAllCellCheckBox
            // 
            resources.ApplyResources(this.selectAllCellCheckBox, "selectAllCellCheckBox");
            this.selectAllCellCheckBox.Name = "selectAllCellCheckBox";
            this.selectAllCellCheckBox.UseVisualStyleBackColor = true;
            this.selectAllCellCheckBox.CheckedChanged += new System.EventHandler(this.selectAllCellCheckBox_CheckedChanged);
            // 
            // cellSelectCellListPutInFilterPanel
            // 
            resources.ApplyResources(this.cellSelectCellListPutInFilterPanel, "cellSelectCellListPutInFilterPanel");
            this.cellSelectCellListPutInFilterPanel.Controls.Add(this.cellLevelCaptionLabel);
            this.cellSelectCellListPutInFilterPanel.Controls.Add(this.anchorCheckBox);
            this.cellSelectCellListPutInFilterPanel.Controls.Add(this.enteringCheckBox);
            this.cellSelectCellListPutInFilterPanel.Controls.Add(this.approachCheckBox);
            this.cellSelectCellListPutInFilterPanel.Controls.Add(this.coastCheckBox);
            this.cellSelectCellListPutInFilterPanel.Controls.Add(this.voyageCheckBox);
            this.cellSelectCellListPutInFilterPanel.Controls.Add(this.overViewCheckBox);
            this.cellSelectCellListPutInFilterPanel.Name = "cellSelectCellListPutInFilterPanel";
            // 
            // cellLevelCaptionLabel
            // 
            resources.ApplyResources(this.cellLevelCaptionLabel, "cellLevelCaptionLabel");
            this.cellLevelCaptionLabel.Name = "cellLevelCaptionLabel";
            // 
            // anchorCheckBox
            // 
            resources.ApplyResources(this.anchorCheckBox, "anchorCheckBox");
            this.anchorCheckBox.AutoCheck = false;
            this.anchorCheckBox.Checked = true;
            this.anchorCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.anchorCheckBox.Name = "anchorCheckBox";
            this.anchorCheckBox.UseVisualStyleBackColor = true;
            this.anchorCheckBox.Click += new System.EventHandler(this.cellLevelCheckBox_Click);
            // 
            // enteringCheckBox
            // 
            resources.ApplyResources(this.enteringCheckBox, "enteringCheckBox");
            this.enteringCheckBox.AutoCheck = false;
            this.enteringCheckBox.Checked = true;
            this.enteringCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enteringCheckBox.Name = "enteringCheckBox";
            this.enteringCheckBox.UseVisualStyleBackColor = true;
            this.enteringCheckBox.Click += new System.EventHandler(this.cellLevelCheckBox_Click);
            // 
            // approachCheckBox
            // 
            resources.ApplyResources(this.approachCheckBox, "approachCheckBox");
            this.approachCheckBox.AutoCheck = false;
            this.approachCheckBox.Checked = true;
            this.approachCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.approachCheckBox.Name = "approachCheckBox";
            this.approachCheckBox.UseVisualStyleBackColor = true;
            this.approachCheckBox.Click += new System.EventHandler(this.cellLevelCheckBox_Click);
            // 
            // coastCheckBox
            // 
            resources.ApplyResources(this.coastCheckBox, "coastCheckBox");
            this.coastCheckBox.AutoCheck = false;
            this.coastCheckBox.Checked = true;
            this.coastCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.coastCheckBox.Name = "coastCheckBox";
            this.coastCheckBox.UseVisualStyleBackColor = true;
            this.coastCheckBox.Click += new System.EventHandler(this.cellLevelCheckBox_Click);
            // 
            // voyageCheckBox
            // 
            resources.ApplyResources(this.voyageCheckBox, "voyageCheckBox");
            this.voyageCheckBox.AutoCheck = false;
            this.voyageCheckBox.Checked = true;
            this.voyageCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.voyageCheckBox.Name = "voyageCheckBox";
            this.voyageCheckBox.UseVisualStyleBackColor = true;
            this.voyageCheckBox.Click += new System.EventHandler(this.cellLevelCheckBox_Click);
            // 
            // overViewCheckBox
            // 
            resources.ApplyResources(this.overViewCheckBox, "overViewCheckBox");
            this.overViewCheckBox.AutoCheck = false;
            this.overViewCheckBox.Checked = true;
            this.overViewCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.overViewCheckBox.Name = "overViewCheckBox";
            this.overViewCheckBox.UseVisualStyleBackColor = true;
            this.overViewCheckBox.Click += new System.EventHandler(this.cellLevelCheckBox_Click);
            // 
            // TitlePanel
            // 
            resources.ApplyResources(this.TitlePanel, "TitlePanel");
            this.TitlePanel.Controls.Add(this.cellListItemCountLabel);
            this.TitlePanel.Controls.Add(this.HelpButtonPanel);
            this.TitlePanel.Controls.Add(this.cellListCaptionLabel);
            this.TitlePanel.Name = "TitlePanel";
            // 
            // cellListItemCountLabel
            // 
            resources.ApplyResources(this.cellListItemCountLabel, "cellListItemCountLabel");
            this.cellListItemCountLabel.Name = "cellListItemCountLabel";
            // 
            // HelpButtonPanel
            // 
            resources.ApplyResources(this.HelpButtonPanel, "HelpButtonPanel");
            this.HelpButtonPanel.Controls.Add(this.HelpSellListPutInButton);
            this.HelpButtonPanel.Name = "HelpButtonPanel";
            // 
            // HelpSellListPutInButton
            // 
            resources.ApplyResources(this.HelpSellListPutInButton, "HelpSellListPutInButton");
            this.HelpSellListPutInButton.Image = global::CellSelect.Properties.Resources.ヘルプマーク;
            this.HelpSellListPutInButton.Name = "HelpSellListPutInButton";
            this.HelpSellListPutInButton.UseVisualStyleBackColor = true;
            this.HelpSellListPutInButton.Click += new System.EventHandler(this.HelpSellListPutInButton_Click);
            // 
            // cellListCaptionLabel
            // 
            resources.ApplyResources(this.cellListCaptionLabel, "cellListCaptionLabel");
            this.cellListCaptionLabel.Name = "cellListCaptionLabel";
            // 
            // CellListPutInPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CellSelectCellListPutInMainPanel);
            this.Name = "CellListPutInPanel";
            this.CellSelectCellListPutInMainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cellListDataGridView)).EndInit();
            this.cartPutInPanel.ResumeLayout(false);
            this.cartPutInPanel.PerformLayout();
            this.cellSelectCellListPutInFilterPanel.ResumeLayout(false);
            this.cellSelectCellListPutInFilterPanel.PerformLayout();
            this.TitlePanel.ResumeLayout(false);
            this.TitlePanel.PerformLayout();
            this.HelpButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel CellSelectCellListPutInMainPanel;
        private System.Windows.Forms.Panel cellSelectCellListPutInFilterPanel;
        private System.Windows.Forms.Label cellListCaptionLabel;
        private System.Windows.Forms.Label cellLevelCaptionLabel;
        private System.Windows.Forms.Panel cartPutInPanel;
        private System.Windows.Forms.Button putInCartButton;
        private System.Windows.Forms.CheckBox selectAllCellCheckBox;
        public System.Windows.Forms.CheckBox anchorCheckBox;
        public System.Windows.Forms.CheckBox enteringCheckBox;
        public System.Windows.Forms.CheckBox approachCheckBox;
        public System.Windows.Forms.CheckBox coastCheckBox;
        public System.Windows.Forms.CheckBox voyageCheckBox;
        public System.Windows.Forms.CheckBox overViewCheckBox;
        public System.Windows.Forms.DataGridView cellListDataGridView;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cellCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellTitle;
        private System.Windows.Forms.Panel TitlePanel;
        private System.Windows.Forms.Panel HelpButtonPanel;
        private System.Windows.Forms.Button HelpSellListPutInButton;
        private System.Windows.Forms.Label cellListItemCountLabel;
    }
}
