/*
 * Builds the three-page cell list search guide, taking each page's title, text and picture from
 * GuideCellListSearchRes through the base class lookup helpers.
 */
using CellSelect.Message.Guide;
using CellSelect.Datas;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Resources;

namespace CellSelect.Business.Guide
{
    /// <summary>
    /// セル一覧検索ガイドビジネスクラス
    /// </summary>
    public class GuideCellListSearchBusiness : GuideBaseBusiness
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="status">ステータス管理クラス</param>
        /// <param name="parent">parentウィンドウ</param>
        public GuideCellListSearchBusiness(Status status, IWin32Window parent)
            : base(status, parent)
        {
            // Set after the base constructor has already built the pages through createGuideData.
            this.FormTitle = GuideCellListSearchRes.FormTitle;
        }

        /// <summary>
        /// 各ページに表示するデータ(Title,画像,説明)をリソースから取りだして
        /// リストに格納
        /// </summary>
        /// <returns>ページデータ</returns>
        protected override IList<GuideData> createGuideData()
        {
            var guideDataList = new List<GuideData>();
            // Three pages: page 1 alone has IsFirstPage set and page 3 alone has IsLastPage set.
            int maxPage = 3;
            for (int i = 0; i < maxPage; i++)
            {
                // Loop step 0 becomes page 1, which reads Title1 (or its Agency variant) and is
                // labelled "1/3".
                int index = i + 1;
                guideDataList.Add(new GuideData()
                {
                    Title = getTitle(GuideCellListSearchRes.ResourceManager, index),
                    IsFirstPage = index == 1,
                    IsLastPage = index == maxPage,
                    Guides = getGuide(GuideCellListSearchRes.ResourceManager, index),
                    Pages = string.Format("{0}/{1}", index, maxPage),
                    Picture = getImage(GuideCellListSearchRes.ResourceManager,index)
                });
            }
            return guideDataList;
        }
    }
}
