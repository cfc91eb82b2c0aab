/*
 * Builds the six-page guide for the major and detailed harbor search, with titles, texts and
 * pictures read from GuideHarborSearchRes through the base class helpers.
 */
using CellSelect.Message.Guide;
using CellSelect.Datas;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Resources;

namespace CellSelect.Business.Guide
{
    /// <summary>
    /// 主要港・詳細港検索ガイドビジネスクラス
    /// </summary>
    public class GuideHarborSearchBusiness : GuideBaseBusiness
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="status">ステータス管理クラス</param>
        /// <param name="parent">parentウィンドウ</param>
        public GuideHarborSearchBusiness(Status status, IWin32Window parent)
            : base(status, parent)
        {
            // The pages were already created during the base constructor, before this line runs.
            this.FormTitle = GuideHarborSearchRes.FormTitle;
        }

        /// <summary>
        /// 各ページに表示するデータ(Title,画像,説明)をリソースから取りだして
        /// リストに格納
        /// </summary>
        /// <returns>ページデータ</returns>
        protected override IList<GuideData> createGuideData()
        {
            var guideDataList = new List<GuideData>();
            // Six pages, so the keys numbered 1 to 6 must exist, and page 6 alone gets IsLastPage.
            int maxPage = 6;
            for (int i = 0; i < maxPage; i++)
            {
                // Converts to a one-based index: loop step 1 reads Title2, Message2 and Image2 and
                // is labelled "2/6".
                int index = i + 1;
                guideDataList.Add(new GuideData()
                {
                    Title = getTitle(GuideHarborSearchRes.ResourceManager, index),
                    IsFirstPage = index == 1,
                    IsLastPage = index == maxPage,
                    Guides = getGuide(GuideHarborSearchRes.ResourceManager, index),
                    Pages = string.Format("{0}/{1}", index, maxPage),
                    Picture = getImage(GuideHarborSearchRes.ResourceManager,index)
                });
            }
            return guideDataList;
        }
    }
}
