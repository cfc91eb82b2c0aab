/*
 * Builds the five-page cart guide, taking each page's title, text and picture from GuideCartRes
 * through the base class helpers.
 */
using CellSelect.Message.Guide;
using CellSelect.Datas;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Resources;

namespace CellSelect.Business.Guide
{
    /// <summary>
    /// カートガイドビジネスクラス
    /// </summary>
    public class GuideCartBusiness : GuideBaseBusiness
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="status">ステータス管理クラス</param>
        /// <param name="parent">parentウィンドウ</param>
        public GuideCartBusiness(Status status, IWin32Window parent)
            : base(status, parent)
        {
            // This runs after the base constructor has already built the pages, since
            // createGuideData is called from there.
            this.FormTitle = GuideCartRes.FormTitle;
        }

        /// <summary>
        /// 各ページに表示するデータ(Title,画像,説明)をリソースから取りだして
        /// リストに格納
        /// </summary>
        /// <returns>ページデータ</returns>
        protected override IList<GuideData> createGuideData()
        {
            var guideDataList = new List<GuideData>();
            // Five pages, so the resources need keys numbered 1 to 5, and only the fifth page has
            // IsLastPage set.
            int maxPage = 5;
            for (int i = 0; i < maxPage; i++)
            {
                // Converts to a one-based index: loop step 2 reads Title3, Message3 and Image3 and
                // is labelled "3/5".
                int index = i + 1;
                guideDataList.Add(new GuideData()
                {
                    Title = getTitle(GuideCartRes.ResourceManager, index),
                    IsFirstPage = index == 1,
                    IsLastPage = index == maxPage,
                    Guides = getGuide(GuideCartRes.ResourceManager, index),
                    Pages = string.Format("{0}/{1}", index, maxPage),
                    Picture = getImage(GuideCartRes.ResourceManager,index)
                });
            }
            return guideDataList;
        }
    }
}
