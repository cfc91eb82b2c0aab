using System.Drawing;

namespace CellSelect.Datas
{
    /// <summary>
    /// One page of the guide. IsFirstPage and IsLastPage are stored separately and are never worked
    /// out from Pages.
    /// </summary>
    public class GuideData
    {
        /// <summary>
        /// タイトル
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// ガイド
        /// </summary>
        public string[] Guides { get; set; }
        /// <summary>
        /// ページ
        /// </summary>
        public string Pages { get; set; }
        /// <summary>
        /// 先頭ページ
        /// </summary>
        public bool IsFirstPage { get; set; }
        /// <summary>
        /// 末尾ページ
        /// </summary>
        public bool IsLastPage { get; set; }
        /// <summary>
        /// 画像
        /// </summary>
        public Image Picture { get; set; }
    }
}
