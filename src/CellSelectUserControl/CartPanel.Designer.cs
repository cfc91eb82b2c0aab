namespace CellSelect.CellSelectUserControl
{
    partial class CartPanel
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CartPanel));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.CartDockManager = new DotSpatial.Controls.SpatialDockManager();
            this.cellListInTheCartPanel = new System.Windows.Forms.Panel();
            this.cellListInTheCartDataGridView = new System.Windows.Forms.DataGridView();
            this.checkColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cellNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.titleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CellListInTheCartFooterPanel = new System.Windows.Forms.Panel();
            this.checkCancelButton = new System.Windows.Forms.Button();
            this.checkAllCellCheckBox = new System.Windows.Forms.CheckBox();
            this.CellListInTheCartHeaderPanel = new System.Windows.Forms.Panel();
            this.cellListItemCountLabel = new System.Windows.Forms.Label();
            this.CartCellListTitle = new System.Windows.Forms.Label();
            this.orderCellInfoPanel = new System.Windows.Forms.Panel();
            this.orderCellBreakDownDataGridView = new System.Windows.Forms.DataGridView();
            this.cellLevelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderCountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderPriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderTotalColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderCellInfoBottomPanel = new System.Windows.Forms.TableLayoutPanel();
            this.orderCellInfoHeaderPanel = new System.Windows.Forms.Panel();
            this.orderCellInfoTitleLabel = new System.Windows.Forms.Label();
            this.orderInfoPanel = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.contractPeriodMonthOfOrderLabel = new System.Windows.Forms.Label();
            this.contractPeriodOfOrderComboBox = new System.Windows.Forms.ComboBox();
            this.contractPeriodOfOrderCaptionLabel = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.institutionCheckBox = new System.Windows.Forms.CheckBox();
            this.licenseIdTextBox = new System.Windows.Forms.TextBox();
            this.licenseIdCaptionLabel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.orderInfoTitleLabel = new System.Windows.Forms.Label();
            this.borderTopPanel = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.orderConfirmPanel = new System.Windows.Forms.Panel();
            this.outputCellSelectSheetButton = new System.Windows.Forms.Button();
            this.backToCellSelectButton = new System.Windows.Forms.Button();
            this.outputOrderButton = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.HelpButtonPanel = new System.Windows.Forms.Panel();
            this.HelpCartButton = new System.Windows.Forms.Button();
            this.CartTitleLabel = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.CartDockManager)).BeginInit();
            this.CartDockManager.Panel1.SuspendLayout();
            this.CartDockManager.Panel2.SuspendLayout();
            this.CartDockManager.SuspendLayout();
            this.cellListInTheCartPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cellListInTheCartDataGridView)).BeginInit();
            this.CellListInTheCartFooterPanel.SuspendLayout();
            this.CellListInTheCartHeaderPanel.SuspendLayout();
            this.orderCellInfoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.orderCellBreakDownDataGridView)).BeginInit();
            this.orderCellInfoHeaderPanel.SuspendLayout();
            this.orderInfoPanel.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.borderTopPanel.SuspendLayout();
            this.orderConfirmPanel.SuspendLayout();
            this.panel7.SuspendLayout();
            this.HelpButtonPanel.SuspendLayout();
            this.panel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // CartDockManager
            // 
            resources.ApplyResources(this.CartDockManager, "CartDockManager");
            this.CartDockManager.Name = "CartDockManager";
            // 
            // CartDockManager.Panel1
            // 
            this.CartDockManager.Panel1.Controls.Add(this.cellListInTheCartPanel);
            // 
            // CartDockManager.Panel2
            // 
            this.CartDockManager.Panel2.Controls.Add(this.orderCellInfoPanel);
            this.CartDockManager.TabControl1 = null;
            this.CartDockManager.TabControl2 = null;
            // 
            // cellListInTheCartPanel
            // 
            this.cellListInTheCartPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellListInTheCartPanel.Controls.Add(this.cellListInTheCartDataGridView);
            this.cellListInTheCartPanel.Controls.Add(this.CellListInTheCartFooterPanel);
            this.cellListInTheCartPanel.Controls.Add(this.CellListInTheCartHeaderPanel);
            resources.ApplyResources(this.cellListInTheCartPanel, "cellListInTheCartPanel");
            this.cellListInTheCartPanel.Name = "cellListInTheCartPanel";
            // 
            // cellListInTheCartDataGridView
            // 
            this.cellListInTheCartDataGridView.AllowUserToAddRows = false;
            this.cellListInTheCartDataGridView.AllowUserToDeleteRows = false;
            this.cellListInTheCartDataGridView.AllowUserToResizeRows = false;
            this.cellListInTheCartDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cellListInTheCartDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cellListInTheCartDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkColumn,
            this.cellNameColumn,
            this.titleColumn,
            this.priceColumn});
            resources.ApplyResources(this.cellListInTheCartDataGridView, "cellListInTheCartDataGridView");
            this.cellListInTheCartDataGridView.MultiSelect = false;
            this.cellListInTheCartDataGridView.Name = "cellListInTheCartDataGridView";
            this.cellListInTheCartDataGridView.RowHeadersVisible = false;
            this.cellListInTheCartDataGridView.RowTemplate.Height = 21;
            this.cellListInTheCartDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.cellListInTheCartDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.cellListInTheCartDataGridView_CellValueChanged);
            this.cellListInTheCartDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.CellListInTheCartDataGridView_CurrentCellDirtyStateChanged);
            this.cellListInTheCartDataGridView.SelectionChanged += new System.EventHandler(this.CellListInTheCartDataGridView_SelectionChanged);
            // 
            // checkColumn
            // 
            resources.ApplyResources(this.checkColumn, "checkColumn");
            this.checkColumn.Name = "checkColumn";
            this.checkColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.checkColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // cellNameColumn
            // 
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cellNameColumn.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.cellNameColumn, "cellNameColumn");
            this.cellNameColumn.Name = "cellNameColumn";
            this.cellNameColumn.ReadOnly = true;
            // 
            // titleColumn
            // 
            resources.ApplyResources(this.titleColumn, "titleColumn");
            this.titleColumn.Name = "titleColumn";
            this.titleColumn.ReadOnly = true;
            // 
            // priceColumn
            // 
            this.priceColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.priceColumn, "priceColumn");
            this.priceColumn.Name = "priceColumn";
            this.priceColumn.ReadOnly = true;
            // 
            // CellListInTheCartFooterPanel
            // 
            this.CellListInTheCartFooterPanel.Controls.Add(this.checkCancelButton);
            this.CellListInTheCartFooterPanel.Controls.Add(this.checkAllCellCheckBox);
            resources.ApplyResources(this.CellListInTheCartFooterPanel, "CellListInTheCartFooterPanel");
            this.CellListInTheCartFooterPanel.Name = "CellListInTheCartFooterPanel";
            // 
            // checkCancelButton
            // 
            resources.ApplyResources(this.checkCancelButton, "checkCancelButton");
            this.checkCancelButton.Name = "checkCancelButton";
            this.checkCancelButton.UseVisualStyleBackColor = true;
            this.checkCancelButton.Click += new System.EventHandler(this.checkCancelButton_Click);
            // 
            // checkAllCellCheckBox
            // 
            resources.ApplyResources(this.checkAllCellCheckBox, "checkAllCellCheckBox");
            this.checkAllCellCheckBox.Name = "checkAllCellCheckBox";
            this.checkAllCellCheckBox.UseVisualStyleBackColor = true;
            this.checkAllCellCheckBox.CheckedChanged += new System.EventHandler(this.checkAllCellCheckBox_CheckedChanged);
            // 
            // CellListInTheCartHeaderPanel
            // 
            this.CellListInTheCartHeaderPanel.Controls.Add(this.cellListItemCountLabel);
            this.CellListInTheCartHeaderPanel.Controls.Add(this.CartCellListTitle);
            resources.ApplyResources(this.CellListInTheCartHeaderPanel, "CellListInTheCartHeaderPanel");
            this.CellListInTheCartHeaderPanel.Name = "CellListInTheCartHeaderPanel";
            // 
            // cellListItemCountLabel
            // 
            resources.ApplyResources(this.cellListItemCountLabel, "cellListItemCountLabel");
            this.cellListItemCountLabel.Name = "cellListItemCountLabel";
            // 
            // CartCellListTitle
            // 
            resources.ApplyResources(this.CartCellListTitle, "CartCellListTitle");
            this.CartCellListTitle.Name = "CartCellListTitle";
            // 
            // orderCellInfoPanel
            // 
            resources.ApplyResources(this.orderCellInfoPanel, "orderCellInfoPanel");
            this.orderCellInfoPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.orderCellInfoPanel.Controls.Add(this.orderCellBreakDownDataGridView);
            this.orderCellInfoPanel.Controls.Add(this.orderCellInfoBottomPanel);
            this.orderCellInfoPanel.Controls.Add(this.orderCellInfoHeaderPanel);
            this.orderCellInfoPanel.Name = "orderCellInfoPanel";
            // 
            // orderCellBreakDownDataGridView
            // 
            this.orderCellBreakDownDataGridView.AllowUserToAddRows = false;
            this.orderCellBreakDownDataGridView.AllowUserToDeleteRows = false;
            this.orderCellBreakDownDataGridView.AllowUserToResizeColumns = false;
            this.orderCellBreakDownDataGridView.AllowUserToResizeRows = false;
            this.orderCellBreakDownDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.orderCellBreakDownDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.orderCellBreakDownDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cellLevelColumn,
            this.orderCountColumn,
            this.orderPriceColumn,
            this.orderTotalColumn});
            resources.ApplyResources(this.orderCellBreakDownDataGridView, "orderCellBreakDownDataGridView");
            this.orderCellBreakDownDataGridView.MultiSelect = false;
            this.orderCellBreakDownDataGridView.Name = "orderCellBreakDownDataGridView";
            this.orderCellBreakDownDataGridView.ReadOnly = true;
            this.orderCellBreakDownDataGridView.RowHeadersVisible = false;
            this.orderCellBreakDownDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.orderCellBreakDownDataGridView.RowTemplate.Height = 21;
            // 
            // cellLevelColumn
            // 
            resources.ApplyResources(this.cellLevelColumn, "cellLevelColumn");
            this.cellLevelColumn.Name = "cellLevelColumn";
            this.cellLevelColumn.ReadOnly = true;
            this.cellLevelColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // orderCountColumn
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = null;
            this.orderCountColumn.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.orderCountColumn, "orderCountColumn");
            this.orderCountColumn.Name = "orderCountColumn";
            this.orderCountColumn.ReadOnly = true;
            this.orderCountColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // orderPriceColumn
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            this.orderPriceColumn.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.orderPriceColumn, "orderPriceColumn");
            this.orderPriceColumn.Name = "orderPriceColumn";
            this.orderPriceColumn.ReadOnly = true;
            this.orderPriceColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // orderTotalColumn
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.orderTotalColumn.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.orderTotalColumn, "orderTotalColumn");
            this.orderTotalColumn.Name = "orderTotalColumn";
            this.orderTotalColumn.ReadOnly = true;
            this.orderTotalColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // orderCellInfoBottomPanel
            // 
            resources.ApplyResources(this.orderCellInfoBottomPanel, "orderCellInfoBottomPanel");
            this.orderCellInfoBottomPanel.Name = "orderCellInfoBottomPanel";
            // 
            // orderCellInfoHeaderPanel
            // 
            this.orderCellInfoHeaderPanel.Controls.Add(this.orderCellInfoTitleLabel);
            resources.ApplyResources(this.orderCellInfoHeaderPanel, "orderCellInfoHeaderPanel");
            this.orderCellInfoHeaderPanel.Name = "orderCellInfoHeaderPanel";
            // 
            // orderCellInfoTitleLabel
            // 
            resources.ApplyResources(this.orderCellInfoTitleLabel, "orderCellInfoTitleLabel");
            this.orderCellInfoTitleLabel.Name = "orderCellInfoTitleLabel";
            // 
            // orderInfoPanel
            // 
            this.orderInfoPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.orderInfoPanel.Controls.Add(this.panel5);
            this.orderInfoPanel.Controls.Add(this.panel4);
            this.orderInfoPanel.Controls.Add(this.panel3);
            resources.ApplyResources(this.orderInfoPanel, "orderInfoPanel");
            this.orderInfoPanel.Name = "orderInfoPanel";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.contractPeriodMonthOfOrderLabel);
            this.panel5.Controls.Add(this.contractPeriodOfOrderComboBox);
            this.panel5.Controls.Add(this.contractPeriodOfOrderCaptionLabel);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // contractPeriodMonthOfOrderLabel
            // 
            resources.ApplyResources(this.contractPeriodMonthOfOrderLabel, "contractPeriodMonthOfOrderLabel");
            this.contractPeriodMonthOfOrderLabel.Name = "contractPeriodMonthOfOrderLabel";
            // 
            // contractPeriodOfOrderComboBox
            // 
            this.contractPeriodOfOrderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.contractPeriodOfOrderComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.contractPeriodOfOrderComboBox, "contractPeriodOfOrderComboBox");
            this.contractPeriodOfOrderComboBox.Name = "contractPeriodOfOrderComboBox";
            this.contractPeriodOfOrderComboBox.SelectedIndexChanged += new System.EventHandler(this.contractPeriodOfOrderComboBox_SelectedIndexChanged);
            // 
            // contractPeriodOfOrderCaptionLabel
            // 
            resources.ApplyResources(this.contractPeriodOfOrderCaptionLabel, "contractPeriodOfOrderCaptionLabel");
            this.contractPeriodOfOrderCaptionLabel.Name = "contractPeriodOfOrderCaptionLabel";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.institutionCheckBox);
            this.panel4.Controls.Add(this.licenseIdTextBox);
            this.panel4.Controls.Add(this.licenseIdCaptionLabel);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // institutionCheckBox
            // 
            resources.ApplyResources(this.institutionCheckBox, "institutionCheckBox");
            this.institutionCheckBox.Name = "institutionCheckBox";
            this.institutionCheckBox.UseVisualStyleBackColor = true;
            this.institutionCheckBox.CheckedChanged += new System.EventHandler(this.institutionCheckBox_CheckedChanged);
            // 
            // licenseIdTextBox
            // 
            resources.ApplyResources(this.licenseIdTextBox, "licenseIdTextBox");
            this.licenseIdTextBox.Name = "licenseIdTextBox";
            // 
            // licenseIdCaptionLabel
            // 
            resources.ApplyResources(this.licenseIdCaptionLabel, "licenseIdCaptionLabel");
            this.licenseIdCaptionLabel.Name = "licenseIdCaptionLabel";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.orderInfoTitleLabel);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // orderInfoTitleLabel
            // 
            resources.ApplyResources(this.orderInfoTitleLabel, "orderInfoTitleLabel");
            this.orderInfoTitleLabel.Name = "orderInfoTitleLabel";
            // 
            // borderTopPanel
            // 
            this.borderTopPanel.Controls.Add(this.panel6);
            resources.ApplyResources(this.borderTopPanel, "borderTopPanel");
            this.borderTopPanel.Name = "borderTopPanel";
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // orderConfirmPanel
            // 
            this.orderConfirmPanel.Controls.Add(this.outputCellSelectSheetButton);
            this.orderConfirmPanel.Controls.Add(this.backToCellSelectButton);
            this.orderConfirmPanel.Controls.Add(this.outputOrderButton);
            resources.ApplyResources(this.orderConfirmPanel, "orderConfirmPanel");
            this.orderConfirmPanel.Name = "orderConfirmPanel";
            // 
            // outputCellSelectSheetButton
            // 
            this.outputCellSelectSheetButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.outputCellSelectSheetButton, "outputCellSelectSheetButton");
            this.outputCellSelectSheetButton.Name = "outputCellSelectSheetButton";
            this.outputCellSelectSheetButton.UseVisualStyleBackColor = false;
            this.outputCellSelectSheetButton.Click += new System.EventHandler(this.outputCellSelectSheetButton_Click);
            // 
            // backToCellSelectButton
            // 
            this.backToCellSelectButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.backToCellSelectButton, "backToCellSelectButton");
            this.backToCellSelectButton.Name = "backToCellSelectButton";
            this.backToCellSelectButton.UseVisualStyleBackColor = false;
            this.backToCellSelectButton.Click += new System.EventHandler(this.backToCellSelectButton_Click);
            // 
            // outputOrderButton
            // 
            this.outputOrderButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.outputOrderButton, "outputOrderButton");
            this.outputOrderButton.Name = "outputOrderButton";
            this.outputOrderButton.UseVisualStyleBackColor = false;
            this.outputOrderButton.Click += new System.EventHandler(this.outputOrderButton_Click);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.HelpButtonPanel);
            this.panel7.Controls.Add(this.CartTitleLabel);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // HelpButtonPanel
            // 
            this.HelpButtonPanel.Controls.Add(this.HelpCartButton);
            resources.ApplyResources(this.HelpButtonPanel, "HelpButtonPanel");
            this.HelpButtonPanel.Name = "HelpButtonPanel";
            // 
            // HelpCartButton
            // 
            resources.ApplyResources(this.HelpCartButton, "HelpCartButton");
            this.HelpCartButton.Image = global::CellSelect.Properties.Resources.ヘルプマーク;
            this.HelpCartButton.Name = "HelpCartButton";
            this.HelpCartButton.UseVisualStyleBackColor = true;
            this.HelpCartButton.Click += new System.EventHandler(this.HelpCartButton_Click);
            // 
            // CartTitleLabel
            // 
            resources.ApplyResources(this.CartTitleLabel, "CartTitleLabel");
            this.CartTitleLabel.Name = "CartTitleLabel";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.CartDockManager);
            this.panel8.Controls.Add(this.borderTopPanel);
            this.panel8.Controls.Add(this.orderConfirmPanel);
            this.panel8.Controls.Add(this.panel2);
            this.panel8.Controls.Add(this.orderInfoPanel);
            this.panel8.Controls.Add(this.panel9);
            this.panel8.Controls.Add(this.panel10);
            this.panel8.Controls.Add(this.panel11);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // panel9
            // 
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // panel10
            // 
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // panel11
            // 
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // CartPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel7);
            this.Name = "CartPanel";
            this.CartDockManager.Panel1.ResumeLayout(false);
            this.CartDockManager.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CartDockManager)).EndInit();
            this.CartDockManager.ResumeLayout(false);
            this.cellListInTheCartPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cellListInTheCartDataGridView)).EndInit();
            this.CellListInTheCartFooterPanel.ResumeLayout(false);
            this.CellListInTheCartFooterPanel.PerformLayout();
            this.CellListInTheCartHeaderPanel.ResumeLayout(false);
            this.CellListInTheCartHeaderPanel.PerformLayout();
            this.orderCellInfoPanel.ResumeLayout(false);
            this.orderCellInfoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.orderCellBreakDownDataGridView)).EndInit();
            this.orderCellInfoHeaderPanel.ResumeLayout(false);
            this.orderCellInfoHeaderPanel.PerformLayout();
            this.orderInfoPanel.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.borderTopPanel.ResumeLayout(false);
            this.orderConfirmPanel.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.HelpButtonPanel.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal DotSpatial.Controls.SpatialDockManager CartDockManager;
        private System.Windows.Forms.Panel orderInfoPanel;
        private System.Windows.Forms.Label contractPeriodOfOrderCaptionLabel;
        private System.Windows.Forms.Label licenseIdCaptionLabel;
        private System.Windows.Forms.Panel borderTopPanel;
        private System.Windows.Forms.Panel orderCellInfoPanel;
        private System.Windows.Forms.Panel orderCellInfoHeaderPanel;
        private System.Windows.Forms.Label orderCellInfoTitleLabel;
        private System.Windows.Forms.Panel orderConfirmPanel;
        private System.Windows.Forms.Button backToCellSelectButton;
        private System.Windows.Forms.Button outputOrderButton;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel cellListInTheCartPanel;
        public System.Windows.Forms.DataGridView cellListInTheCartDataGridView;
        private System.Windows.Forms.Panel CellListInTheCartFooterPanel;
        private System.Windows.Forms.Button checkCancelButton;
        private System.Windows.Forms.CheckBox checkAllCellCheckBox;
        private System.Windows.Forms.Panel CellListInTheCartHeaderPanel;
        private System.Windows.Forms.Label CartCellListTitle;
        private System.Windows.Forms.Button outputCellSelectSheetButton;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label contractPeriodMonthOfOrderLabel;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label orderInfoTitleLabel;
        public System.Windows.Forms.CheckBox institutionCheckBox;
        public System.Windows.Forms.ComboBox contractPeriodOfOrderComboBox;
        public System.Windows.Forms.TextBox licenseIdTextBox;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn titleColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn priceColumn;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label CartTitleLabel;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel HelpButtonPanel;
        private System.Windows.Forms.Button HelpCartButton;
        public System.Windows.Forms.TableLayoutPanel orderCellInfoBottomPanel;
        public System.Windows.Forms.DataGridView orderCellBreakDownDataGridView;
        private System.Windows.Forms.Label cellListItemCountLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellLevelColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderCountColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderPriceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderTotalColumn;
    }
}
