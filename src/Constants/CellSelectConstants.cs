namespace CellSelect.Constants
{
    /// <summary>
    /// All members are const, so their values are copied into each using assembly at compile time;
    /// after a change, rebuild those assemblies too.
    /// </summary>
    public static class CellSelectConstants
    {
        /// <summary>
        /// リソースフォルダパス
        /// </summary>
        public const string FOLDER_PATH_RESOURCE = "Resources";

        /// <summary>
        /// シェープファイルフォルダパス
        /// </summary>
        public const string FOLDER_PATH_SHAPEFILE = "Shapefile";

        /// <summary>
        /// データフォルダパス
        /// </summary>
        public const string FOLDER_PATH_DATA = "Data";

        /// <summary>
        /// CellSelectフォルダパス
        /// </summary>
        public const string FOLDER_PATH_CELLSELECT = "CellSelect";

        /// <summary>
        /// バックアップフォルダパス
        /// </summary>
        public const string FOLDER_PATH_BACKUP = "Backup";

        /// <summary>
        /// 解凍ファイル配置フォルダパス
        /// </summary>
        public const string FOLDER_PATH_EXTRACT_ZIP = "Update";

        /// <summary>
        /// マニュアルフォルダパス
        /// </summary>
        public const string FOLDER_PATH_MANUAL = "Manual";

        /// <summary>
        /// Worldシェープファイル名
        /// </summary>
        public const string FILE_NAME_WORLD_SHAPE = "world.shp";

        /// <summary>
        /// Japanシェープファイル名
        /// </summary>
        public const string FILE_NAME_JAPAN_SHAPE = "japan.shp";

        /// <summary>
        /// エリア情報テーブルファイル名
        /// </summary>
        public const string FILE_NAME_AREA_TABLE = "AreaTable.csv";

        /// <summary>
        /// セル順管理マスターファイル名
        /// </summary>
        public const string FILE_NAME_CELL_ORDER_INDEX = "CellOrderIndex.csv";

        /// <summary>
        /// セル価格算出カテゴリマスターファイル名
        /// </summary>
        public const string FILE_NAME_CELL_PRICE_SPAN = "CellPriceSpan.csv";

        /// <summary>
        /// セル価格テーブルファイル名
        /// </summary>
        public const string FILE_NAME_CELL_PRICE = "CellPrice.csv";

        /// <summary>
        /// Countryテーブルファイル名
        /// </summary>
        public const string FILE_NAME_COUNTRY = "Country.csv";

        /// <summary>
        /// セル情報一覧ファイル名
        /// </summary>
        public const string FILE_NAME_CELL_TITLE = "CellTitleList.csv";

        /// <summary>
        /// 港名データファイル名
        /// </summary>
        public const string FILE_NAME_PORT_LIST = "PortList.csv";

        /// <summary>
        /// 港名摘要登録ファイル名
        /// </summary>
        public const string FILE_NAME_CLASS_PORT = "ClassPort.csv";

        /// <summary>
        /// パック情報ファイル名
        /// </summary>
        public const string FILE_NAME_CELL_PACK_LIST = "CellPackList.csv";

        /// <summary>
        /// 海図番号摘要登録ファイル名
        /// </summary>
        public const string FILE_NAME_CLASS_CHART = "ClassChart.csv";

        /// <summary>
        /// セルサイズ情報ファイル名
        /// </summary>
        public const string FILE_NAME_CELL_SIZE = "CellSize.csv";

        /// <summary>
        /// 海図エリア情報ファイル名
        /// </summary>
        public const string FILE_NAME_REGION_LIST = "RegionList.csv";

        /// <summary>
        /// カスタムモード色定義ファイル名
        /// </summary>
        public const string FILE_NAME_COLOR_DEFINES = "ColorDefines.csv";

        /// <summary>
        /// 設定環境ファイル名
        /// </summary>
        public const string FILE_NAME_SET_ENV = "SetEnv.dat";

        /// <summary>
        /// ユーザ環境初期値ファイル名
        /// </summary>
        public const string FILE_NAME_USER_ENV = "UserEnv.dat";

        /// <summary>
        /// アップデート情報ファイル名
        /// </summary>
        public const string FILE_NAME_UPDATE_INFO = "UpdateInfo.dat";

        /// <summary>
        /// CellSelect海図一覧ファイル名
        /// </summary>
        public const string FILE_NAME_CELLSELECT_XLS = "cellselect.xls";

        /// <summary>
        /// 最後に検索した海図番号ログファイル名
        /// </summary>
        public const string LAST_CHART_NO_IMPORT_LOG_NAME = "ImportReport.log";

        /// <summary>
        /// 最後に検索したセル名ログファイル名
        /// </summary>
        public const string LAST_CELL_IMPORT_LOG_NAME = "ImportReport.log";

        /// <summary>
        /// インストーラーファイル名
        /// </summary>
        public const string FILE_NAME_INSTALLER = "Install_CellSelect.exe";

        /// <summary>
        /// アップデートリストファイル名
        /// </summary>
        public const string FILE_NAME_UPDATE_TXT = "update.txt";

        /// <summary>
        /// CellSelectメッセージ読み込み用ファイル名
        /// </summary>
        public const string FILE_NAME_CELLSELECT = "CellSelect";

        /// <summary>
        /// マニュアルファイル名前
        /// </summary>
        public const string FILE_NAME_MANUAL = "manual";

        /// <summary>
        /// マニュアルファイル名前(日本語)
        /// </summary>
        public const string FILE_NAME_MANUAL_JP = "_jp";

        /// <summary>
        /// マニュアルファイル名前(英語)
        /// </summary>
        public const string FILE_NAME_MANUAL_EN = "_en";

        /// <summary>
        /// マニュアルファイル名前(代理店_日本語)
        /// </summary>
        public const string FILE_NAME_MANUAL_AG = "_ag";

        /// <summary>
        /// マニュアルファイル名前(リリースノート_日本語)
        /// </summary>
        public const string FILE_NAME_MANUAL_LT = "_lt";

        /// <summary>
        /// PDFファイル名拡張子
        /// </summary>
        public const string FILE_EXTENSION_PDF = ".pdf";

        /// <summary>
        /// TEXTファイル名拡張子
        /// </summary>
        public const string EXTENSION_TXT = ".txt";

        /// <summary>
        /// XLSファイル名拡張子
        /// </summary>
        public const string EXTENSION_XLS = ".xls";

        /// <summary>
        /// XLSXファイル名拡張子
        /// </summary>
        public const string EXTENSION_XLSX = ".xlsx";

        /// <summary>
        /// DATファイル名拡張子
        /// </summary>
        public const string EXTENSION_DAT = ".dat";

        /// <summary>
        /// XMLファイル名拡張子
        /// </summary>
        public const string EXTENSION_XML = ".xml";

        /// <summary>
        /// CSVファイル名拡張子
        /// </summary>
        public const string EXTENSION_CSV = ".csv";

        /// <summary>
        /// RTDファイル拡張子
        /// </summary>
        public const string EXTENSION_RTD = ".rtd";

        /// <summary>
        /// 海図ファイルデータ先頭文字
        /// </summary>
        public const string PERMIT_START_STRING = ":ENC";

        /// <summary>
        /// 海図ファイルデータ終端文字
        /// </summary>
        public const string PERMIT_END_STRING = ":ECS";

        /// <summary>
        /// オーダーデータ要素 - order
        /// </summary>
        public const string ORDER_NODE_ORDER = "order";

        /// <summary>
        /// オーダーデータ要素 - licenseid
        /// </summary>
        public const string ORDER_NODE_LICENSE_ID = "licenseid";

        /// <summary>
        /// オーダーデータ要素 - lterm
        /// </summary>
        public const string ORDER_NODE_LTERM = "lterm";

        /// <summary>
        /// オーダーデータ要素 - cellname
        /// </summary>
        public const string ORDER_NODE_CELL_NAME = "cellname";

        /// <summary>
        /// アップロードデータ要素　アプリケーションバージョン
        /// </summary>
        public const string UPDATE_APP_VERSION = "APPVERSION";

        /// <summary>
        /// アップロードデータ要素　海図バージョン
        /// </summary>
        public const string UPDATE_CELL_VERSION = "CELLVERSION";

        /// <summary>
        /// セル種別 - パック
        /// </summary>
        public const string CELL_TYPE_PACK = "Pack";

        /// <summary>
        /// セル種別 - スペシャル
        /// </summary>
        public const string CELL_TYPE_SPECIAL = "Special";

        /// <summary>
        /// 国略称 - 日本(JP)
        /// </summary>
        public const string COUNTRY_ABBREVIATION_JAPAN = "JP";

        /// <summary>
        /// ユーザー既定の国略称
        /// </summary>
        public const string USER_DEFAULT_COUNTRY_CODE = "JP";

        /// <summary>
        /// 規格3
        /// </summary>
        public const int CELL_LEVEL_3 = 3;

        /// <summary>
        /// データセット名フォントのフォント名
        /// </summary>
        public const string DATA_SET_NAME_FONT_NAME = "Consolas";

        /// <summary>
        /// 検索コンボボックス項目名 - 住所
        /// </summary>
        public const string SEARCH_CATEGORY_ADDRESS = "住所";

        /// <summary>
        /// 検索コンボボックス項目名 - 港名
        /// </summary>
        public const string SEARCH_CATEGORY_HARBOR_NAME = "港名";

        /// <summary>
        /// Cellselect言語 - 日本
        /// </summary>
        public const string CULTUREINFO_NAME_JAPANESE = "ja";

        /// <summary>
        /// Cellselect言語 - 英語
        /// </summary>
        public const string CULTUREINFO_NAME_ENGLISH = "en";

        /// <summary>
        /// 検索コマンドでスーパーセルを検索するときの
        /// 矩形幅(フィートで指定)
        /// </summary>
        public const double SEARCH_EXTENT_POW_WIDTH = 200;

        /// <summary>
        /// 検索コマンドでスーパーセルを検索するときの矩形高(フィートで指定)
        /// </summary>
        public const double SEARCH_EXTENT_POW_HEIGHT = 200;

        /// <summary>
        /// 償却猶予期間(週)
        /// </summary>
        public const int ESTIMATION_GRACE_PERIOD = 7;

        /// <summary>
        /// 有効期限(週)
        /// </summary>
        public const int EXPIRATION_DATE_PERIOD = 14;

        /// <summary>
        /// 規格の最大値
        /// </summary>
        public const int CELL_LEVEL_MAX = 6;
    }
}
