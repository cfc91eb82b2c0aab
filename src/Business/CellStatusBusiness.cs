/*
 * Decides whether a cell is visible on the map from the shared Status. IsVisibleOnMap applies the
 * level, cart, purchased and list-mode country checks, while IsVisibleDatasetNameOnMap applies
 * only the level and country checks, so a carted or purchased cell can keep its name label while
 * its shape is hidden.
 */
using CellSelect.Datas;

namespace CellSelect.Business
{
    public class CellStatusBusiness
    {
        private Status _status;

        public CellStatusBusiness(Status status)
        {
            _status = status;
        }

        /// <summary>
        /// セルステータスに基づいて、セルが Map 上で可視かどうかを判定する
        /// </summary>
        /// <param name="cellName"></param>
        /// <returns></returns>
        public bool IsVisibleOnMap(string cellName)
        {
            var status = _status;
            var cell = status.CellDict[cellName];

            // セルレベルによる表示制限
            if (!cell.IsVisibleByCellLevel(_status.LayerVisibleList))
            {
                return false;
            }

            // カゴに入っている場合
            if (_status.CartCellList.Contains(cellName))
            {
                return false;
            }

            // 購入済みセルならば表示しない
            if (!cell.IsVisibleByPurchasedCell(_status.PurchasedCellList))
            {
                return false;
            }

            // リスト表示モードで対象国のセルの場合
            if (!string.IsNullOrEmpty(_status.CountryNameByListSelectMode) &&
                !cell.Country.Equals(_status.CountryNameByListSelectMode))
            {
                return false;
            }

            // The country filter applies only when CountryNameByListSelectMode is non-empty, and
            // it compares names with case-sensitive string Equals.
            return true;
        }

        /// <summary>
        /// Map 上で dataset 名ラベルが可視かどうか判定する
        /// </summary>
        public bool IsVisibleDatasetNameOnMap(string cellName)
        {
            var cell = _status.CellDict[cellName];

            // セルレベルによる表示制限
            if (!cell.IsVisibleByCellLevel(_status.LayerVisibleList))
            {
                return false;
            }

            // リスト表示モードで対象国のセルの場合
            if (!string.IsNullOrEmpty(_status.CountryNameByListSelectMode) &&
                !cell.Country.Equals(_status.CountryNameByListSelectMode))
            {
                return false;
            }

            return true;
        }

    }
}
