namespace CellSelect.Datas
{
    /// <summary>
    /// 地域リスト用データ
    /// </summary>
    public class RegionData
    {
        /// <summary>
        /// 地域名 日本語
        /// </summary>
        public string RegionNameJapanese { get; set; }
        /// <summary>
        /// 地域名 英語
        /// </summary>
        public string RegionNameEnglish { get; set; }
        /// <summary>
        /// 地域名の読み 日本語
        /// </summary>
        public string SortJapanese { get; set; }
    }
}
