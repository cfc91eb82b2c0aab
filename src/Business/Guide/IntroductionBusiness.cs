/*
 * Startup introduction: a five-page guide from IntroductionStrings that shows the skip check box,
 * opens without an owner window, and is skipped entirely once the user has chosen to avoid it. Run
 * reads and updates Status.IsAvoidStartupGuide around the base dialog.
 */
using CellSelect.Message;
using CellSelect.Datas;
using System.Collections.Generic;

namespace CellSelect.Business.Guide
{
    /// <summary>
    /// イントロダクションビジネスクラス
    /// </summary>
    public class IntroductionBusiness : GuideBaseBusiness
    {
        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="status">ステータス管理クラス</param>
        public IntroductionBusiness(Status status)
            : base(status,null)
        {
            // Of the guides shown here, only this one turns on the skip check box.
            this.IsVisibleCheckBox = true;
            this.FormTitle = IntroductionStrings.FormTitle;
        }

        /// <summary>
        /// イントロダクションを表示する。
        /// </summary>
        /// <returns>true : OK(not used) false : not used</returns>
        public override bool Run()
        {
            // ガイドを省略する場合
            if (isNeverView()) return true;
            // Reaching this line means the skip flag was false, so the dialog is shown.
            bool result = base.Run();
            // The check box choice is saved only when the dialog ends with OK; any other close
            // keeps the stored setting.
            if (result)
            {
                _status.IsAvoidStartupGuide = _form.IsAvoidStartupGuide;
            }
            return result;
        }

        /// <summary>
        /// ガイドを省略するかどうか
        /// </summary>
        /// <returns></returns>
        private bool isNeverView()
        {
            // Reads the stored flag directly, so a true value set by an earlier OK suppresses
            // every later Run.
            return (_status.IsAvoidStartupGuide);
        }

        /// <summary>
        /// 各ページに表示するデータ(Title,画像,説明)をリソースから取りだして
        /// リストに格納
        /// </summary>
        /// <returns>ページデータ</returns>
        protected override IList<GuideData> createGuideData()
        {
            var guideDataList = new List<GuideData>();
            // Five pages, keyed Title1 to Title5, Message1 to Message5 and Image1 to Image5, with
            // the mode-specific variants tried first.
            int maxPage = 5;
            for (int i = 0; i < maxPage; i++)
            {
                int index = i + 1;
                guideDataList.Add(new GuideData()
                {
                    Title = getTitle(IntroductionStrings.ResourceManager, index),
                    IsFirstPage = index == 1,
                    IsLastPage = index == maxPage,
                    Guides = getGuide(IntroductionStrings.ResourceManager, index),
                    Pages = string.Format("{0}/{1}", index, maxPage),
                    Picture = getImage(IntroductionStrings.ResourceManager, index)
                });
            }
            return guideDataList;
        }
        #endregion メソッド
    }
}
