/*
 * Abstract base that ties one search-condition panel to the main form's business object and
 * manages entering and leaving search mode. Activate fills the panel from the main business's
 * storage and status. Deactivate clears the selected-cell list, asking the user first when it is
 * not empty, and returns whether leaving may go ahead. Subclasses may override Activate,
 * Deactivate, Restitute and the clearing step.
 */
using CellSelect.CellSelectUserControl;
using CellSelect.Message;
using CellSelect.Util;
using DotSpatial.Data;
using DotSpatial.Topology;
using System.Windows.Forms;

using DotSpatial.Projections;
using System.Drawing.Drawing2D;

namespace CellSelect.Business.ModeSelect
{
    public abstract class SearchPanelBusiness
    {
        // ----------------------------------------------------------------------------------
        // プロパティ
        // ----------------------------------------------------------------------------------
        /// <summary>
        /// 検索条件入力エリアを取得します。
        /// </summary>
        public SearchConditionPanel Panel { get { return _panel; } }

        // ----------------------------------------------------------------------------------
        // フィールド
        // ----------------------------------------------------------------------------------

        /// <summary>
        /// 検索条件入力エリアのパネルです。
        /// </summary>
        protected SearchConditionPanel _panel;

        /// <summary>
        /// メインフォームのソースです。
        /// </summary>
        protected MainFormControlsBusiness _mainBusiness;


        // ----------------------------------------------------------------------------------
        // メソッド（基本・継承できるもの）
        // ----------------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public SearchPanelBusiness(MainFormControlsBusiness mainBusiness, SearchConditionPanel panel)
        {
            _mainBusiness = mainBusiness;
            _panel = panel;
            // Stores this instance on the panel, so the panel and this object point at each other
            // from construction on.
            panel.Business = this;
        }

        /// <summary>
        /// 検索条件タブを選択状態にします。
        /// </summary>
        public virtual void Activate()
        {
            _panel.SetInformation(_mainBusiness.Storage, _mainBusiness.Status);
        }

        /// <summary>
        /// 未選択状態へ移行します。
        /// </summary>
        public virtual bool Deactivate()
        {
            // True means leaving may proceed; false means the user cancelled and the current
            // selection stays.
            return clearSelectedCellList();
        }

        /// <summary>
        /// 検索条件を復元します。
        /// </summary>
        public virtual void Restitute() { }

        protected virtual bool clearSelectedCellList()
        {
            // With nothing selected there is nothing to lose, so the status is cleared without a
            // prompt and without refreshing the list view or cart summary.
            if (_mainBusiness.Status.SelectedCellList.Count == 0)
            {
                _mainBusiness.ClearCellStatus();
                return true;
            }

            DialogResult answer = MessageBoxUtil.ShowYesNoCancel(CommonStrings.MsgCellListClearConfirm);
            switch (answer)
            {
                case DialogResult.Yes:
                case DialogResult.No:
                    // Yes and No share the clearing path; only Yes first copies every selected id
                    // into the cart list.
                    if (answer == DialogResult.Yes)
                    {
                        foreach (string id in _mainBusiness.Status.SelectedCellList)
                        {
                            _mainBusiness.Status.CartCellList.Add(id);
                        }
                    }
                    // Clearing comes before the update calls so the cell status, list view and
                    // cart summary show the emptied selection.
                    _mainBusiness.ClearCellStatus();
                    _mainBusiness.UpdateCellStatus();
                    _mainBusiness.UpdateCellListView(false);
                    _mainBusiness.UpdateCartSummaryPanel();
                    return true;
                // Cancel, or any other answer, changes nothing and returns false.
                default:
                    return false;
            }
        }
    }
}
