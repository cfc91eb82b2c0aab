/*
 * Loads the standard price table, appending each parsed row to its country's price list in
 * Storage.CellPriceDictionary.
 */
using CellSelect.Datas;
using CellSelect.Message;

namespace CellSelect.Readers
{
    /// <summary>
    /// CellPrice.csv を読み込んで、Storage のデータを設定する
    /// </summary>
    public class CellPriceReader : CellPriceReaderBase
    {
        /// <summary>
        /// CellPrice.csv を読み込む
        /// </summary>
        public CellPriceReader()
        {
        }

        protected override void setCellPrice(Storage storage, string countryName, CellPriceInfo cellPrice)
        {
            // The base loop creates the country entry before calling this, so the indexer finds
            // it.
            storage.CellPriceDictionary[countryName].CellPriceList.Add(cellPrice);
        }
    }

}
