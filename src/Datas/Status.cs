using System;
using System.Collections.Generic;
using System.Threading;

namespace CellSelect.Datas
{
    /// <summary>
    /// Screen state. Lists and the cell dictionary start empty, but LayerVisibleList is null until
    /// assigned, and level visibility checks index into it.
    /// </summary>
    public class Status : ICellLayerStatus
    {
        private string _countryName;
        private string _searchWord;
        public AppMode AppMode { get; set; }
        public OrderMode OrderMode { get; set; }
        public OperationMode OperationMode { get; set; }
        public CellSelectMode CellSelectMode { get; set; }
        public bool AreaVisible { get; set; }
        public BaseMapType BaseMapType { get; set; }


        /// <summary>
        /// 詳細レベルごとの表示非表示
        /// </summary>
        public IList<bool> LayerVisibleList { get; set; }

        public string CountryNameByListSelectMode
        {
            get
            {
                // User mode always gives "JP", whatever was stored. Other modes return the stored
                // name only in List mode with OperationMode.CellSelect, and null otherwise.
                if (AppMode == AppMode.User)
                {
                    return "JP";
                }
                if (CellSelectMode == CellSelectMode.List && OperationMode == OperationMode.CellSelect)
                {
                    return _countryName;
                }
                else
                {
                    return null;
                }
            }
            // Stored even when the getter ignores it, so the value comes back once the mode
            // returns to List with CellSelect.
            set
            {
                _countryName = value;
            }
        }


        public string SearchWord
        {
            get
            {
                // Outside List mode this is "" and the stored word is kept. In List mode it may be
                // null if never set.
                if (CellSelectMode == CellSelectMode.List)
                {
                    return _searchWord;
                }
                else
                {
                    return "";
                }

            }
            set { _searchWord = value; }

        }


        /// <summary>
        /// 全海図データセットの辞書（海図番号で引く
        /// </summary> 
        public IDictionary<string, DisplayCellBase> CellDict { get; set; } = new Dictionary<string, DisplayCellBase>();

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
        public IList<string> CartCellList { get; set; } = new List<string>();

        public int FontSize
        {
            get
            {
                // Middle gives 9. Any other type, that is Large, gives 12.
                return FontSizeType == FontSizeType.Middle ? 9 : 12;
            }

        }

        /// <summary>
        /// フォントサイズ種別
        /// </summary>
        public FontSizeType FontSizeType { get; set; }

        /// <summary>
        /// オフラインモードか否か
        /// </summary>
        public bool IsOfflineMode { get; set; }

        /// <summary>
        /// 起動時の操作ガイド非表示か否か
        /// </summary>
        public bool IsAvoidStartupGuide { get; set; }

        /// <summary>
        /// プログラム更新確認を表示しない
        /// </summary>
        public bool IsAvoidConfirmUpdate { get; set; }
        /// <summary>
        /// 経緯線表示
        /// </summary>
        public bool IsDrawLonLatLine { get; set; }
        /// <summary>
        /// データ範囲表示
        /// </summary>
        public bool IsDrawCellInfo { get; set; }
        /// <summary>
        /// 港名表示
        /// </summary>
        public bool IsDrawHarborInfo { get; set; }

        /// <summary>
        /// 配信中海区図の黄色い海区図
        /// </summary>
        public bool PurchasedCellVisible { get; set; }

        /// <summary>
        /// 英語か否か
        /// </summary>
        public bool IsEnglishMode
        {
            get
            {
                // True only for the exact culture name "en", not for "en-US".
                return Thread.CurrentThread.CurrentUICulture.Name.Equals("en");
            }
        }

        /// <summary>
        /// 購読期限 
        /// </summary>
        public DateTime ExpirationDate { get; set; } = DateTime.MinValue;
        public bool IsUpdating { get; set; }
        public bool IsMaintenanceMode { get; set; }
        /// <summary>
        /// 選択中のチャートデータ（海海ナビ、海図レベルが６未満のときのみ)
        /// </summary>
        public ChartData SelectedChart { get; set; }
        /// <summary>
        /// Starts as an empty LicenseInfo, so it is never null unless replaced.
        /// </summary>
        public LicenseInfo LicenseInfo { get; set; } = new LicenseInfo();
    }
}
