/*
 * Draws the sea-area polygons of the cells on their own map layer. UpdateFeatures rebuilds the
 * shapes from the status's cell dictionary, and UpdateView rebuilds the symbology from per-level
 * filter categories. A level gets categories only when its entry in LayerVisibleList is true, and
 * every category here matches only unpurchased areas, so purchased areas match none of them.
 */
using CellSelect.Constants;
using CellSelect.Datas;
using DotSpatial.Controls;
using DotSpatial.Symbology;

namespace CellSelect.Business.Layers
{
    /// <summary>
    /// 海域レイヤー制御ビジネスクラス
    /// </summary>
    public class AreaLayerBusiness : CellLayerBaseBusiness
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="map">地図</param>
        /// <param name="colorDefines"></param>
        public AreaLayerBusiness(IMap map,
                                 ColorDefines colorDefines)
            : base(map, colorDefines)
        {
        }

        /// <summary>
        /// セル図を更新する。
        /// </summary>
        public void UpdateFeatures(ICellLayerStatus status)
        {
            // Clearing first stops repeated calls from stacking duplicate shapes; each display
            // cell then adds its own area polygons. _layer must already have been created through
            // AddLayer.
            _layer.FeatureSet.Features.Clear();
            foreach (var elem in status.CellDict.Values)
            {
                elem.AddAreaFeatures(_layer.FeatureSet);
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

            // Visibility of the whole layer is set separately from the per-level switches below.
            _layer.IsVisible = status.AreaVisible;

            // step1 : 通常の色で塗りつぶし
            for (int i = 1; i <= CellSelectConstants.CELL_LEVEL_MAX; i++)
            {
                string filter = "";
                // LayerVisibleList is indexed from 0 while levels run from 1 to CELL_LEVEL_MAX, so
                // it needs at least that many entries.
                if (status.LayerVisibleList[i - 1] == false)
                {
                    continue;
                }

                // Level i takes element i - 1 of the color lists, with an outline width of 2.
                var polySym = new PolygonCategory(_colorDefines.AreaFillList[i - 1],
                                                  _colorDefines.AreaOutlineList[i - 1],
                                                  2d);
                // For level 2 with no country chosen, the finished filter is "[CellLevel]='2' AND
                // [Purchased]='0'".
                filter = addFilter(filter, "CellLevel", true, string.Format("{0}", i));
                // An empty or null country name means no country restriction.
                if (!string.IsNullOrEmpty(status.CountryNameByListSelectMode))
                {
                    filter = addFilter(filter, "Country", true, status.CountryNameByListSelectMode);
                }
                filter = addFilter(filter, "Purchased", true, "0");

                polySym.FilterExpression = filter;
                psym.AddCategory(polySym);
            }

            // step2 : ピックアップされた海域の色で塗りつぶし
            for (int i = 1; i <= CellSelectConstants.CELL_LEVEL_MAX; i++)
            {
                string filter = "";
                if (status.LayerVisibleList[i - 1] == false)
                {
                    continue;
                }

                // Uses the picked-area colors instead of the normal area colors.
                var polySym = new PolygonCategory(_colorDefines.ClickedAreaFillList[i - 1],
                                                  _colorDefines.ClickedAreaOutlineList[i - 1],
                                                  2d);
                filter = addFilter(filter, "CellLevel", true, string.Format("{0}", i));
                if (!string.IsNullOrEmpty(status.CountryNameByListSelectMode))
                {
                    filter = addFilter(filter, "Country", true, status.CountryNameByListSelectMode);
                }
                // Adds the Current flag, so a picked area matches both its step 1 and its step 2
                // category; the step 2 categories come later in the scheme.
                filter = addFilter(filter, "Current", true, "1");
                filter = addFilter(filter, "Purchased", true, "0");
                polySym.FilterExpression = filter;
                psym.AddCategory(polySym);
            }

            // Assigning a newly built scheme replaces all earlier categories at once.
            _layer.Symbology = psym;
        }
    }
}
