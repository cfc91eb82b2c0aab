/*
 * Central in-memory store for the loaded data. It holds dictionaries of area tables, cell order
 * indexes, prices, titles, harbours, packs, chart data and sizes, plus the country list, tax,
 * colours, and the set and user settings. Most collections start empty, but SetEnvData and both
 * update-info objects start null and must be assigned before the members that read them.
 * CellVersion chooses between local and server update info, and CellDataUrl reads a URL from the
 * set settings by UI language.
 */
using DotSpatial.Topology;
using System.Collections.Generic;
using System.Threading;

namespace CellSelect.Datas
{
    public class Storage
    {
        /// <summary>
        /// エリア辞書
        /// </summary>
        public IDictionary<string, AreaTable> AreaDictionary { get; set; } = new Dictionary<string, AreaTable>();
        /// <summary>
        /// 発注インデックス辞書
        /// </summary>
        public IDictionary<string, CellOrderIndex> CellDictionary { get; set; } = new Dictionary<string, CellOrderIndex>();
        /// <summary>
        /// Prices keyed by a string, alongside CellPriceSpanList below.
        /// </summary>
        public IDictionary<string, CellPriceCountry> CellPriceDictionary { get; set; } = new Dictionary<string, CellPriceCountry>();

        /// <summary>
        ///  各海域の開始地点
        /// </summary>
        public IList<int> CellPriceSpanList { get; set; } = new List<int>();
        /// <summary>
        /// 国リスト
        /// </summary>
        public IList<Country> CountryList { get; set; } = new List<Country>();

        /// <summary>
        /// タイトル辞書
        /// </summary>
        public IDictionary<string, CellTitle> TitleDictionary { get; set; } = new Dictionary<string, CellTitle>();

        /// <summary>
        /// 消費税(int型で0-100で格納されている)
        /// </summary>
        private int _tax;
        /// <summary>
        /// The setter stores any value as given, with no check of the 0-100 range.
        /// </summary>
        public int Tax
        {
            get
            {
                return _tax;
            }
            set
            {
                _tax = value;
            }
        }

        /// <summary>
        /// ジソウ14のリストインデックス
        /// </summary>
        public IDictionary<int, HarborData> HarborDataDictionary { get; set; } = new Dictionary<int, HarborData>();

        /// <summary>
        /// ジソウ19のリストインデックス
        /// </summary>
        public IDictionary<int, HarborCell> HarborCellDictionary { get; set; } = new Dictionary<int, HarborCell>();

        /// <summary>
        /// パックの辞書
        /// </summary>
        public IDictionary<string, CellPack> CellPackDictionary { get; set; } = new Dictionary<string, CellPack>();

        /// <summary>
        /// 海海ナビデータリスト
        /// </summary>
        public IDictionary<string, ChartData> ChartDataDictionary { get; set; } = new Dictionary<string, ChartData>();

        /// <summary>
        /// セルサイズリスト
        /// </summary>
        public IDictionary<string, CellSize> CellSizeDictionary { get; set; } = new Dictionary<string, CellSize>();

        /// <summary>
        /// セット環境情報
        /// </summary>
        public EnvData SetEnvData { get; set; }

        /// <summary>
        /// 地域リスト
        /// </summary>
        public IDictionary<string, RegionData> RegionDictionary { get; set; } = new Dictionary<string, RegionData>();

        /// <summary>
        /// 色の定義
        /// </summary>
        public ColorDefines ColorDefines { get; set; } = new ColorDefines();

        /// <summary>
        /// ローカル更新情報(ファイルで受け取るのでファイルパスもそのまま使えるように
        /// </summary>
        public UpdateInfo LocalUpdateInfo { get; set; }
        /// <summary>
        /// プログラム更新情報サーバーありのときだけ存在する
        /// </summary>
        public UpdateInfo ProgramDataUpdateInfo { get; set; }
        /// <summary>
        /// プログラムバージョン（IndexEditorで初期版作成時（AppVersionが1）のみ使用する
        /// </summary>
        public int AppVersion
        {
            // Requires LocalUpdateInfo to be set; there is no null check.
            get { return this.LocalUpdateInfo.AppVersion; }
        }
        /// <summary>
        /// セルバージョン（ローカルから）
        /// </summary>
        public int CellVersion
        {
            get
            {
                // Without server update info, the local cell version is used.
                if (ProgramDataUpdateInfo == null) return LocalUpdateInfo.CellVersion; //ローカル起動->オフラインモード
                //オンライン
                if (LocalUpdateInfo.AppVersion != ProgramDataUpdateInfo.AppVersion) return LocalUpdateInfo.CellVersion; //プログラムバージョンが違う場合はローカルのを使用する
                // For example, local app 3 with cell 10 and server app 3 with cell 12 gives 12; if
                // the server app were 4, the local 10 would be returned.
                return ProgramDataUpdateInfo.CellVersion; //プログラムバージョンが同じ場合は、セルバージョンはサーバーのほうを使用する
            }
        }



        /// <summary>
        /// Starts as an empty dictionary, whereas SetEnvData has no initializer and stays null
        /// until assigned.
        /// </summary>
        public EnvData UserEnvData { get; set; } = new EnvData();

        /// <summary>
        /// セルデータ保存URL（言語に応じて取得するURLを使い分ける
        /// </summary>
        public string CellDataUrl
        {
            get
            {
                // Needs SetEnvData set and holding the key, since the Dictionary indexer throws on
                // a missing key; only the exact culture "en" selects the English URL.
                return Thread.CurrentThread.CurrentUICulture.Name.Equals("en") ? SetEnvData[SetEnvKey.CellDataUrlEn] : SetEnvData[SetEnvKey.CellDataUrlJp];
            }
        }
    }
}
