/*
 * Overlays the user's own price file on the standard prices already in storage. Each user row
 * replaces the price list of the first standard entry with the same cell size and flags. The file
 * is read from the local app folder, and a missing file is not an error.
 */
using CellSelect.Datas;


namespace CellSelect.Readers
{
    public class UserCellPriceReader : CellPriceReaderBase
    {
        public UserCellPriceReader()
            : base()
        {
            // Set in the constructor, so the base readFile sees it before its file check.
            this.isNoErrorDespiteFileNotFound = true;
        }

        protected override void setCellPrice(Storage storage, string countryName, CellPriceInfo cellPrice)
        {
            if (!storage.CellPriceDictionary.ContainsKey(countryName))
            {
                return;         // 配列の要素数が違っていた時などの非常処置
            }

            foreach (var orgCellPrice in storage.CellPriceDictionary[countryName].CellPriceList)
            {
                // Only the first matching entry is updated. A user row with no match changes no
                // prices, though the base loop may already have created an empty entry for a new
                // country.
                if (isMatchCellPrice(orgCellPrice, cellPrice))
                {
                    // The standard entry now refers to the user row's list itself.
                    orgCellPrice.CellPrices = cellPrice.CellPrices;
                    return;
                }
            }
        }

        /// <summary>
        /// 同じ設定系であるか判定
        /// </summary>
        /// <param name="orgCellPrice"></param>
        /// <param name="cellPrice"></param>
        /// <returns></returns>
        private bool isMatchCellPrice(CellPriceInfo orgCellPrice, CellPriceInfo cellPrice)
        {
            // Order and titles are not compared. Only the cell size text and the three flags
            // identify an entry.
            return orgCellPrice.CellSize.Equals(cellPrice.CellSize) &&
                orgCellPrice.InstitutionFlag == cellPrice.InstitutionFlag &&
                orgCellPrice.SetPriceFlag == cellPrice.SetPriceFlag &&
                orgCellPrice.UpdatePriceFlag == cellPrice.UpdatePriceFlag;
        }

        protected override string getFilePath(string fileName)
        {
            return Util.ResourceFileUtil.GetLocalAppCellSelectPath(fileName);
        }
    }
}
