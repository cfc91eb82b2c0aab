/*
 * Base class for the guide dialogs. The constructor asks the subclass for its page list once. Run
 * opens a modal GuideForm bound to this object, and the paging methods move a zero-based index
 * through the list and hand each page to that form. The title, text and picture lookups try a
 * mode-specific resource key first and then fall back to the plain key. _form is assigned only in
 * Run, so the paging methods need Run to have created the form before they are called.
 */
using CellSelect.Message.Guide;
using CellSelect.Datas;
using System.Windows.Forms;
using System.Collections.Generic;
using DotSpatial.Symbology;
using System.Resources;
using System.Drawing;

namespace CellSelect.Business.Guide
{
    /// <summary>
    /// ガイド基底ビジネスクラス
    /// </summary>
    public abstract class GuideBaseBusiness
    {
        #region 変数

        /// <summary>
        /// Filled once in the constructor. Pages are addressed from 0 through _index, but their
        /// labels and resource keys start at 1.
        /// </summary>
        public IList<GuideData> _guideDataList;

        protected GuideForm _form;
        /// <summary>
        /// Zero-based position of the shown page. ShowNextPage and ShowPrevPage change it by one,
        /// and the list indexer throws if it leaves the range 0 to Count - 1.
        /// </summary>
        protected int _index;
        protected Status _status = null;
        protected IWin32Window _parent = null;

        #endregion 変数

        #region プロパティ
        /// <summary>ガイドを省略するチェックボックスを表示にするか</summary>
        public bool IsVisibleCheckBox { get; set; }
        /// <summary>ガイドタイトル文字列</summary>
        public string FormTitle { get; set; }

        /// <summary>フォントサイズ</summary>
        public int FontSize { get { return _status.FontSize; } }

        #endregion

        #region メソッド

        /// <summary>
        /// Called from the base constructor, before any subclass constructor body runs. Overrides
        /// therefore must not depend on fields that body sets, such as FormTitle.
        /// </summary>
        protected abstract IList<GuideData> createGuideData();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="status">ステータス管理クラス</param>
        /// <param name="parent">parentウィンドウ</param>
        public GuideBaseBusiness(CellSelect.Datas.Status status, IWin32Window parent)
        {
            _parent = parent;
            // Both fields are set before createGuideData runs on the next line, because the lookup
            // helpers read _status.AppMode.
            _status = status;
            _guideDataList = createGuideData();
        }

        /// <summary>
        /// ガイドを表示する。
        /// </summary>
        /// <returns>true : OK　false : キャンセル</returns>
        public virtual bool Run()
        {
            // A new form is created on every call, so each Run shows a fresh dialog.
            _form = new GuideForm(this);
            _form.Text = FormTitle;

            DialogResult result;
            // With a parent, the dialog is owned by that window. IntroductionBusiness passes null
            // and gets an unowned dialog.
            if (_parent != null)
            {
                result = _form.ShowDialog(_parent);
            }
            else
            {
                result = _form.ShowDialog();
            }
            // Released once closed; what a caller reads afterwards (IsAvoidStartupGuide) is a plain value.
            _form.Dispose();

            // Only OK counts as success; any other result, such as Cancel, returns false.
            return result == DialogResult.OK;
        }

        /// <summary>
        /// 指定ページを表示する
        /// </summary>
        /// <param name="index">ページ数</param>
        public void ShowPage(int index)
        {
            // Jumps straight to a zero-based page, so 0 shows the page labelled "1/N". It also
            // sets the position that the next and previous methods count from.
            _index = index;
            _form.ShowPage(_guideDataList[_index]);
        }

        /// <summary>
        /// ひとつ先のページを表示する
        /// </summary>
        public void ShowNextPage()
        {
            _index++;
            _form.ShowPage(_guideDataList[_index]);
        }

        /// <summary>
        /// ひとつ前のページを表示する
        /// </summary>
        public void ShowPrevPage()
        {
            _index--;
            _form.ShowPage(_guideDataList[_index]);
        }

        /// <summary>
        /// リソースからTitle名を取得する。
        /// アプリモード固有のキーを探し、なければデフォルトのキーで取得する。
        /// </summary>
        /// <param name="res">リソースファイル群</param>
        /// <param name="pageIndex">ページIndex</param>
        /// <returns>本文ページのタイトル</returns>
        protected string getTitle(ResourceManager res, int pageIndex)
        {
            string title = null;
            // Agency and Assosiation modes both try the Agency-suffixed key first. For
            // example, page 2 reads Title2Agency and falls back to Title2 when that is missing or
            // empty.
            string key = _status.AppMode == AppMode.Agency || _status.AppMode == AppMode.Assosiation ?
                        "Title" + pageIndex + "Agency" :
                        "Title" + pageIndex;
            title = res.GetString(key);
            if (string.IsNullOrEmpty(title))
            {
                key = "Title" + pageIndex;
                title = res.GetString(key);
            }

            return title;
        }
        /// <summary>
        /// リソースからガイド名を取得する。
        /// アプリモード固有のキーを探し、なければデフォルトのキーで取得する。
        /// </summary>
        /// <param name="res">リソースファイル群</param>
        /// <param name="pageIndex">ページIndex</param>
        /// <returns>本文の記載</returns>
        protected string[] getGuide(ResourceManager res, int pageIndex)
        {
            string guides = "";
            // Uses the same mode rule as getTitle, applied to the Message keys.
            string key = _status.AppMode == AppMode.Agency || _status.AppMode == AppMode.Assosiation ?
                            "Message" + pageIndex + "Agency" :
                            "Message" + pageIndex;
            guides = res.GetString(key);
            if (string.IsNullOrEmpty(guides))
            {
                key = "Message" + pageIndex;
                guides = res.GetString(key);
            }
            // Splits on '\n' only, so "A\nB" gives two lines.
            return guides.Split('\n');
        }

        /// <summary>
        /// 画像を取得する。
        /// アプリモード固有のキーを探し、なければデフォルトのキーで取得する。
        /// </summary>
        /// <param name="res">リソースファイル群</param>
        /// <param name="pageIndex">ページIndex</param>
        /// <returns>本文の記載の画像</returns>
        protected Image getImage(ResourceManager res, int pageIndex)
        {
            Image image = null;
            string key = _status.AppMode == AppMode.Agency || _status.AppMode == AppMode.Assosiation ?
                            "Image" + pageIndex + "Agency" :
                            "Image" + pageIndex;
            // The as cast yields null when the key is missing or holds something other than an
            // Image, and either case triggers the fallback.
            image = res.GetObject(key) as Image;
            if (image == null)
            {
                key = "Image" + pageIndex;
                image = res.GetObject(key) as Image;
            }

            // Returns null if neither key holds an Image.
            return image;
        }
        #endregion メソッド
    }
}
