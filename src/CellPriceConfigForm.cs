/*
 * Lets the user edit cell prices in a grid and saves them to a per-user price file. The
 * constructor adds one integer column per contract span after the three fixed columns, then one
 * row per CellPriceInfo, keeping that object in the row's Tag. Validation accepts only
 * non-negative integers in price columns. Save commits the edit, copies each row's prices back
 * into its CellPriceInfo, writes the file and refreshes the cart panels through the business
 * object.
 */
using CellSelect.Business;
using CellSelect.Datas;
using CellSelect.Util;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CellSelect
{
    /// <summary>
    ///  セル価格設定フォーム
    /// </summary>
    public partial class CellPriceConfigForm : Form
    {
        /// <summary>
        ///  価格列の前にある固定列（国、品目、サイズ）の数
        /// </summary>
        private const int FIXED_COLUMN_COUNT = 3;

        /// <summary>
        ///  ユーザー価格ファイル名（UserCellPriceReader が読む）
        /// </summary>
        private const string USER_CELL_PRICE_FILE_NAME = "CellPrice.csv";

        private MainFormControlsBusiness _business;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="business"></param>
        public CellPriceConfigForm(MainFormControlsBusiness business)
        {
            _business = business;

            InitializeComponent();

            var storage = _business.Storage;
            // One price column per contract span, in the order of CellPrices.
            var headerFormat = new ComponentResourceManager(typeof(CellPriceConfigForm)).GetString("SpanColumnHeaderFormat");
            foreach (var span in storage.CellPriceSpanList)
            {
                var column = new DataGridViewTextBoxColumn();
                column.HeaderText = string.Format(headerFormat, span);
                column.ValueType = typeof(int);
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                PriceDataGridView.Columns.Add(column);
            }

            foreach (var country in storage.CellPriceDictionary.Values)
            {
                foreach (var cellPrice in country.CellPriceList)
                {
                    // The row layout is country, title, size, then the prices in CellPrices order,
                    // so each list lines up with the span columns added above.
                    var values = new object[] { country.CountryName, cellPrice.GetTitle(), cellPrice.CellSize }
                        .Concat(cellPrice.CellPrices.Cast<object>()).ToArray();
                    var index = PriceDataGridView.Rows.Add(values);
                    // Tag keeps the source object, so Save writes the edited values back into the
                    // same instance that Storage holds.
                    PriceDataGridView.Rows[index].Tag = cellPrice;
                }
            }
        }

        /// <summary>
        /// 価格セルの入力確認（0以上の整数のみ）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PriceDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            int price;
            // Only price columns are checked. An empty cell fails TryParse, so "", "-1" and "1.5"
            // are refused while "0" and "1200" pass; Cancel keeps the user in the cell.
            if (e.ColumnIndex >= FIXED_COLUMN_COUNT &&
                !(int.TryParse(Convert.ToString(e.FormattedValue), out price) && price >= 0))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 保存ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            // EndEdit validates the cell being edited and returns false when it is refused, so
            // nothing is saved with a bad value.
            if (!PriceDataGridView.EndEdit())
            {
                return;
            }

            foreach (DataGridViewRow row in PriceDataGridView.Rows)
            {
                var cellPrice = (CellPriceInfo)row.Tag;
                // Skipping the three fixed columns leaves the prices in column order, matching
                // CellPrices.
                cellPrice.CellPrices = row.Cells.Cast<DataGridViewCell>().Skip(FIXED_COLUMN_COUNT)
                    .Select(i => Convert.ToInt32(i.Value)).ToList();
            }

            writeUserCellPriceFile(_business.Storage);

            // The cart and its summary price the cells from Storage, so they show the new prices now.
            _business.UpdateCartPanel();
            _business.UpdateCartSummaryPanel();

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        ///  ユーザー価格ファイルを CellPrice.csv の形式（先頭行は税）で書き出す
        /// </summary>
        /// <param name="storage"></param>
        private void writeUserCellPriceFile(Storage storage)
        {
            var filePath = ResourceFileUtil.GetLocalAppCellSelectPath(USER_CELL_PRICE_FILE_NAME);
            // Creates the per-user folder on the first save; if the folder already exists, nothing
            // changes.
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));

            // Overwrites the whole file on each save, in Shift_JIS.
            using (var writer = new StreamWriter(filePath, false, Encoding.GetEncoding("shift_jis")))
            {
                writer.WriteLine(storage.Tax);
                foreach (var country in storage.CellPriceDictionary.Values)
                {
                    foreach (var cellPrice in country.CellPriceList)
                    {
                        // Each line holds eight row fields followed by the prices, joined by
                        // commas in each value's default string form.
                        var data = new object[] { country.CountryName, cellPrice.Order, cellPrice.TitleJ, cellPrice.TitleE, cellPrice.InstitutionFlag, cellPrice.UpdatePriceFlag, cellPrice.SetPriceFlag, cellPrice.CellSize }
                            .Concat(cellPrice.CellPrices.Cast<object>());
                        writer.WriteLine(string.Join(",", data));
                    }
                }
            }
        }
    }
}
