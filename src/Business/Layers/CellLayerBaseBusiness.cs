/*
 * Shared code for the cell and area layers. AddLayer creates an empty polygon layer once, with the
 * attribute columns that the filters test. updateDataRowStatus writes a 1 or 0 flag into each
 * feature from the status lists, and addFilter builds the filter strings that the subclasses
 * attach to their categories. UpdateStatus has to run after the features exist for those flags to
 * reflect the current status.
 */
using CellSelect.Datas;
using DotSpatial.Controls;
using DotSpatial.Data;
using DotSpatial.Symbology;
using DotSpatial.Topology;
using System;
using System.Linq;

namespace CellSelect.Business.Layers
{
    public abstract class CellLayerBaseBusiness : PolygonLayerBusiness
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="map">地図</param>
        /// <param name="colorDefines"></param>
        public CellLayerBaseBusiness(IMap map,
                                     ColorDefines colorDefines)
            : base(map, colorDefines)
        {
        }

        /// <summary>
        /// レイヤを追加する。
        /// </summary>
        public virtual void AddLayer()
        {
            // Makes the call idempotent: a second call keeps the existing layer and its features.
            if (_layer != null)
            {
                // 作成済み
                return;
            }

            // 新規に空のレイヤを作成
            FeatureSet fs = new FeatureSet(FeatureType.Polygon);
            var lay = (MapPolygonLayer)_map.Layers.Add(fs);
            // Uses the map's projection so the new shapes share the map's coordinate system.
            lay.Projection = _map.Projection;

            // 追加のカラム
            lay.DataSet.DataTable.Columns.Add("CellName");
            // Columns added by name only are string columns, which is why the flags are later
            // compared as quoted text such as '1'.
            lay.DataSet.DataTable.Columns.Add("DataSetName");
            lay.DataSet.DataTable.Columns.Add("CellLevel");
            lay.DataSet.DataTable.Columns.Add("Country");
            lay.DataSet.DataTable.Columns.Add("Purchased");
            lay.DataSet.DataTable.Columns.Add("Selected");
            lay.DataSet.DataTable.Columns.Add("Current");
            lay.DataSet.DataTable.Columns.Add("Cart");

            _layer = lay;
        }

        /// <summary>
        /// カラムを更新する（適用）
        /// </summary>
        /// <param name="feature"></param>
        /// <param name="cellInfo"></param>
        protected void updateDataRow(IFeature feature,DisplayCellBase cellInfo)
        {
            // カラムを更新（適用）
            feature.DataRow["CellName"] = cellInfo.CellName;
            // The view filters match CellLevel as text, so level 3 is compared against '3'.
            feature.DataRow["CellLevel"] = cellInfo.Level;
            feature.DataRow["Country"] = cellInfo.Country;
        }

        /// <summary>
        /// ステータスの状態を適用する。
        /// </summary>
        public void UpdateStatus(ICellLayerStatus status)
        {
            // Requires AddLayer to have run. Every feature's flag columns are overwritten, not
            // merged with earlier values.
            foreach (var f in this._layer.FeatureSet.Features)
            {
                updateDataRowStatus(f, status);
            }
        }

        /// <summary>
        /// カラムを更新する（適用）
        /// </summary>
        /// <param name="feature"></param>
        /// <param name="status"></param>
        protected void updateDataRowStatus(IFeature feature, ICellLayerStatus status)
        {
            string cellName = feature.DataRow["CellName"] as string;
            // Each flag is 1 when the row's cell name is in the matching status list, and 0
            // otherwise.
            feature.DataRow["Purchased"] = status.PurchasedCellList.Contains(cellName) ? 1 : 0;
            feature.DataRow["Current"] = status.CurrentCellList.Contains(cellName) ? 1 : 0;

            int sel = 0;
            // In cart mode, or once a cell search has produced results, Selected follows
            // SelectedCellList; otherwise it follows the harbor and chart selection list.
            if (status.OperationMode == OperationMode.Cart ||
                status.SearchedCellList.Any())
            {
                // カート商品選択モード
                // もしくはセル検索実行済み
                sel = status.SelectedCellList.Contains(cellName) ? 1 : 0;
            }
            else
            {
                sel = status.SelectedHarborChartCellList.Contains(cellName) ? 1 : 0;
            }
            feature.DataRow["Selected"] = sel;
            feature.DataRow["Cart"] = status.CartCellList.Contains(cellName) ? 1 : 0;
        }

        /// <summary>
        /// フィルタを追加する
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="column"></param>
        /// <param name="isEqual"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        protected string addFilter(string filter, string column, bool isEqual, string value)
        {
            string output = filter;
            // Conditions are joined only with AND, and the first call starts from an empty string.
            if (!string.IsNullOrEmpty(output))
            {
                output += " AND ";
            }

            // 等号か、不等号か
            string comp = isEqual ? "=" : "<>";
            // The value is quoted and embedded single quotes are doubled, so b'c becomes 'b''c',
            // and null becomes ''. For example, ("", "Cart", true, "1") gives "[Cart]='1'", and
            // passing that result back with ("Purchased", false, "1") gives "[Cart]='1' AND
            // [Purchased]<>'1'".
            output += "[" + column + "]" + comp + "'" + (value ?? "").Replace("'", "''") + "'";

            return output;
        }
    }
}
