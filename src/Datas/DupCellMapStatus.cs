using System.Collections.Generic;

namespace CellSelect.Datas
{
    /// <summary>
    /// 海図複製 状態
    /// </summary>
    public class DupCellMapStatus : ICellLayerStatus
    {
        /// <summary>
        /// Unlike Status, CellDict, LayerVisibleList and CartCellList start null and must be
        /// assigned before they are read.
        /// </summary>
        public AppMode AppMode { get; set; }

        public OperationMode OperationMode { get; set; }

        /// <summary>
        /// 全海図データセットの辞書（海図番号で引く
        /// </summary> 
        public IDictionary<string, DisplayCellBase> CellDict { get; set; }

        /// <summary>
        /// 詳細レベルごとの表示非表示
        /// </summary>
        public IList<bool> LayerVisibleList { get; set; }


        /// <summary>
        /// 配信中海区図海図の表示有無
        /// </summary>
        public bool PurchasedCellVisible { get; set; }
        /// <summary>
        /// 配布された最新海区図海図の表示有無
        /// </summary>
        public bool AreaVisible { get; set; }

        /// <summary>
        /// 検索された海図
        /// </summary>
        public IList<DisplayCellBase> SearchedCellList { get; set; } = new List<DisplayCellBase>();

        /// <summary>
        /// 購入ずみの海図
        /// </summary>
        public IList<string> PurchasedCellList { get; set; } = new List<string>();
        /// <summary>
        /// 選択された海図(データセットネームの一覧）
        /// </summary>
        public IList<string> SelectedCellList { get; set; } = new List<string>();
        /// <summary>
        /// 中にいる（画面中央）海図(データセットネームの一覧）
        /// </summary>
        public IList<string> SelectedHarborChartCellList { get; set; } = new List<string>();
        /// <summary>
        /// 中にいる（発注対象）海図(データセットネームの一覧）
        /// </summary>
        public IList<string> CurrentCellList { get; set; } = new List<string>();
        /// <summary>
        /// カート内の海図(データセットネームの一覧）
        /// </summary>
        public IList<string> CartCellList { get; set; }
        /// <summary>
        /// A plain stored value. Unlike Status, no mode check decides what is returned.
        /// </summary>
        public string CountryNameByListSelectMode { get; set; }
    }
}
