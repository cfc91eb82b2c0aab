/*
 * Holds the map, the color definitions and the single polygon layer that the derived layer classes
 * create and restyle.
 */
using CellSelect.Datas;
using DotSpatial.Controls;
using DotSpatial.Symbology;

namespace CellSelect.Business.Layers
{
    /// <summary>
    /// ポリゴンレイヤ制御ビジネスクラス
    /// </summary>
    public abstract class PolygonLayerBusiness
    {
        #region フィールド
        /// <summary>地図</summary>
        protected IMap _map = null;
        /// <summary>カラー定義</summary>
        protected ColorDefines _colorDefines = null;
        /// <summary>セルレイヤー</summary>
        protected MapPolygonLayer _layer = null;
        #endregion フィールド

        #region プロパティ
        /// <summary>
        /// Null until a subclass creates the layer, for example through AddLayer.
        /// </summary>
        public MapPolygonLayer Layer { get { return _layer; } }
        #endregion プロパティ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="map">地図</param>
        /// <param name="colorDefines"></param>
        public PolygonLayerBusiness(IMap map,
                                    ColorDefines colorDefines)
        {
            _map = map;
            // The color lists are read per level by the subclasses' UpdateView methods.
            _colorDefines = colorDefines;
        }
    }
}
