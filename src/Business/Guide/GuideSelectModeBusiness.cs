/*
 * Builds the single-page mode explanation guide. Its title and text come from GuideSelectModeRes,
 * and its picture is one fixed resource image rather than a lookup by page index.
 */
using CellSelect.Message.Guide;
using CellSelect.Datas;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Resources;
using System.Drawing;

namespace CellSelect.Business.Guide
{
    /// <summary>
    /// モード説明ガイドビジネスクラス
    /// </summary>
    public class GuideSelectModeBusiness : GuideBaseBusiness
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="status">ステータス管理クラス</param>
        /// <param name="parent">parentウィンドウ</param>
        public GuideSelectModeBusiness(Status status, IWin32Window parent)
            : base(status, parent)
        {
            // Set after the base constructor has already built the page through createGuideData.
            this.FormTitle = GuideSelectModeRes.FormTitle;
        }

        /// <summary>
        /// 各ページに表示するデータ(Title,画像,説明)をリソースから取りだして
        /// リストに格納
        /// </summary>
        /// <returns>ページデータ</returns>
        protected override IList<GuideData> createGuideData()
        {
            var guideDataList = new List<GuideData>();
            // With one page, both IsFirstPage and IsLastPage are true, and the label is "1/1".
            int maxPage = 1;
            for (int i = 0; i < maxPage; i++)
            {
                int index = i + 1;
                guideDataList.Add(new GuideData()
                {
                    Title = getTitle(GuideSelectModeRes.ResourceManager, index),
                    IsFirstPage = index == 1,
                    IsLastPage = index == maxPage,
                    Guides = getGuide(GuideSelectModeRes.ResourceManager, index),
                    Pages = string.Format("{0}/{1}", index, maxPage),
                    Picture = GuideSelectModeRes.Image
                });
            }
            return guideDataList;
        }
    }
}
