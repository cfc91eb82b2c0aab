/*
 * Draws the cells themselves on a map layer. UpdateFeatures rebuilds the cell polygons from the
 * status's cell dictionary. UpdateView rebuilds a scheme of up to five groups of per-level
 * categories: plain unpurchased cells, purchased cells, cells in the cart, checked cells and
 * picked cells. Every category filters on CellLevel, and also on Country when one is set. The flag
 * columns it tests are written by updateDataRowStatus, so UpdateStatus must have run for the
 * colors to match the status.
 */
using CellSelect.Constants;
using CellSelect.Datas;
using DotSpatial.Controls;
using DotSpatial.Data;
using DotSpatial.Symbology;
using DotSpatial.Topology;
using DotSpatial.Serialization;
using System.Windows.Forms;

namespace CellSelect.Business.Layers
{
    /// <summary>
    /// セルレイヤ制御ビジネスクラス
    /// </summary>
    public class CellLayerBusiness :CellLayerBaseBusiness
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="map">地図</param>
        /// <param name="colorDefines"></param>
        public CellLayerBusiness(IMap map,
                                 ColorDefines colorDefines)
            : base(map, colorDefines)
        {
        }

        /// <summary>
        /// セル図を更新する。
        /// </summary>
        public void UpdateFeatures(ICellLayerStatus status)
        {
            // Clearing first means the layer holds exactly the current dictionary; each display
            // cell adds its own shapes through AddCellFeatures.
            this._layer.FeatureSet.Features.Clear();
            foreach (var elem in status.CellDict.Values)
            {
                elem.AddCellFeatures(_layer.FeatureSet);
            }
        }

        /// <summary>
        /// ビューを更新する。
        /// </summary>
        public void UpdateView(ICellLayerStatus status)
        {
            // UI更新用
            var psym = new PolygonScheme();
            psym.Categories.Clear();

            // step1 : 通常の色で塗りつぶし（全体として）
            for (int i = 1; i <= CellSelectConstants.CELL_LEVEL_MAX; i++)
            {
                string filter = "";
                // A level whose switch is off gets no category in any step. LayerVisibleList is
                // indexed from 0 for levels 1 to CELL_LEVEL_MAX.
                if (status.LayerVisibleList[i - 1] == false)
                {
                    continue;
                }

                // Colors come from per-level lists, so level i uses element i - 1; the outline
                // width is 2.
                var polySym = new PolygonCategory(_colorDefines.DefaultFillList[i - 1],
                                                  _colorDefines.DefaultOutlineList[i - 1],
                                                  2d);
                // string.Format turns the level into text such as "4", because CellLevel is a
                // string column.
                filter = addFilter(filter, "CellLevel", true, string.Format("{0}",i));
                if (!string.IsNullOrEmpty(status.CountryNameByListSelectMode))
                {
                    filter = addFilter(filter, "Country", true, status.CountryNameByListSelectMode);
                }
                // With level 1 and no country, the finished filter is "[CellLevel]='1' AND
                // [Purchased]='0'".
                filter = addFilter(filter, "Purchased", true, "0");
                polySym.FilterExpression = filter; // 未購入であること。
                psym.AddCategory(polySym);
            }

            // Purchased cells get a category only when they are to be shown. Every other step
            // requires Purchased='0', so otherwise no category in this scheme matches them.
            if (status.PurchasedCellVisible == true)
            {
                // step2 : 既存収得品色で塗りつぶし
                for (int i = 1; i <= CellSelectConstants.CELL_LEVEL_MAX; i++)
                {
                    string filter = "";
                    if (status.LayerVisibleList[i - 1] == false)
                    {
                        continue;
                    }

                    var polySym = new PolygonCategory(_colorDefines.PurchasedFillList[i - 1],
                                                      _colorDefines.PurchasedOutlineList[i - 1],
                                                      2d);
                    filter = addFilter(filter, "CellLevel", true, string.Format("{0}", i));
                    if (!string.IsNullOrEmpty(status.CountryNameByListSelectMode))
                    {
                        filter = addFilter(filter, "Country", true, status.CountryNameByListSelectMode);
                    }
                    // The only filter in the scheme that selects purchased cells.
                    filter = addFilter(filter, "Purchased", true, "1");
                    polySym.FilterExpression = filter;
                    psym.AddCategory(polySym);
                }
            }

            // step3 : カート内の色で塗りつぶし
            for (int i = 1; i <= CellSelectConstants.CELL_LEVEL_MAX; i++)
            {
                string filter = "";
                if (status.LayerVisibleList[i - 1] == false)
                {
                    continue;
                }

                // Steps 3 to 5 run whatever the value of PurchasedCellVisible.
                var polySym = new PolygonCategory(_colorDefines.InCartFillList[i - 1],
                                                  _colorDefines.InCartOutlineList[i - 1],
                                                  2d);
                filter = addFilter(filter, "CellLevel", true, string.Format("{0}", i));
                if (!string.IsNullOrEmpty(status.CountryNameByListSelectMode))
                {
                    filter = addFilter(filter, "Country", true, status.CountryNameByListSelectMode);
                }
                filter = addFilter(filter, "Cart", true, "1");
                // A cell that is both in the cart and already purchased fails this filter, so step
                // 2 is the only step that can match it.
                filter = addFilter(filter, "Purchased", true, "0");

                polySym.FilterExpression = filter;
                psym.AddCategory(polySym);
            }

            // step4 : 一覧のチェック済みの色で塗りつぶし
            for (int i = 1; i <= CellSelectConstants.CELL_LEVEL_MAX; i++)
            {
                string filter = "";
                if (status.LayerVisibleList[i - 1] == false)
                {
                    continue;
                }

                var polySym = new PolygonCategory(_colorDefines.CellCheckedFillList[i - 1],
                                                  _colorDefines.CellCheckedOutlineList[i - 1],
                                                  2d);
                filter = addFilter(filter, "CellLevel", true, string.Format("{0}", i));
                if (!string.IsNullOrEmpty(status.CountryNameByListSelectMode))
                {
                    filter = addFilter(filter, "Country", true, status.CountryNameByListSelectMode);
                }
                // Selected is 1 according to the list chosen in updateDataRowStatus, which depends
                // on the operation mode and on whether a search has run.
                filter = addFilter(filter, "Selected", true, "1");
                filter = addFilter(filter, "Purchased", true, "0");
                polySym.FilterExpression = filter;
                psym.AddCategory(polySym);
            }

            // step5 : ピックアップされたセルの色で塗りつぶし
            for (int i = 1;  i <= CellSelectConstants.CELL_LEVEL_MAX; i++)
            {
                string filter = "";
                if (status.LayerVisibleList[i-1] == false)
                {
                    continue;
                }

                var polySym = new PolygonCategory(_colorDefines.ClickedFillList[i-1],
                                                  _colorDefines.ClickedOutlineList[i-1],
                                                  2d);
                filter = addFilter(filter, "CellLevel", true, string.Format("{0}", i));
                if (!string.IsNullOrEmpty(status.CountryNameByListSelectMode))
                {
                    filter = addFilter(filter, "Country", true, status.CountryNameByListSelectMode);
                }
                // A picked cell that is also in the cart or checked matches categories from
                // several steps; this step's categories come last in the scheme.
                filter = addFilter(filter, "Current", true, "1");
                filter = addFilter(filter, "Purchased", true, "0");

                polySym.FilterExpression = filter;
                psym.AddCategory(polySym);
            }

            // Replaces the whole symbology, so each call to UpdateView discards the earlier
            // categories.
            _layer.Symbology = psym;
        }
    }
}
