namespace CellSelect
{
    partial class CellPriceConfigForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CellPriceConfigForm));
            this.PriceDataGridView = new System.Windows.Forms.DataGridView();
            this.CountryColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TitleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CellSizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ButtonPanel = new System.Windows.Forms.Panel();
            this.SaveButton = new System.Windows.Forms.Button();
            this.CancelButton_ = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PriceDataGridView)).BeginInit();
            this.ButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // PriceDataGridView
            // 
            this.PriceDataGridView.AllowUserToAddRows = false;
            this.PriceDataGridView.AllowUserToDeleteRows = false;
            this.PriceDataGridView.AllowUserToResizeRows = false;
            this.PriceDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PriceDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CountryColumn,
            this.TitleColumn,
            this.CellSizeColumn});
            resources.ApplyResources(this.PriceDataGridView, "PriceDataGridView");
            this.PriceDataGridView.Name = "PriceDataGridView";
            this.PriceDataGridView.RowHeadersVisible = false;
            this.PriceDataGridView.RowTemplate.Height = 21;
            this.PriceDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.PriceDataGridView_CellValidating);
            // 
            // CountryColumn
            // 
            resources.ApplyResources(this.CountryColumn, "CountryColumn");
            this.CountryColumn.Name = "CountryColumn";
            this.CountryColumn.ReadOnly = true;
            // 
            // TitleColumn
            // 
            resources.ApplyResources(this.TitleColumn, "TitleColumn");
            this.TitleColumn.Name = "TitleColumn";
            this.TitleColumn.ReadOnly = true;
            // 
            // CellSizeColumn
            // 
            resources.ApplyResources(this.CellSizeColumn, "CellSizeColumn");
            this.CellSizeColumn.Name = "CellSizeColumn";
            this.CellSizeColumn.ReadOnly = true;
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.SaveButton);
            this.ButtonPanel.Controls.Add(this.CancelButton_);
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            this.ButtonPanel.Name = "ButtonPanel";
            // 
            // SaveButton
            // 
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // CancelButton_
            // 
            resources.ApplyResources(this.CancelButton_, "CancelButton_");
            this.CancelButton_.CausesValidation = false;
            this.CancelButton_.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton_.Name = "CancelButton_";
            this.CancelButton_.UseVisualStyleBackColor = true;
            // 
            // CellPriceConfigForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelButton_;
            this.Controls.Add(this.PriceDataGridView);
            this.Controls.Add(this.ButtonPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CellPriceConfigForm";
            ((System.ComponentModel.ISupportInitialize)(this.PriceDataGridView)).EndInit();
            this.ButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView PriceDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn CountryColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TitleColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CellSizeColumn;
        private System.Windows.Forms.Panel ButtonPanel;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Button CancelButton_;
    }
}
