/*
 * String constants shared by the settings code. SetEnvKey names entries of the set-environment
 * dictionary, such as URLs, installer file names and cell-sheet positions. UserEnvKey names
 * entries of the per-user dictionary. UserEnvValue holds the string values stored under those user
 * keys. Every value is a string, because EnvData maps strings to strings.
 */
namespace CellSelect.Datas
{
    public class SetEnvKey
    {
        /// <summary>
        /// Storage.CellDataUrl reads this key or the English one depending on whether the UI
        /// culture is exactly "en".
        /// </summary>
        public const string CellDataUrlJp = "CELLDATAURL_JP";
        public const string CellDataUrlEn = "CELLDATAURL_EN";
        public const string EncServiceUrl = "ENC_SERVICE_URL";
        public const string EncSupportUrl = "ENC_SUPPORT_URL";
        public const string GardarenUrlJp = "GARDAREN_URL_JP";
        public const string GardarenUrlEn = "GARDAREN_URL_EN";
        public const string OrderExtDays = "ORDEREXTDAYS";
        /// <summary>
        /// The CellSheet keys are looked up by name, and their values come back as strings that
        /// callers must convert themselves.
        /// </summary>
        public const string CellSheetLicenseIdRow = "CELLSHEETLICENSEIDROW";
        public const string CellSheetLicenseIdTitleCol = "CELLSHEETLICENSEIDTITLECOL";
        public const string CellSheetLicenseIdCol = "CELLSHEETLICENSEIDCOL";
        public const string CellSheetContractRow = "CELLSHEETCONTRACTROW";
        public const string CellSheetContractTitleCol = "CELLSHEETCONTRACTTITLECOL";
        public const string CellSheetContractCol = "CELLSHEETCONTRACTCOL";
        public const string CellSheetTopRow = "CELLSHEETTOPROW";
        public const string CellSheetTopCol = "CELLSHEETTOPCOL";
        public const string CellSheetColNum = "CELLSHEETCOLNUM";
        public const string UpdateFileName = "UPDATE_FILENAME";
        public const string InstallerJpUserFileName = "INSTALLER_JP_USER_FILENAME";
        public const string InstallerJpAgencyFileName = "INSTALLER_JP_AGENCY_FILENAME";
        public const string InstallerJpAssociationFileName = "INSTALLER_JP_ASSOCIATION_FILENAME";
        public const string InstallerEnUserFileName = "INSTALLER_EN_USER_FILENAME";
        public const string InstallerEnAgencyFileName = "INSTALLER_EN_AGENCY_FILENAME";
        /// <summary>
        /// 背景地図タイルの URL テンプレート（{z}/{x}/{y}）
        /// </summary>
        public const string GsiMapsUrl = "GSIMAPS_URL";
        /// <summary>
        /// The map-related URL keys sit at the end, apart from the other URL keys.
        /// </summary>
        public const string OsmUrl = "OSM_URL";
    }

    /// <summary>
    /// Keys for the per-user settings dictionary; the matching stored values are in UserEnvValue.
    /// </summary>
    public class UserEnvKey
    {
        public const string FontSizeType = "FontSizeType";
        public const string BaseMap = "BaseMap";
        public const string AvoidStartupGuide = "AvoidStartupGuide";
        public const string AvoidConfirmUpdate = "AvoidConfirmUpdate";
        public const string OfflineMode = "OfflineMode";
        public const string VisibleLonLatLine = "VisibleLonLatLine";
        public const string VisibleDataArea = "VisibleDataArea";
        public const string VisibleHarborName = "VisibleHarborName";
        public const string VisibleDataSetName = "VisibleDataSetName";
        public const string IsUpdating = "IsUpdating";
    }

    /// <summary>
    /// On/off settings are stored as "0" and "1" strings rather than bools, so comparisons must use
    /// these constants.
    /// </summary>
    public class UserEnvValue
    {
        /// <summary>
        /// Font size is stored as "M" or "L", not as a number.
        /// </summary>
        public const string FontSizeType_Middle = "M";
        public const string FontSizeType_Large = "L";
        /// <summary>
        /// The base map choices are "0", "1" and "2"; the third one is defined at the end of the
        /// class.
        /// </summary>
        public const string BaseMap_Shapefile = "0";
        public const string BaseMap_GsiMaps = "1";
        public const string AvoidStartupGuide_False = "0";
        public const string AvoidStartupGuide_True = "1";
        public const string AvoidConfirmUpdate_False = "0";
        public const string AvoidConfirmUpdate_True = "1";
        public const string OfflineMode_Off = "0";
        public const string OfflineMode_On = "1";
        public const string VisibleLonLatLine_Off = "0";
        public const string VisibleLonLatLine_On = "1";
        public const string VisibleDataArea_Off = "0";
        public const string VisibleDataArea_On = "1";
        public const string VisibleHarborName_Off = "0";
        public const string VisibleHarborName_On = "1";
        public const string VisibleDataSetName_Off = "0";
        public const string VisibleDataSetName_On = "1";
        public const string IsUpdating_Off = "0";
        public const string IsUpdating_On = "1";
        /// <summary>
        /// Third base-map choice, kept apart from the other two.
        /// </summary>
        public const string BaseMap_OpenStreetMap = "2";
    }
}
