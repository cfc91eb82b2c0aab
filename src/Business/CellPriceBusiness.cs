/*
 * Computes cell prices from the price tables in Storage and the license held in Status. It gives
 * the price of a single listed cell, the plain price used on the order form, and the total for a
 * cart in which complete special packs are charged one set price. Each lookup picks a price row by
 * country, institution flag, update and set flags and size. It then indexes that row's CellPrices
 * by the position of the contract period in CellPriceSpanList.
 */
using System.Collections.Generic;
using System.Linq;

using CellSelect.Datas;

namespace CellSelect.Business
{
    /// <summary>
    /// 料金計算担当ビジネスオブジェクト
    /// Ver.2.3.160702.0 料金計算が膨れてきたので、担当オブジェクトを分ける
    /// </summary>
    public class CellPriceBusiness
    {
        #region メンバ
        private Status _status;
        private Storage _storage;
        #endregion

        #region コンストラクタ、初期化
        /// <summary>
        /// コンストラクタとか、初期化とか
        /// </summary>
        /// <param name="status">画面ステータス</param>
        /// <param name="storage">画面サーバーデータ</param>
        public CellPriceBusiness(Status status, Storage storage)
        {
            _status = status;
            _storage = storage;
        }
        #endregion

        #region カゴの中の商品の料金を出す
        /// <summary>
        /// セル指定で料金調査、料金情報が見つからなかったら、Nullableで返す
        /// </summary>
        /// <param name="cell">料金調査対象セル</param>
        /// <returns></returns>
        public int? GetCellPrice(DisplayCellBase cell)
        {
            // If any special pack lists this dataset name, the cell is not priced on its own and
            // null is returned, which is distinct from the 0 given for missing price data.
            if (_storage.CellPackDictionary.Values.Where(i => i.CellType == CellType.Special).Where(i => i.InnerDatasetNameList.Contains(cell.DataSetName)).Any())
            {
                // CP商品だったら、もはや見ない
                return null;
            }

            // 外国のセルならば、見てみる
            if (!_storage.CellPriceDictionary.ContainsKey(cell.Country))
            {
                // A country with no price table gives 0.
                return 0;
            }

            // 料金表では定価しか見ない
            var cellPrice = _storage.CellPriceDictionary[cell.Country].CellPriceList.Where(i => i.UpdatePriceFlag == 0);
            var licenseInfo = _status.LicenseInfo;

            // 指定機関に対して検索
            var educational = licenseInfo.Education ? 1 : 0;
            // The educational rows fall back to the general ones: an educational license with no
            // flag-1 rows uses flag 0, while a general license with no flag-0 rows returns 0.
            if (!cellPrice.Where(i => i.InstitutionFlag == educational).Any())
            {
                if (educational == 1)
                {
                    // 1なのに該当がなかったら0になる
                    educational = 0;
                }
                else
                {
                    return 0;
                }
            }
            var cellSize = string.Empty;
            // ここにB、Cが入る
            if (_storage.CellSizeDictionary.ContainsKey(cell.DataSetName))
            {
                cellSize = _storage.CellSizeDictionary[cell.DataSetName].CellSizeInfo;
            }
            // 大体みんな空文字列で帰ってくる。その機関区分にサイズの価格行がなければ空文字列の行を使う
            if (!cellPrice.Where(i => i.InstitutionFlag == educational && i.CellSize == cellSize).Any())
            {
                // Size follows the same fallback. A non-empty size with no matching row retries
                // with the empty size, but an empty size with no row returns 0.
                if (!string.IsNullOrEmpty(cellSize))
                {
                    cellSize = string.Empty;
                }
                else
                {
                    return 0;
                }
            }

            // When a size has fallen back to empty, an empty-size row may still not exist, and the
            // check below then returns 0.
            var target = cellPrice.Where(i => i.InstitutionFlag == educational).Where(i => i.CellSize == cellSize);
            // The contract period's position in CellPriceSpanList picks the column of CellPrices.
            // For example, if the list held [1, 2, 3] and the period were 2, CellPrices[1] would
            // be returned.
            if (target.Any())
            {
                // 契約期間の対応Index、つまり何年契約かで、そのままIndexになる
                return target.First().CellPrices[_storage.CellPriceSpanList.IndexOf(licenseInfo.ContractPeriod)];
            }
            // 何かが見つからない場合
            return 0;
        }

        /// <summary>
        /// ライセンス契約で指定した内容に基づいた国の少し細かい料金を引く。発注の時に請求者情報画面で使われるやつ。
        /// </summary>
        /// <param name="countryName">原則日本固定だが、一応引数で取る</param>
        /// <returns>日本受渡料金</returns>
        public int GetCellPriceForOrderCellInfo(string countryName = "JP")
        {
            var education = _status.LicenseInfo.Education;
            var contractPeriod = _status.LicenseInfo.ContractPeriod;
            if (!_storage.CellPriceDictionary.ContainsKey(countryName))
            {
                return 0;
            }
            // Takes the first row for the license's institution flag that is a list price, not a
            // set price, and has the empty size. Unlike GetCellPrice there is no fallback to flag
            // 0, so when no row matches the price stays 0.
            var target = _storage.CellPriceDictionary[countryName].CellPriceList.FirstOrDefault(i
                =>
                i.InstitutionFlag == (education ? 1 : 0)
                && i.UpdatePriceFlag == 0
                && i.SetPriceFlag == 0
                && i.CellSize == ""
            );

            var price = 0;
            if (target != null)
            {
                price = target.CellPrices[_storage.CellPriceSpanList.IndexOf(contractPeriod)];
            }

            return price;
        }

        /// <summary>
        /// 組みもの表示一時オフ機能のセット料金引くやつ
        /// </summary>
        /// <param name="cellList">カゴの個別セル、商品（組み物構成はあるかもしれない）</param>
        /// <returns>合計セット料金</returns>
        public int GetSetCellPrice(IList<DisplayCellBase> cellList)
        {
            var price = 0;
            var remainedCells = new List<DisplayCellBase>();

            // For each special pack, the cart cells whose CellName is in the pack are counted. If
            // the count equals the pack size, one set price is added; otherwise those cells are
            // priced one by one. For example, a pack of 3 with 3 matching cells adds one set
            // price, and with 2 both are priced singly. Cells in no special pack are not counted
            // in this total.
            foreach (var cp in _storage.CellPackDictionary.Values.Where(i => i.CellType == CellType.Special))
            {
                var target = cellList.Where(i => cp.InnerDatasetNameList.Contains(i.CellName));
                if (target.Count() == cp.InnerDatasetNameList.Count)
                {
                    // 見たことのないカントリーのCPだったらおかしいので、そのままお許し願う
                    if (_storage.CellPriceDictionary.ContainsKey(cp.Country))
                    {
                        // Free以外の料金は、定価以外はもう見ないので固定
                        var special = _storage.CellPriceDictionary[cp.Country].CellPriceList.FirstOrDefault(i => i.SetPriceFlag == 1);
                        // A pack country with no row where SetPriceFlag is 1 adds nothing for that
                        // pack.
                        if (special != null)
                        {
                            var setPrice = special.CellPrices[_storage.CellPriceSpanList.IndexOf(_status.LicenseInfo.ContractPeriod)];
                            price += setPrice;
                        }
                    }
                }
                else
                {
                    // セットからはずれたセルは個別料金で計算する
                    remainedCells.AddRange(target);
                }
            }
            // しゃーないので夫々ちまちま引く
            foreach (var cell in remainedCells)
            {
                // Leftover cells use the order-form price of their own country rather than
                // GetCellPrice, so the size fallback does not apply and the educational fallback
                // does not either.
                price += GetCellPriceForOrderCellInfo(cell.Country);
            }
            // 料金情報はStorageオブジェクトにある、予めリストされている必要あり
            return price;
        }
        #endregion
    }
}
