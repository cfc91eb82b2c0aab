/*
 * Search-condition panel for a cell list: a name-or-title text box and a country drop-down whose
 * input goes to the CellListSerachBusiness held in Business. The search button and the Enter key
 * send the typed text with the country index, while a country change or the clear button inside
 * the text box search with empty text. SetInformation fills the countries once and clears the text
 * on every call, and ChangeFontSize resizes a fixed set of the child controls.
 */
using CellSelect.Business.ModeSelect;
using CellSelect.Datas;
using CellSelect.Message;
using CellSelect.Util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CellSelect.CellSelectUserControl
{
    public class CellListSearchPanel : SearchConditionPanel
    {
        /// <summary>
        /// Set once the country list has been loaded, so later SetInformation calls neither add the
        /// countries again nor repeat the user-mode layout change.
        /// </summary>
        private bool isSetUpFinished;
        private Control[] _controls;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CellListSearchPanel));
            this.cellListSearchConditionPanel = new System.Windows.Forms.Panel();
            this.CellTitlePanel = new System.Windows.Forms.Panel();
            this.cellNameOrTitleCaptionLabel = new System.Windows.Forms.Label();
            this.cellNameOrTitleTextBox = new System.Windows.Forms.TextBox();
            this.searchCellListButton = new System.Windows.Forms.Button();
            this.CountryPanel = new System.Windows.Forms.Panel();
            this.countryCaptionLabel = new System.Windows.Forms.Label();
            this.countryComboBox = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.TitlePanel = new System.Windows.Forms.Panel();
            this.HelpButtonPanel = new System.Windows.Forms.Panel();
            this.HelpCellListSearchButton = new System.Windows.Forms.Button();
            this.cellListTitleLabel = new System.Windows.Forms.Label();
            this.cellListSearchConditionPanel.SuspendLayout();
            this.CellTitlePanel.SuspendLayout();
            this.CountryPanel.SuspendLayout();
            this.TitlePanel.SuspendLayout();
            this.HelpButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // cellListSearchConditionPanel
            // 
            this.cellListSearchConditionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cellListSearchConditionPanel.Controls.Add(this.CellTitlePanel);
            this.cellListSearchConditionPanel.Controls.Add(this.CountryPanel);
            this.cellListSearchConditionPanel.Controls.Add(this.panel3);
            this.cellListSearchConditionPanel.Controls.Add(this.TitlePanel);
            resources.ApplyResources(this.cellListSearchConditionPanel, "cellListSearchConditionPanel");
            this.cellListSearchConditionPanel.Name = "cellListSearchConditionPanel";
            // 
            // CellTitlePanel
            // 
            this.CellTitlePanel.Controls.Add(this.cellNameOrTitleCaptionLabel);
            this.CellTitlePanel.Controls.Add(this.cellNameOrTitleTextBox);
            this.CellTitlePanel.Controls.Add(this.searchCellListButton);
            resources.ApplyResources(this.CellTitlePanel, "CellTitlePanel");
            this.CellTitlePanel.Name = "CellTitlePanel";
            // 
            // cellNameOrTitleCaptionLabel
            // 
            resources.ApplyResources(this.cellNameOrTitleCaptionLabel, "cellNameOrTitleCaptionLabel");
            this.cellNameOrTitleCaptionLabel.Name = "cellNameOrTitleCaptionLabel";
            // 
            // cellNameOrTitleTextBox
            // 
            resources.ApplyResources(this.cellNameOrTitleTextBox, "cellNameOrTitleTextBox");
            this.cellNameOrTitleTextBox.Name = "cellNameOrTitleTextBox";
            this.cellNameOrTitleTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cellNameOrTitleTextBox_KeyDown);
            // 
            // searchCellListButton
            // 
            resources.ApplyResources(this.searchCellListButton, "searchCellListButton");
            this.searchCellListButton.Name = "searchCellListButton";
            this.searchCellListButton.UseVisualStyleBackColor = true;
            this.searchCellListButton.Click += new System.EventHandler(this.serchCellListButton_Click);
            // 
            // CountryPanel
            // 
            this.CountryPanel.Controls.Add(this.countryCaptionLabel);
            this.CountryPanel.Controls.Add(this.countryComboBox);
            resources.ApplyResources(this.CountryPanel, "CountryPanel");
            this.CountryPanel.Name = "CountryPanel";
            // 
            // countryCaptionLabel
            // 
            resources.ApplyResources(this.countryCaptionLabel, "countryCaptionLabel");
            this.countryCaptionLabel.Name = "countryCaptionLabel";
            // 
            // countryComboBox
            // 
            this.countryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.countryComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.countryComboBox, "countryComboBox");
            this.countryComboBox.Name = "countryComboBox";
            this.countryComboBox.SelectedIndexChanged += new System.EventHandler(this.countryComboBox_SelectedIndexChanged);
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // TitlePanel
            // 
            this.TitlePanel.Controls.Add(this.HelpButtonPanel);
            this.TitlePanel.Controls.Add(this.cellListTitleLabel);
            resources.ApplyResources(this.TitlePanel, "TitlePanel");
            this.TitlePanel.Name = "TitlePanel";
            // 
            // HelpButtonPanel
            // 
            this.HelpButtonPanel.Controls.Add(this.HelpCellListSearchButton);
            resources.ApplyResources(this.HelpButtonPanel, "HelpButtonPanel");
            this.HelpButtonPanel.Name = "HelpButtonPanel";
            // 
            // HelpCellListSearchButton
            // 
            resources.ApplyResources(this.HelpCellListSearchButton, "HelpCellListSearchButton");
            this.HelpCellListSearchButton.Image = global::CellSelect.Properties.Resources.ヘルプマーク;
            this.HelpCellListSearchButton.Name = "HelpCellListSearchButton";
            this.HelpCellListSearchButton.UseVisualStyleBackColor = true;
            this.HelpCellListSearchButton.Click += new System.EventHandler(this.HelpCellListSearchButton_Click);
            // 
            // cellListTitleLabel
            // 
            resources.ApplyResources(this.cellListTitleLabel, "cellListTitleLabel");
            this.cellListTitleLabel.Name = "cellListTitleLabel";
            // 
            // CellListSearchPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cellListSearchConditionPanel);
            this.Name = "CellListSearchPanel";
            this.cellListSearchConditionPanel.ResumeLayout(false);
            this.CellTitlePanel.ResumeLayout(false);
            this.CellTitlePanel.PerformLayout();
            this.CountryPanel.ResumeLayout(false);
            this.CountryPanel.PerformLayout();
            this.TitlePanel.ResumeLayout(false);
            this.TitlePanel.PerformLayout();
            this.HelpButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public CellListSearchPanel()
        {
            InitializeComponent();
            // Keeps the designed height as the default; SetInformation lowers it in user mode when
            // the country row is hidden.
            defaultHeight = this.Height;
            // The TextClearButton instance is not stored here; TextClearButton_Click is handed to
            // it as the click handler.
            new TextClearButton(cellNameOrTitleTextBox, TextClearButton_Click);

        }

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel cellListSearchConditionPanel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox countryComboBox;
        private System.Windows.Forms.TextBox cellNameOrTitleTextBox;
        private System.Windows.Forms.Button searchCellListButton;
        private System.Windows.Forms.Label cellNameOrTitleCaptionLabel;
        private System.Windows.Forms.Label cellListTitleLabel;
        private System.Windows.Forms.Panel TitlePanel;
        private System.Windows.Forms.Panel CellTitlePanel;
        private System.Windows.Forms.Panel CountryPanel;
        private System.Windows.Forms.Label countryCaptionLabel;
        private System.Windows.Forms.Panel HelpButtonPanel;
        private System.Windows.Forms.Button HelpCellListSearchButton;


        /// <summary>
        /// パネルの情報を設定する。
        /// </summary>
        /// <param name="storage"></param>
        /// <param name="status"></param>
        public override void SetInformation(Storage storage, Status status)
        {
            base.SetInformation(storage, status);
            if (!isSetUpFinished)
            {
                foreach (Country country in storage.CountryList)
                {
                    countryComboBox.Items.Add(country.GetCountryName());
                }
                isSetUpFinished = true;
                // Setting index 0 raises SelectedIndexChanged, which runs a first search with
                // empty text for the first country; the list must hold at least one country or
                // this assignment throws.
                countryComboBox.SelectedIndex = 0;
                if (status.AppMode == AppMode.User)
                {
                    CountryPanel.Visible = false;
                    // With the country row hidden, the default height covers only the title row
                    // and the text-box row.
                    defaultHeight = TitlePanel.Height + CellTitlePanel.Height;
                }
            }
            // Runs on every call, so reopening the panel starts with an empty text box while the
            // country choice is kept.
            clearPanel();
        }

        /// <summary>
        /// 入力欄をクリアする
        /// </summary>
        private void clearPanel()
        {
            cellNameOrTitleTextBox.Text = "";
        }

        /// <summary>
        /// Passes empty text, so only the country index narrows the search and any typed text is
        /// ignored.
        /// </summary>
        private void countryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            (Business as CellListSerachBusiness).Search("", countryComboBox.SelectedIndex);
        }

        private void serchCellListButton_Click(object sender, EventArgs e)
        {
            search();
        }

        /// <summary>
        /// Same as a country change: the search runs with empty text for the selected country.
        /// </summary>
        private void TextClearButton_Click(object sender, EventArgs e)
        {
            (Business as CellListSerachBusiness).Search("", countryComboBox.SelectedIndex);
        }

        /// <summary>
        /// 文字サイズの変更
        /// </summary>
        /// <param name="fontSize"></param>
        public override void ChangeFontSize(int fontSize)
        {
            // Built on first use only; the same array is reused on later size changes.
            if (_controls == null)
            {
                _controls = new Control[] { cellListTitleLabel, cellNameOrTitleCaptionLabel, cellNameOrTitleTextBox, searchCellListButton,
            countryCaptionLabel, countryComboBox };
            }
            ControlUtil.ChangeFontSize(_controls, fontSize);
        }

        private void cellNameOrTitleTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            //MEMO: Enterキーが押されたとき
            if (e.KeyCode == Keys.Return)
            {
                search();
            }
        }


        /// <summary>
        /// Shared by the search button and the Enter key; the country is passed as its drop-down
        /// index, which follows the order of storage.CountryList.
        /// </summary>
        private void search()
        {       
            (Business as CellListSerachBusiness).Search(cellNameOrTitleTextBox.Text, countryComboBox.SelectedIndex);
        }

        private void HelpCellListSearchButton_Click(object sender, EventArgs e)
        {
            (Business as CellListSerachBusiness).ShowGuide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
