/*
 * Runs the dialog for overlapping cells. ShowDupCellDialog copies the given cells and the main
 * Status's filters into a DupCellMapStatus and shows the form modally. SetUpMap must run before
 * SetUpCells, because SetUpCells uses the layers it creates. SetUpCells draws the cells, caches
 * each cell's selection and opens the first tab, and SelectCell then zooms to a tab's cell and
 * makes it current. Selection changes go straight to the main business object and are mirrored in
 * _cellSelection, which IsSelected and the select-all helpers read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CellSelect.Business.Layers;
using CellSelect.BaseLayer;
using CellSelect.Datas;
using CellSelect.Util;
using DotSpatial.Controls;
using DotSpatial.Data;

namespace CellSelect.Business
{
    public class DupCellBusiness
    {
        private MainFormControlsBusiness _mainBusiness;
        private DupCellForm _form;
        private CellLayerBusiness _cellLayerBusiness;
        private AreaLayerBusiness _areaLayerBusiness;
        private ICellLayerStatus _status;

        public DupCellForm Form
        {
            get { return _form;}
        }
        /// <summary>
        /// The tab order is the cells sorted by CellName, descending. SelectCell's index refers to
        /// this list.
        /// </summary>
        private IList<DisplayCellBase> _tabCellList;
        /// <summary>
        /// Selection cache keyed by cell name, filled in SetUpCells. Reading a name that is not
        /// among the dialog's cells throws.
        /// </summary>
        private IDictionary<string, bool> _cellSelection;

        private const int MAP_EXPAND_PIXEL = 5;
        /// <summary>
        /// Copied from the main Status each time the dialog is shown.
        /// </summary>
        public int FontSize;

        public DupCellBusiness(MainFormControlsBusiness mainBusiness, DupCellForm form)
        {
            _mainBusiness = mainBusiness;
            _form = form;
            // フォームにもビジネスロジックをセットしておく
            _form.SetBusiness(this);
        }

        public void ShowDupCellDialog(IDictionary<string, DisplayCellBase> cellDict)
        {
            // DupCellMapStatus の生成
            _status = createStatus(cellDict);
            FontSize = _mainBusiness.Status.FontSize;

            // ShowDialog blocks until the dialog closes, so everything the form triggers in the
            // meantime works on this _status.
            _form.ShowDialog();
        }

        /// <summary>
        /// 概観図をセットアップする
        /// </summary>
        public void SetUpMap()
        {
            // 背景地図
            setupBaseMap();

            // Both layers share one palette in which only clicked areas and clicked outlines are
            // visible; every other color is transparent.
            var colorDefines = createColorDefines(_mainBusiness.Storage.ColorDefines);

            // セルレイヤー
            _cellLayerBusiness = new CellLayerBusiness(_form.CellInfoMap, colorDefines);
            _areaLayerBusiness = new AreaLayerBusiness(_form.CellInfoMap, colorDefines);

            _cellLayerBusiness.AddLayer();
            _areaLayerBusiness.AddLayer();
        }

        private void setupBaseMap()
        {
            _form.CellInfoMap.Projection = ProjectionUtil.WebMerc;
            _form.CellInfoMap.FunctionMode = FunctionMode.Pan;

            var baseLayerChanger = new BaseLayerChanger(_form.CellInfoMap, BaseMapType.Shapefile);
            baseLayerChanger.ChangeBaseLayer(BaseLayerType.WorldMap);
        }

        /// <summary>
        /// Map 上にセルを表示
        /// </summary>
        public void SetUpCells()
        {
            // Layout stays suspended across the layer updates and the tab setup, and is resumed
            // before SelectCell sets the view extents.
            _form.CellInfoMap.SuspendLayout();

            // DupCellMapStatus に従って描画
            _cellLayerBusiness.UpdateFeatures(_status);
            _areaLayerBusiness.UpdateFeatures(_status);

            // Selection is read once from the main selection; after that, AddSelectedCell and
            // RemoveSelectedCell keep it current.
            _cellSelection = _status.CellDict.Keys.ToDictionary(i => i, i =>_mainBusiness.Status.SelectedCellList.Contains(i));

            _tabCellList = _status.CellDict.Values.OrderByDescending(e => e.CellName).ToList();
            _form.SetUpTabs(_tabCellList, _status);

            _form.CellInfoMap.ResumeLayout();

            // Opens the first tab. An empty cell dictionary leaves _tabCellList empty, and this
            // call then throws.
            SelectCell(0);
        }

        public void UpdateStatus()
        {
            // Status is applied to both layers before either one redraws.
            _cellLayerBusiness.UpdateStatus(_status);
            _areaLayerBusiness.UpdateStatus(_status);

            _cellLayerBusiness.UpdateView(_status);
            _areaLayerBusiness.UpdateView(_status);
        }

        /// <summary>
        /// 呼び出し元からセルが選択されたとき
        /// </summary>
        /// <param name="index"></param>
        public void SelectCell(int index)
        {
            // index must be a valid position in _tabCellList.
            var targetCell = _tabCellList[index];
            var cellInfo = _status.CellDict[targetCell.CellName];
            _form.CellInfoMap.ViewExtents = expandExtent(cellInfo.GetExtent(), cellInfo.Level);
            _form.ShowPageInfo(targetCell);

            // カレントセルの変更
            _status.CurrentCellList.Clear();
            // Only one cell is ever current: the one just chosen.
            _status.CurrentCellList.Add(targetCell.CellName);

            UpdateStatus();
        }

        private ColorDefines createColorDefines(ColorDefines baseDef)
        {
            var defColor = new ColorDefines();

            // Each list holds six colors, all the same.
            var nullFillColor = new List<System.Drawing.Color>()
            {
                // NullColor
                System.Drawing.Color.Transparent,
                System.Drawing.Color.Transparent,
                System.Drawing.Color.Transparent,
                System.Drawing.Color.Transparent,
                System.Drawing.Color.Transparent,
                System.Drawing.Color.Transparent
            };

            defColor.ClickedAreaFillList = new List<System.Drawing.Color>()
            {
                System.Drawing.Color.FromArgb(200, System.Drawing.Color.Pink),
                System.Drawing.Color.FromArgb(200, System.Drawing.Color.Pink),
                System.Drawing.Color.FromArgb(200, System.Drawing.Color.Pink),
                System.Drawing.Color.FromArgb(200, System.Drawing.Color.Pink),
                System.Drawing.Color.FromArgb(200, System.Drawing.Color.Pink),
                System.Drawing.Color.FromArgb(200, System.Drawing.Color.Pink),
            };

            // This single list instance is assigned to several properties, so changing its
            // contents changes all of them.
            defColor.ClickedAreaOutlineList = nullFillColor;
            defColor.ClickedFillList = nullFillColor;
            defColor.ClickedOutlineList = new List<System.Drawing.Color>()
            {
                System.Drawing.Color.Red,
                System.Drawing.Color.Red,
                System.Drawing.Color.Red,
                System.Drawing.Color.Red,
                System.Drawing.Color.Red,
                System.Drawing.Color.Red,
            };

            defColor.AreaFillList = nullFillColor;
            defColor.AreaOutlineList = nullFillColor;
            defColor.DefaultFillList = nullFillColor;
            defColor.DefaultOutlineList = nullFillColor;

            return defColor;
        }

        private DupCellMapStatus createStatus(IDictionary<string, DisplayCellBase> cellDict)
        {
            // AreaVisible is always true here, whatever the main Status holds.
            return new DupCellMapStatus
            {
                CellDict = cellDict, 
                AreaVisible = true,
                AppMode = _mainBusiness.Status.AppMode,
                LayerVisibleList = _mainBusiness.Status.LayerVisibleList,
                CountryNameByListSelectMode = _mainBusiness.Status.CountryNameByListSelectMode,
                PurchasedCellList = _mainBusiness.Status.PurchasedCellList,
                CartCellList = _mainBusiness.Status.CartCellList
            };
        }

        /// <summary>
        /// Both sides grow by the factor times the size. For width 10, level 3 or lower gives 20,
        /// level 4 gives 30 and levels 5 and 6 give 34.
        /// </summary>
        private Extent expandExtent(Extent extent, int cellLevel)
        {
            var ret = new Extent();

            // The three branches cover every int, so ret is always a copy of extent; the level
            // only picks the factor.
            if (cellLevel <= 3)
            {
                ret.CopyFrom(extent);
                ret.ExpandBy(ret.Width * 0.5, ret.Height * 0.5);
            }
            else if (cellLevel == 4)
            {
                ret.CopyFrom(extent);
                ret.ExpandBy(ret.Width * 1.0, ret.Height * 1.0);
            }
            else if (cellLevel >= 5) // 停泊（レベル 6）も 5 と同じに広げる（== 5 では空の範囲になり、セルへ移動しなかった）
            {
                ret.CopyFrom(extent);
                ret.ExpandBy(ret.Width * 1.2, ret.Height * 1.2);
            }

            return ret;
        }

        /// <summary>
        /// メイン画面状態（画面右下の表の表示状態等）を更新
        /// </summary>
        public void UpdateMainForm()
        {
            _mainBusiness.UpdateCellStatus();
            // セル一覧を更新しない・・・とセルの上でチェックチェック外しで無駄に再描画され続けるので、
            // とりあえず更新しないにしておく。
            _mainBusiness.UpdateCellListView(false);
        }

        /// <summary>
        /// タイトルを取得
        /// </summary>
        /// <param name="datasetName"></param>
        /// <returns></returns>
        public string GetTitle(string datasetName)
        {
            // Only a UI culture named exactly "en" gets TitleE; "en-US" and every other culture
            // get TitleJ. A dataset with no entry gives an empty string.
            var cultureName = Thread.CurrentThread.CurrentUICulture.Name;
            var title = "";
            if (_mainBusiness.Storage.TitleDictionary.ContainsKey(datasetName))
            {
                if (cultureName == "en")
                {
                    title = _mainBusiness.Storage.TitleDictionary[datasetName].TitleE;
                }
                else
                {
                    title = _mainBusiness.Storage.TitleDictionary[datasetName].TitleJ;
                }
            }

            return title;
        }

        public void AddSelectedCell(string cellName)
        {
            // Changes the main selection and then the cache. Assigning adds the key if it is
            // missing, unlike IsSelected, which throws for an unknown name.
            _mainBusiness.AddSelectedCells(new List<string>() {cellName});
            _cellSelection[cellName] = true;
        }

        public void RemoveSelectedCell(string cellName)
        {
            _mainBusiness.RemoveSelectedCells(new List<string>() {cellName});
            _cellSelection[cellName] = false;
        }

        public bool IsSelected(string cellName)
        {
            return _cellSelection[cellName];
        }

        public bool IsAllCellSelected()
        {
            // True for an empty dictionary, since no value is false.
            return !_cellSelection.Values.Any(i => i == false);
        }

        public void SelectAllCell()
        {
            // ToArray takes a snapshot of the entries, so the loop is not enumerating
            // _cellSelection while AddSelectedCell writes to it.
            foreach(var kvp in _cellSelection.ToArray())
            {
                if(!kvp.Value)
                {
                    AddSelectedCell(kvp.Key);
                }
            }
        }

        public void AllRemoveSelectCell()
        {
            // Same snapshot as in SelectAllCell; each cell reaches the main object in its own
            // call.
            foreach (var kvp in _cellSelection.ToArray())
            {
                if (kvp.Value)
                {
                    RemoveSelectedCell(kvp.Key);
                }
            }
        }
    }


}
