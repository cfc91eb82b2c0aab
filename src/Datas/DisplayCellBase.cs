/*
 * Abstract base for anything drawn as a selectable cell on the map. Subclasses add their
 * rectangles and area shapes to a feature set and report extents. They decide visibility from the
 * per-level flags. The virtual members here treat the object as one cell named by DataSetName:
 * hidden once purchased, ordered under its own name, counted as 1. setDataRows writes the
 * attribute columns that every added feature carries. Pack subclasses override these to work per
 * child cell.
 */
using DotSpatial.Data;
using System.Collections.Generic;

namespace CellSelect.Datas
{
    public abstract class DisplayCellBase : CellBase
    {
        /// <summary>
        /// 海図レベルで表示非表示判定
        /// </summary>
        /// <param name="layerVisibleList"></param>
        /// <returns></returns>
        public abstract bool IsVisibleByCellLevel(IList<bool> layerVisibleList);
        /// <summary>
        /// セルを0/Featureに追加する
        /// </summary>
        /// <param name="featureSet"></param>
        public abstract void AddCellFeatures(IFeatureSet featureSet);
        /// <summary>
        /// 11品セル付加のエリア区分をFeatureに追加する
        /// </summary>
        /// <param name="featureSet"></param>
        public abstract void AddAreaFeatures(IFeatureSet featureSet);

        public abstract Extent GetExtent();
        public abstract Extent GetOriginalExtent();

        /// <summary>
        /// CellName is only an alias of DataSetName.
        /// </summary>
        public string CellName { get { return this.DataSetName; } }

        public DisplayCellBase(string dataSetName)
        {
            this.DataSetName = dataSetName;
        }

        /// <summary>
        /// 配信中海区図を発注検討表示対象海図に存在するかどうか判定
        /// </summary>
        /// <param name="purchasedCell"></param>
        /// <returns></returns>
        public virtual bool IsVisibleByPurchasedCell(IList<string> purchasedCell)
        {
            // Returns false, which hides the cell, when its own name is in the purchased list.
            return !purchasedCell.Contains(DataSetName);
        }

        protected virtual void setDataRows(Feature feature)
        {
            // The feature set must already define the DataSetName, CellName, CellLevel and Country
            // columns, or these assignments fail.
            feature.DataRow["DataSetName"] = DataSetName;
            feature.DataRow["CellName"] = DataSetName;
            feature.DataRow["CellLevel"] = Level;
            feature.DataRow["Country"] = Country;
        }

        /// <summary>
        /// 発注書で必要なデータセットネームのリスト（11品クエリシートの場合は各海区図のList)
        /// </summary>
        /// <returns></returns>
        public virtual IList<string> GetDataSetNameForOrder()
        {
            // Returns a new list on each call, so callers can change it freely.
            return new List<string>() { this.DataSetName };
        }

        /// <summary>
        /// 発注書で必要なセル数（11品クエリシートの場合は海区図数)
        /// </summary>
        /// <returns></returns>
        public virtual int GetCellCount()
        {
            return 1;
        }
    }
}
