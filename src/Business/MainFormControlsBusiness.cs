/*
 * Runs the main window of the cell selection program. The constructor builds MainForm, and
 * initMainFormControl then sets up the map control, its layers, the map functions, one search
 * panel per selection mode, the cell list and cart panels, and helper business objects. Each setup
 * step relies on objects made by earlier steps. All shared state lives in Status and Storage: the
 * searched, selected, current, cart and purchased cell lists. Most public methods change those
 * lists and then push them to the cell and area layers. Imports, exports, cell permit reading and
 * cart pricing go through file dialogs and helper business classes.
 */
using CellSelect.BaseLayer;
using CellSelect.Business.Guide;
using CellSelect.Business.Layers;
using CellSelect.Business.ModeSelect;
using CellSelect.CellSelectUserControl;
using CellSelect.Datas;
using CellSelect.Functions;
using CellSelect.Message;
using CellSelect.Util;
using DotSpatial.Controls;
using DotSpatial.Data;
using DotSpatial.Symbology;
using DotSpatial.Topology;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DotSpatial.Projections;

namespace CellSelect.Business
{
    /// <summary>
    /// Creates and owns the MainForm and passes itself to most of the panel and business objects it
    /// builds. Those objects call back into it to change Status and refresh the map.
    /// </summary>
    public class MainFormControlsBusiness
    {
        #region プロパティ・定数及び変数

        /// <summary>
        /// Win32 message that turns a window's redrawing off (wParam 0) or back on (wParam 1).
        /// setCellSelectMode sends it around the panel swap so the dock manager is not painted
        /// while half rebuilt.
        /// </summary>
        public const int WM_SETREDRAW = 0x000B;
        /// <summary>
        /// Raw user32 SendMessage import, used here only with WM_SETREDRAW on the selection dock
        /// manager's handle.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// メインフォーム
        /// </summary>
        private MainForm _mf;
        
        /// <summary>
        /// ユーザー環境情報クラスプロパティ
        /// </summary>
        public Datas.Storage Storage { get; private set; }

        /// <summary>
        /// ステータス情報クラスプロパティ
        /// </summary>
        public Status Status { get; private set; }

        /// <summary>
        /// Reads through to the form's map control, so it is null until setupBaseMap has assigned
        /// mapMain. Every layer and function setup step therefore depends on setupBaseMap having
        /// run first.
        /// </summary>
        public IMap Map { get => _mf.mapMain; }

        /// <summary>
        /// 区域レイヤ類用
        /// </summary>
        private AreaLayerBusiness _areaLayerBusiness;
        public AreaLayerBusiness AreaLayerBusiness { get => _areaLayerBusiness; set => _areaLayerBusiness = value; }

        /// <summary>
        /// セルレイヤの処理クラスプロパティ
        /// </summary>
        private CellLayerBusiness _cellLayerBusiness;
        public CellLayerBusiness CellLayerBusiness { get => _cellLayerBusiness; }

        /// <summary>
        /// 重複セルフォーム処理クラス
        /// </summary>
        private DupCellBusiness _dupCellBusiness;

        /// <summary>
        /// 選択モードごとにビジネスクラス格納用辞書
        /// </summary>
        private IDictionary<CellSelectMode, SearchPanelBusiness> _searchPanelBusinessDict;
        /// <summary>
        /// Search panel business of the current mode, looked up again on each access. Only the six
        /// modes registered in createUserControlDictionary are keys. Reading this while
        /// Status.CellSelectMode is None throws KeyNotFoundException.
        /// </summary>
        private SearchPanelBusiness CellSelectModeBusiness { get => _searchPanelBusinessDict[Status.CellSelectMode]; }

        /// <summary>
        /// セル一覧投入パネル処理クラス
        /// </summary>
        private CellListPutInPanelBusiness _cellListPutInPanelBusiness;

        /// <summary>
        /// カートパネル処理クラス
        /// </summary>
        private CartPanelBusiness _cartPanelBusiness;

        /// <summary>
        /// ファイル取込処理クラス
        /// </summary>
        private FileImportBusiness _fileImportBusiness;

        /// <summary>
        /// ネットワークアクセス処理クラス
        /// </summary>
        private NetAccessBusiness _netAccessBusiness;

        /// <summary>
        /// セル価格処理クラス
        /// </summary>
        private CellPriceBusiness _priceBusiness;

        /// <summary>
        /// メンテナンス処理クラス
        /// </summary>
        private MaintenanceBussiness _maintenanceBusiness;

        #endregion

        #region プロパティ（ファンクション類）

        /// <summary>
        /// Each index is the layer count recorded just before that layer was added, which is its
        /// position in Map.Layers. setupFunctions uses the draw-line and polygon indexes to attach
        /// the drawing functions.
        /// </summary>
        public int InvertCellIndex { get; set; }
        public int CreatePolygonLayerIndex { get; set; }
        public int DrawLineLayerIndex { get; set; }
        /// <summary>
        /// Created and registered in setupFunctions. The state-toggle methods near the end of the
        /// class write flags onto ViewCellInfoFunction, ViewHarborInfoFunction and
        /// LonLatLineFunction, so these objects must exist before applyUserEnvStatus runs.
        /// </summary>
        public SelectCellFunction SelectCellFunction { get; set; }
        public ViewCellInfoFunction ViewCellInfoFunction { get; set; }
        public ViewHarborInfoFunction ViewHarborInfoFunction { get; set; }
        public DrawLineFunction DrawLineFunction { get; set; }
        public EditLineFunction EditLineFunction { get; set; }
        public DeleteVertexFunction DeleteVertexFunction { get; set; }
        public CreatePolygonFunction CreatePolygonFunction { get; set; }
        /// <summary>
        /// A second DeleteVertexFunction instance. It is attached to the area rectangle polygon
        /// layer instead of the route line layer.
        /// </summary>
        public DeleteVertexFunction DeletePolygonVertexFunction { get; set; }
        public LonLatLineFunction LonLatLineFunction { get; set; }
        public RectZoomFunction RectZoomFunction { get; set; }
        public ViewChartAreaFunction ViewChartAreaFunction { get; set; }

        #endregion

        #region コンストラクタ、初期化及びメイン処理開始の処理

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="storage">ユーザー環境情報クラスオブジェクト</param>
        /// <param name="status">ステータス情報クラスオブジェクト</param>
        public MainFormControlsBusiness(Storage storage, Status status)
        {
            // Both must be set before the form is built, because the initialization that follows
            // reads settings and master data from them.
            this.Storage = storage;
            this.Status = status;
            // The form receives this object, and initMainFormControl fills its panels and map.
            // Nothing is shown until Run.
            _mf = new MainForm(this);
            initMainFormControl();
        }
        
        /// <summary>
        /// メインフォームのShowで呼び出される表示処理
        /// </summary>
        public void Run()
        {
            // The update check is skipped in Sales mode, in offline mode, and when the user has
            // turned off the startup update confirmation.
            if (Status.AppMode != AppMode.Sales && !Status.IsOfflineMode && !Status.IsAvoidConfirmUpdate)
            {
                //バージョンチェック
                _maintenanceBusiness.ExecuteUpdate();
            }

            // Blocks in the Windows Forms message loop until the main form closes.
            Application.Run(_mf);
        }

        /// <summary>
        /// メインフォームの初期化処理
        /// </summary>
        private void initMainFormControl()
        {
            //選択モードごとの画面は辞書型で保持する
            createUserControlDictionary();

            // Must come before every other map step, because it creates the map control that the
            // Map property returns.
            setupBaseMap();

            //初期化時のちらつきを抑える
            _mf.SuspendLayout();
            // Layer events and form layout stay suspended while layers, functions and panels are
            // added. They resume only after the initial extent and cell states are applied.
            Map.Layers.SuspendEvents();
            setupMenu();
            // Layers must exist before setupFunctions, which attaches functions to the cell layer
            // and to the layers at DrawLineLayerIndex and CreatePolygonLayerIndex.
            setupMapLayers();
            // Must also come before initializeFormLayout, because its switch to Map mode calls
            // RectZoomFunction.Deactivate.
            setupFunctions();
            initializeFormLayout();
            // Creates _maintenanceBusiness, which Run uses for the update check, and
            // _priceBusiness, which UpdateCartSummaryPanel uses.
            initializeBusiness();
            // Builds Status.CellDict, which UpdateCellStatus and the later selection methods index
            // by cell name.
            initMapCellList();
            Map.ViewExtents = getDefaultViewExtent();
            UpdateCellStatus();
            // ChangeFontSize forwards to the cell list and cart panel businesses, so this needs
            // both of them from initializeFormLayout.
            applyUserEnvStatus();
            Map.Layers.ResumeEvents();
            _mf.ResumeLayout();

            //検索パネルの入力規則などはMainFormの初期化完了後に行わなければならない
            setSearchPanelControlsInitVal();

            //メニューチェックを初期化
            _mf.RefreshCellLevelCheckBoxAndMenuItem();
            _mf.RefreshCellSelectModeMenuItem();
            _mf.RefreshSettingsMenuItem();
            _mf.RefreshBackGroundMapTypeMenuItem();
            _mf.RefreshFontSizeMenuItem();
        }

        /// <summary>
        /// 選択モードごとの画面を辞書に登録
        /// </summary>
        private void createUserControlDictionary()
        {
            // One search panel business per selectable mode, each paired with a new panel control.
            // setCellSelectMode swaps these same instances in and out of the dock manager, so
            // switching modes reuses them instead of building new panels.
            _searchPanelBusinessDict = new Dictionary<CellSelectMode, SearchPanelBusiness>();
            _searchPanelBusinessDict.Add(CellSelectMode.List, new CellListSerachBusiness(this, new CellListSearchPanel()));
            _searchPanelBusinessDict.Add(CellSelectMode.Area, new AreaSearchBusiness(this, new AreaSearchPanel()));
            _searchPanelBusinessDict.Add(CellSelectMode.Chart, new ChartSearchBusiness(this, new ChartSearchPanel()));
            _searchPanelBusinessDict.Add(CellSelectMode.Harbor, new HarborSearchBusiness(this, new HarborSearchPanel()));
            _searchPanelBusinessDict.Add(CellSelectMode.Map, new MapSearchBusiness(this, new MapSearchPanel()));
            _searchPanelBusinessDict.Add(CellSelectMode.Route, new RouteSearchBusiness(this, new RouteSearchPanel()));
        }

        /// <summary>
        /// メインフォームのレイアウト初期化処理
        /// </summary>
        private void initializeFormLayout()
        {
            // Adds the cell range selection entry to the form's edit menu, done by the form
            // itself.
            editToolStripMenuItem();

            _mf.selectBusinessMainPanel.Visible = true;
            _mf.selectBusinessMainPanel.Dock = DockStyle.Fill;

            // The cell list panel fills the lower pane of the selection dock manager; the upper
            // pane holds the current mode's search panel.
            var cellListPutInPanel = new CellListPutInPanel();
            _mf.selectSpatialDockManager.Panel2.Controls.Add(cellListPutInPanel);
            cellListPutInPanel.Dock = DockStyle.Fill;
            _cellListPutInPanelBusiness = new CellListPutInPanelBusiness(this, cellListPutInPanel);

            // The cart panel shares the map dock manager's second pane but starts hidden.
            // ChangeOperationMode(Cart) shows it and QuitCartMode hides it again.
            var cartPanel = new CartPanel();
            _mf.mainSpatialDockManager.Panel2.Controls.Add(cartPanel);
            cartPanel.Visible = false;
            cartPanel.Dock = DockStyle.Fill;
            _cartPanelBusiness = new CartPanelBusiness(this, cartPanel);
            // Which output buttons the cart shows depends on AppMode.
            _cartPanelBusiness.DispOutputButton(Status.AppMode);

            _cartPanelBusiness.InitControl();
            // The address search panel is shown only when online and not in English mode.
            _mf.SetVisibleAddressSearchPanel(!Status.IsOfflineMode && !Status.IsEnglishMode);
            // If Status still holds None, no Deactivate is asked and the Map search panel is
            // loaded. If Status already holds Map, the call does nothing.
            ChangeCellSelectMode(CellSelectMode.Map);
        }

        /// <summary>
        /// メインフォームの初期化関係の業務クラスの初期化処理
        /// </summary>
        private void initializeBusiness()
        {
            _fileImportBusiness = new FileImportBusiness(this);
            _netAccessBusiness = new NetAccessBusiness();
            _priceBusiness = new CellPriceBusiness(Status, Storage);
            _maintenanceBusiness = new MaintenanceBussiness(this);
        }

        /// <summary>
        /// セル選択モード操作
        /// </summary>
        /// <param name="mode"></param>
        public bool ChangeCellSelectMode(CellSelectMode mode)
        {
            // Asking for the mode that is already active returns true without touching the panels.
            if (Status.CellSelectMode != mode)
            {
                //モード切り替え開始の確認
                if (Status.CellSelectMode != CellSelectMode.None && !CellSelectModeBusiness.Deactivate())
                {
                    // The current panel refused to leave because its Deactivate returned false.
                    // The radio buttons go back to the current mode and the caller gets false.
                    setSelectModeRadioButton(Status.CellSelectMode);
                    return false;
                }

                // Only after the old panel agreed are the radio button, Status and panel changed.
                // From the moment Status.CellSelectMode is set, CellSelectModeBusiness resolves to
                // the new mode's panel.
                setSelectModeRadioButton(mode);
                Status.CellSelectMode = mode;
                setCellSelectMode(mode);
            }
            return true;
        }

        /// <summary>
        /// Puts the given mode's search panel into the upper pane with redrawing switched off, so
        /// the removal and insertion show up in a single repaint.
        /// </summary>
        private void setCellSelectMode(CellSelectMode mode)
        {
            var c = _mf.selectSpatialDockManager;
            SendMessage(c.Handle, WM_SETREDRAW, 0, 0);
            // Clearing the pane only detaches the previous panel; it stays in the dictionary for
            // reuse.
            _mf.selectSpatialDockManager.Panel1.Controls.Clear();
            _mf.selectSpatialDockManager.Panel1.Controls.Add(CellSelectModeBusiness.Panel);
            // The splitter moves to the new panel's default height, and the cell list pane gets
            // the rest.
            FitCellSelectPaneHeight();

            // Any pending rectangle zoom is cancelled whenever a mode panel is loaded or reloaded.
            RectZoomFunction.Deactivate();

            // The operation mode is set before Activate, so the panel activates while Status
            // already reports CellSelect.
            Status.OperationMode = OperationMode.CellSelect;
            CellSelectModeBusiness.Activate();


            // Turning redraw back on does not repaint by itself, so Refresh forces one repaint of
            // the new content.
            SendMessage(c.Handle, WM_SETREDRAW, 1, 0);
            c.Refresh();
        }
        public void FitCellSelectPaneHeight()
        {
            _mf.selectSpatialDockManager.SplitterDistance = CellSelectModeBusiness.Panel.GetDefaultHeight();
        }
        
        /// <summary>
        /// Only CellSelect and Cart are handled. Any other mode changes nothing and still returns
        /// true.
        /// </summary>
        public bool ChangeOperationMode(OperationMode mode)
        {
            if (mode == OperationMode.CellSelect)
            {
                // Going back to cell selection reloads the current mode's panel without switching
                // modes, so no Deactivate is asked.
                setCellSelectMode(Status.CellSelectMode);
            }
            else if (mode == OperationMode.Cart)
            {
                // Entering the cart needs the active search panel to agree to deactivate. If it
                // refuses, nothing is hidden and false is returned.
                if (!CellSelectModeBusiness.Deactivate())
                    return false;

                _mf.selectBusinessMainPanel.Visible = false;
                _cartPanelBusiness.Panel.Visible = true;

                // While the cart is shown, click selection on the map is off and the map falls
                // back to panning.
                SelectCellFunction.Deactivate();
                Map.FunctionMode = FunctionMode.Pan;
                Status.OperationMode = mode;

                _cartPanelBusiness.Activate();
            }
            return true;
        }
        /// <summary>
        /// Copies a mode onto the form's radio buttons. None and any value not listed leave them
        /// unchanged.
        /// </summary>
        private void setSelectModeRadioButton(CellSelectMode mode)
        {
             switch (mode)
            {
                case CellSelectMode.Map:
                    _mf.mapRadioButton.Checked = true;
                    break;
                case CellSelectMode.List:
                    _mf.cellListRadioButton.Checked = true;
                    break;
                case CellSelectMode.Route:
                    _mf.routeRadioButton.Checked = true;
                    break;
                case CellSelectMode.Area:
                    _mf.areaRadioButton.Checked = true;
                    break;
                case CellSelectMode.Harbor:
                    _mf.harborNameRadioButton.Checked = true;
                    break;
                case CellSelectMode.Chart:
                    _mf.paperChartRadioButton.Checked = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// カートモードから戻る処理
        /// </summary>
        public void QuitCartMode()
        {
            // The cart summary is refreshed before the selection panel is reloaded, so its totals
            // include changes made while the cart was open.
            _cartPanelBusiness.Panel.Visible = false;
            _mf.selectBusinessMainPanel.Visible = true;
            UpdateCartSummaryPanel();
            ChangeOperationMode(OperationMode.CellSelect);
        }

        /// <summary>
        /// メイン画面の編集メニューにセル範囲選択機能を追加
        /// </summary>
        private void editToolStripMenuItem()
        {
            _mf.EditToolStripMenuItem();
        }

        /// <summary>
        /// メニュー画面の初期化
        /// </summary>
        private void setupMenu()
        {
            // One visibility flag per cell level. CellLayerVisible indexes it with cellLevel - 1,
            // so valid levels run from 1 to 6.
            Status.LayerVisibleList = new List<bool>() { true, true, true, true, true, true };
        }

        /// <summary>
        /// マップコントロールの初期化処理
        /// </summary>
        private void setupMapLayers()
        {
            // The base layer changer is created before the other layers, starting from the base
            // map type stored in Status.
            _mf.BaseLayerChanger = new BaseLayerChanger(_mf.mapMain, Status.BaseMapType);
            // Order matters. Each later layer records the current layer count as its index, which
            // stays correct only while no layer is inserted ahead of it.
            setupAreaLayer();
            setupCellLayer();
            setupDrawLineLayer();
            setupCreateRectLayer();
            setupInvertCellLayer();
        }

        /// <summary>
        /// ベースマップ元の作成
        /// </summary>
        private void setupBaseMap()
        {
            // false selects the plain Map rather than the dateline-crossing subclass.
            var map = createBaseMap(false);
            _mf.mapMain = map;
            _mf.mainSpatialDockManager.Panel1.Controls.Add(map);
            map.Dock = DockStyle.Fill;
            // The mouse entering the map gives it keyboard focus through focusMap.
            map.MouseEnter += focusMap;
        }


        /// <summary>
        /// マップレイヤの初期化：区域
        /// </summary>
        private void setupAreaLayer()
        {
            _areaLayerBusiness = new AreaLayerBusiness(Map, Storage.ColorDefines);
            _areaLayerBusiness.AddLayer();
        }

        /// <summary>
        /// マップレイヤの初期化：チャート
        /// </summary>
        private void setupCellLayer()
        {
            _cellLayerBusiness = new CellLayerBusiness(Map, Storage.ColorDefines);
            _cellLayerBusiness.AddLayer();
        }

        /// <summary>
        /// ルート作成用のラインを描くレイヤ
        /// </summary>
        private void setupDrawLineLayer()
        {
            // An empty line feature set. DrawLineFunction, EditLineFunction and
            // DeleteVertexFunction all work on this one layer.
            FeatureSet fs = new FeatureSet(FeatureType.Line);
            // The count before Add equals the index the new layer receives.
            DrawLineLayerIndex = (Map.Layers.Count);
            var layer = Map.Layers.Add(fs) as MapLineLayer;
            // The layer uses the map's Web Mercator projection, so drawn coordinates match the
            // map.
            layer.Projection = Map.Projection;
            layer.Symbolizer = new LineSymbolizer(System.Drawing.Color.Cyan,
               3
                );
            layer.LegendText = "DrawLineLayer";
        }

        /// <summary>
        /// 区域検索の範囲指定矩形を描くレイヤ
        /// </summary>
        private void setupCreateRectLayer()
        {
            // Polygon feature set for the area search rectangle. CreatePolygonFunction draws into
            // it and DeletePolygonVertexFunction removes its vertices.
            FeatureSet fs = new FeatureSet(FeatureType.Polygon);
            CreatePolygonLayerIndex = (Map.Layers.Count);
            var layer = Map.Layers.Add(fs) as MapPolygonLayer;
            layer.Projection = Map.Projection;

            // Empty fill color with a cyan outline of width 3.
            layer.Symbolizer = new PolygonSymbolizer(Color.Empty, System.Drawing.Color.Cyan,
               3
                );
            layer.LegendText = "CreatePolygonLayer";
        }

        /// <summary>
        /// 反転したセルを表すレイヤの追加
        /// </summary>
        private void setupInvertCellLayer()
        {
            FeatureSet fs = new FeatureSet(FeatureType.Polygon);
            // Same index rule as the other drawing layers: the count before Add.
            InvertCellIndex = Map.Layers.Count;
            var layer = Map.Layers.Add(fs) as MapPolygonLayer;
            // The new layer's attribute table gets one extra column for a dataset name.
            layer.DataSet.DataTable.Columns.Add("データセット名");
            layer.Projection = Map.Projection;
            layer.LegendText = "InvertCellLayer";
        }

        /// <summary>
        /// マップファンクションタイプの初期化処理
        /// </summary>
        private void setupFunctions()
        {
            // Each cell function gets its own CellStatusBusiness over the shared Status. The info
            // function is activated right after registration, separately from ActivateMapFunction
            // below.
            ViewCellInfoFunction = new ViewCellInfoFunction(Map, new CellStatusBusiness(Status))
            {
                Name = "ViewCellInfo"
            };
            Map.MapFunctions.Add(ViewCellInfoFunction);

            ViewCellInfoFunction.Layer = _cellLayerBusiness.Layer;
            ViewCellInfoFunction.Activate();

            DrawLineFunction = new DrawLineFunction(Map)
            {
                Name = "DrawLine"
            };
            Map.MapFunctions.Add(DrawLineFunction);

            // The layer is fetched by the index recorded in setupDrawLineLayer.
            DrawLineFunction.Layer = Map.Layers[DrawLineLayerIndex] as IFeatureLayer;

            // The route panel business is taken from the dictionary, which is why
            // createUserControlDictionary must run before this method.
            RouteSearchBusiness routeSearchBusiness = (_searchPanelBusinessDict[Datas.CellSelectMode.Route] as RouteSearchBusiness);

            // A finished line is handed to the route search panel.
            DrawLineFunction.LineCreated += routeSearchBusiness.EndCreateRoute;

            EditLineFunction = new EditLineFunction(Map)
            {
                Name = "EditLine"
            };
            Map.MapFunctions.Add(EditLineFunction);

            EditLineFunction.Layer = Map.Layers[DrawLineLayerIndex] as IFeatureLayer;

            DeleteVertexFunction = new DeleteVertexFunction(Map)
            {
                Name = "DeleteVertex"
            };
            Map.MapFunctions.Add(DeleteVertexFunction);
            DeleteVertexFunction.Layer = Map.Layers[DrawLineLayerIndex] as IFeatureLayer;
            // Removing every vertex of the route line notifies the same route panel.
            DeleteVertexFunction.AllVertexDeleted += routeSearchBusiness.DeletedAllVertex;
            SelectCellFunction = new SelectCellFunction(Map, new CellStatusBusiness(Status))
            {
                Name = "SelectCell"
            };
            // Clicks that hit several overlapping cells go to the duplicate cell dialog handler;
            // single hits go to the toggle handler.
            SelectCellFunction.OnSelectedMultiCell += selectCellFunction_OnSelectedMultiCell;
            SelectCellFunction.OnSelectedSingleCell += selectCellFunction_OnSelectedSingleCell;
            SelectCellFunction.Layer = _cellLayerBusiness.Layer;

            Map.MapFunctions.Add(SelectCellFunction);

            CreatePolygonFunction = new CreatePolygonFunction(Map)
            {
                Name = "CreatePolygon"
            };
            CreatePolygonFunction.Layer = Map.Layers[CreatePolygonLayerIndex] as IFeatureLayer;
            Map.MapFunctions.Add(CreatePolygonFunction);
            // The area search business receives finished rectangles and is told when all of the
            // rectangle's vertices are deleted.
            AreaSearchBusiness areaSearchBusiness = (_searchPanelBusinessDict[Datas.CellSelectMode.Area] as AreaSearchBusiness);
            CreatePolygonFunction.AreaCreated += areaSearchBusiness.EndCreateRect;

            DeletePolygonVertexFunction = new DeleteVertexFunction(Map)
            {
                Name = "DeletePolygonVertex"
            };
            Map.MapFunctions.Add(DeletePolygonVertexFunction);
            DeletePolygonVertexFunction.Layer = Map.Layers[CreatePolygonLayerIndex] as IFeatureLayer;
            DeletePolygonVertexFunction.AllVertexDeleted += areaSearchBusiness.DeletedAllVertex;

            // Harbor info reads the harbor dictionary from Storage and is active from the start.
            ViewHarborInfoFunction = new ViewHarborInfoFunction(Map, Storage.HarborDataDictionary);
            Map.MapFunctions.Add(ViewHarborInfoFunction);
            ViewHarborInfoFunction.Activate();

            // SelectCell becomes the map's active function. RectZoom is activated only on demand,
            // through RectZoom().
            Map.ActivateMapFunction(SelectCellFunction);

            LonLatLineFunction = new LonLatLineFunction(Map)
            {
                Name = "DrawLonLatLine"
            };

            Map.MapFunctions.Add(LonLatLineFunction);
            LonLatLineFunction.Activate();

            RectZoomFunction = new RectZoomFunction(_mf.mapMain)
            {
                Name = "RectZoom"
            };
            // When the zoom rectangle ends, the handler lets the current search panel restore its
            // own map state.
            RectZoomFunction.FunctionDeactivated += RectZoomFunction_FunctionDeactivated;
            Map.MapFunctions.Add(RectZoomFunction);

            ViewChartAreaFunction = new ViewChartAreaFunction(Map, Status)
            {
                Name = "ViewChartArea"
            };
            Map.MapFunctions.Add(ViewChartAreaFunction);
        }

        /// <summary>
        /// ユーザー環境をフォーム表示する前に反映させれるものだけ反映させる
        /// </summary>
        private void applyUserEnvStatus()
        {
            // Saved settings are applied by calling the same public methods the menus use. Each
            // gets an explicit value, so none of them toggles.
            ChangeFontSize(Status.FontSize);
            ChangeOfflineModeState(Status.IsOfflineMode);
            ChangeDrawCellInfoState(Status.IsDrawCellInfo);
            ChangeDrawHarborInfoState(Status.IsDrawHarborInfo);
            ChangeDrawLonLatLineState(Status.IsDrawLonLatLine);
            AreaLayerVisible(Status.AreaVisible);

            _mf.RefreshDisplayMenuItem();
        }

        /// <summary>
        /// フォントサイズの変更
        /// </summary>
        /// <param name="fontSize"></param>
        public void ChangeFontSize(int fontSize)
        {
            // The size goes to the form, every search panel including those not on screen, the
            // cell list panel and the cart panel.
            _mf.ChangeFontSize(fontSize);
            foreach (var panel in _searchPanelBusinessDict.Values)
            {
                panel.Panel.ChangeFontSize(fontSize);
            }
            _cellListPutInPanelBusiness.ChangeFontSize(fontSize);
            _cartPanelBusiness.ChangeFontSize(fontSize);
        }

        /// <summary>
        /// マップのズームイン
        /// </summary>
        private void RectZoomFunction_FunctionDeactivated(object sender, EventArgs e)
        {
            // Deactivates the zoom function, then asks the current search panel to restore its map
            // state through Restitute.
            RectZoomFunction.Deactivate();
            CellSelectModeBusiness.Restitute();
        }

        /// <summary>
        /// マップコントロール上のセルリストの初期化
        /// </summary>
        private void initMapCellList()
        {
            // CellDict is rebuilt from Storage. Every cell-name lookup elsewhere in this class
            // goes through it.
            Status.CellDict = Business.Layers.DisplayCellBusiness.CreateDisplayCellDict(Storage);
            // Features are loaded into both layers here. The update methods below change only
            // status and view, not the features.
            _cellLayerBusiness.UpdateFeatures(Status);
            _areaLayerBusiness.UpdateFeatures(Status);
        }

        

        #endregion

        #region マップ上のセルリスト関係の処理

        /// <summary>
        /// セルの状態をマップコントロールに反映させる処理
        /// </summary>
        public void UpdateCellStatus()
        {
            // Recomputes both layers' cell states from the Status lists, then refreshes their
            // views.
            _cellLayerBusiness.UpdateStatus(Status);
            _areaLayerBusiness.UpdateStatus(Status);
            UpdateCellView();
        }

        /// <summary>
        /// セルビューの状態をマップコントロールに反映させる処理
        /// </summary>
		public void UpdateCellView()
        {
            // Refreshes only the views, for when display settings changed but no cell list did.
            _cellLayerBusiness.UpdateView(Status);
            _areaLayerBusiness.UpdateView(Status);
        }

        /// <summary>
        /// The flag is stored in Status before the redraw, so the area layer's UpdateView reads the
        /// new value.
        /// </summary>
        public void AreaLayerVisible(bool visible)
        {
            Status.AreaVisible = visible;
            _areaLayerBusiness.UpdateView(Status);
        }

        /// <summary>
        /// セルレイヤの状態をマップコントロールに反映させる処理
        /// </summary>
        public void UpdateCellLayerStatus()
        {
            // Unlike UpdateCellStatus, this touches only the cell layer and leaves the area layer
            // as it was.
            _cellLayerBusiness.UpdateStatus(Status);
            _cellLayerBusiness.UpdateView(Status);
        }

        /// <summary>
        /// 表示レベルのメニューが操作された際の処理
        /// </summary>
        /// <param name="cellLevel">表示レベル</param>
        public void CellLayerVisible(int cellLevel, bool visible)
        {
            //MainFormの操作
            Status.LayerVisibleList[cellLevel - 1] = visible;

            //地図画面の描画の操作
            _cellLayerBusiness.UpdateView(Status);
            // The area layer view is refreshed as well, then the cell list panel is rebuilt
            // without auto-checking.
            _areaLayerBusiness.UpdateView(Status);

            UpdateCellListView(false);
        }

        /// <summary>
        /// 表示レベルのチェックボタンの状態を、
        /// セル一覧投入の表示レベルに同期させる。
        /// </summary>
        public void interlockCellLevelToCellListPutInPanel()
        {
            _cellListPutInPanelBusiness.interlockCellLevelToCellListPutInPanel();
        }

        /// <summary>
        /// セルリストパネルで変更した状態を、
        /// 表示レベルのチェックボタンに同期させる。
        /// </summary>
        public void interlockCellLevelToMap()
        {
            _mf.RefreshCellLevelCheckBoxAndMenuItem();
        }

        #endregion

        #region マップ選択処理

        /// <summary>
        /// 海図、海岸線、陸地を切り替える処理
        /// </summary>
        /// <param name="baseMapType">表示地図種類</param>
        public void ChangeBaseMap(BaseMapType baseMapType)
        {
            // Only the three known types reach the base layer changer. Any other value is still
            // stored in Status without changing the map.
            switch (baseMapType)
            {
                case BaseMapType.Shapefile:
                    _mf.BaseLayerChanger.ChangeBaseMap(BaseMapType.Shapefile);
                    break;
                case BaseMapType.GsiMaps:
                    _mf.BaseLayerChanger.ChangeBaseMap(BaseMapType.GsiMaps);
                    break;
                case BaseMapType.OpenStreetMap:
                    _mf.BaseLayerChanger.ChangeBaseMap(BaseMapType.OpenStreetMap);
                    break;
                default:
                    break;
            }
            Status.BaseMapType = baseMapType;
        }

        #endregion

        #region 条件検索関連の処理

        /// <summary>
        /// 条件検索の検索パネルの入力規則の初期化
        /// </summary>
        private void setSearchPanelControlsInitVal()
        {
            //契約期間
            if (Storage.CellPriceSpanList.Count > 0)
            {
                // Spans are listed longest first and index 0 is selected. For example, spans 3, 12
                // and 6 give items 12, 6 and 3, with 12 chosen. With no spans the combo stays
                // empty.
                foreach (var number in Storage.CellPriceSpanList.OrderByDescending(i => i))
                {
                    _mf.contractPeriodOfCartComboBox.Items.Add(number);
                }
                _mf.contractPeriodOfCartComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 指定した条件でセル一覧を更新
        /// </summary>
        /// <param name="autoCheck">自動でチェックするか</param>
        public void UpdateCellListView(bool autoCheck)
        {
            _cellListPutInPanelBusiness.UpdateCellListView(autoCheck);
        }

        /// <summary>
        /// セルIDリストを指定して、セルリストを検索-積込扱い
        /// </summary>
        /// <param name="cellNameList">セルIDリスト</param>
        public void UpdateSearchedCellList(List<string> cellNameList, bool autoCheck)
        {
            // Keeps each cell of CellDict whose name appears in cellNameList, sorted by name.
            // Names absent from CellDict are dropped, and repeats in the list add nothing because
            // the query runs over the dictionary. Find scans the list once per cell.
            var cellList = from cell in Status.CellDict.Values
                           where cell.CellName == (cellNameList.Find(x => x == cell.CellName))
                           orderby cell.CellName
                           select cell;

            // ToList materializes the query into a new list that replaces the old SearchedCellList
            // object.
            Status.SearchedCellList = cellList.ToList();

            UpdateCellListView(autoCheck);
            UpdateCellLayerStatus();
        }

        /// <summary>
        /// 対象国の検索条件を更新
        /// </summary>
        /// <param name="countryIndex">対象国のインデックス</param>
        public void ChangeCountry(int countryIndex)
        {
            // countryIndex must be a valid index into Storage.CountryList. Only its short name is
            // compared and stored.
            Country c = Storage.CountryList[countryIndex];
            //変化なしの場合何もしない
            if (c.CountryNameShort == Status.CountryNameByListSelectMode)
                return;

            Status.CountryNameByListSelectMode = c.CountryNameShort;
            //マップのビューの項目を変える
            UpdateCellView();
        }

        #endregion

        #region リストビュー・チェック

        /// <summary>
        /// 適用するセルのリスト
        /// </summary>
        /// <param name="currentCellList"></param>
        public void ChangeCurrentCells(IList<string> currentCellList)
        {
            // Cleared and refilled rather than replaced, so Status keeps the same list object.
            Status.CurrentCellList.Clear();

            foreach (var current in currentCellList)
            {
                Status.CurrentCellList.Add(current);
            }

            UpdateCellLayerStatus();
        }

        /// <summary>
        /// セルリストからセル選択を解除します。
        /// </summary>
        public void ClearSelectionFromCellList()
        {
            _cellListPutInPanelBusiness.ClearCellListSelection();
        }

        /// <summary>
        /// セル一覧以外からセル選択を解除します。
        /// </summary>
        public void ClearSelectionFromOtherThanCellList()
        {
            (_searchPanelBusinessDict[CellSelectMode.Harbor] as HarborSearchBusiness).ClearHarborListSelection();
            (_searchPanelBusinessDict[CellSelectMode.Chart] as ChartSearchBusiness).ClearChartListSelection();
        }

        /// <summary>
        /// セルの状態を初期化します。
        /// </summary>
        public void ClearCellStatus()
        {
            // Empties the current, selected, SelectedHarborChartCellList and searched lists. The
            // cart and purchased lists are kept.
            Status.CurrentCellList.Clear();
            Status.SelectedCellList.Clear();
            Status.SelectedHarborChartCellList.Clear();
            Status.SearchedCellList.Clear();
            UpdateCellStatus();
        }

        /// <summary>
        /// 適用セルを解除します。
        /// </summary>
        public void ClearCurrentCell()
        {
            // Redraws only when something was actually cleared.
            if (Status.CurrentCellList.Count > 0)
            {
                Status.CurrentCellList.Clear();
                UpdateCellLayerStatus();
            }
        }

        /// <summary>
        /// 選択されているセル一覧の変更時に状態を反映させる。
        /// </summary>
        /// <param name="selectedCellList"></param>
        public void ChangeSelectedCells(IList<string> selectedCellList)
        {
            // Same clear-and-refill as ChangeCurrentCells, so the Status list object stays the
            // same.
            Status.SelectedCellList.Clear();

            foreach (var selected in selectedCellList)
            {
                Status.SelectedCellList.Add(selected);
            }

            UpdateCellLayerStatus();
        }

        /// <summary>
        /// 選択状態セルに指定のセルを追加
        /// </summary>
        /// <param name="cellNameList"></param>
        public void AddSelectedCells(IList<string> cellNameList)
        {
            // Adds each name to SearchedCellList, as its CellDict entry, and to SelectedCellList,
            // skipping names already present. A name missing from CellDict throws. Nothing is
            // redrawn here, so the caller refreshes the layer and the list afterwards.
            foreach (var cellName in cellNameList)
            {
                if (!Status.SearchedCellList.Any(i => i.CellName == cellName))
                {
                    Status.SearchedCellList.Add(Status.CellDict[cellName]);
                }
                if (!Status.SelectedCellList.Contains(cellName))
                {
                    Status.SelectedCellList.Add(cellName);
                }
            }
        }

        /// <summary>
        /// セル一覧にチェックされているセルを削除
        /// </summary>
        /// <param name="cellNameList"></param>
        public void RemoveSelectedCells(IList<string> cellNameList)
        {
            // Names not in the selected list are ignored. SearchedCellList is left untouched, and
            // nothing is redrawn.
            foreach (var cellName in cellNameList)
            {
                Status.SelectedCellList.Remove(cellName);
            }
        }

        /// <summary>
        /// クリックで選択したセルリストデータを変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectCellFunction_OnSelectedMultiCell(object sender, EventArgs e)
        {
            // The dialog business is created on the first multi-hit click and reused for later
            // ones.
            var ev = e as SelectedCellEventArgs;
            if (_dupCellBusiness == null)
            {
                _dupCellBusiness = new DupCellBusiness(this, new DupCellForm());
            }

            // Builds a name-keyed dictionary of the hit cells from CellDict. Names in the event
            // that CellDict lacks are left out.
            Dictionary<string, DisplayCellBase> cellDict = Status.CellDict.Values
                .Where(feat => ev.DatasetNameList.Contains(feat.CellName))
                .ToDictionary(newFeat => newFeat.CellName);

            _dupCellBusiness.ShowDupCellDialog(cellDict);
        }
        /// <summary>
        /// クリックで選択したセルリストデータを変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectCellFunction_OnSelectedSingleCell(object sender, EventArgs e)
        {
            var ev = e as SelectedCellEventArgs;
            // Only the first name in the event is used.
            var cellName = ev.DatasetNameList[0];
            // The clicked cell is always added to the searched list, but its selection is toggled.
            // A first click selects it; a second click deselects it while it stays in the searched
            // list.
            if (!Status.SearchedCellList.Any(i => i.CellName == cellName))
            {
                Status.SearchedCellList.Add(Status.CellDict[cellName]);
            }
            if (!Status.SelectedCellList.Contains(cellName))
            {
                Status.SelectedCellList.Add(cellName);
            }
            else
            {
                Status.SelectedCellList.Remove(cellName);
            }
            // The map layer is updated first, then the cell list panel, without auto-checking.
            UpdateCellLayerStatus();
            UpdateCellListView(false);
        }

        #endregion

        #region マップ上の表示場所を移動処理

        /// <summary>
        /// リストビューの中でダブルクリックされたアイテムの場所をマップコントロール上で中央に表示する
        /// </summary>
        /// <param name="dataSetName"></param>
        public void MoveSelectedCellPosition(string dataSetName)
        {
            // dataSetName must be a key of CellDict; its extent is copied into a map Extent.
            var exts = Status.CellDict[dataSetName].GetExtent();

            MoveMap(new Extent(exts.MinX, exts.MinY, exts.MaxX, exts.MaxY));
        }

        /// <summary>
        /// 指定ポイントがマップの中央に来る様にマップを移動します。
        /// </summary>
        /// <param name="ext"></param>
        public void MoveMap(Extent ext)
        {
            // Example: with a 100 by 100 view, a 20 by 20 cell outside it gets a same-size view
            // centered on the cell. A 300 by 100 cell still does not fit after re-centering, so
            // the view becomes the cell's extent widened by 20 percent of its width and height.
            var currentView = Map.ViewExtents;
            // Nothing moves when the target already lies wholly inside the view.
            if (currentView.Contains(ext))
            {
                return;
            }
            var moveExt = new Extent(
                ext.Center.X - (currentView.Width / 2),
                ext.Center.Y - (currentView.Height / 2),
                ext.Center.X + (currentView.Width / 2),
                ext.Center.Y + (currentView.Height / 2));
            Map.ViewExtents = moveExt;
            if (!Map.ViewExtents.Contains(ext))
            {
                //エクステントのサイズのままでは埋らないのでもうちょっと広げる
                ext.ExpandBy(ext.Width * 0.2, ext.Height * 0.2);
                Map.ViewExtents = ext;
            }
        }

        #endregion

        #region 注文情報関係

        /// <summary>
        /// 価格設定ダイアログを表示
        /// </summary>
        public void ShowCellPriceConfigForm()
        {
            // Shown modally and disposed once closed; the form receives this object.
            CellPriceConfigForm form = new CellPriceConfigForm(this);
            form.ShowDialog();
            form.Dispose();
        }

        #endregion

        #region フォントサイズ関係

        /// <summary>
        /// フォントサイズ種別を変更
        /// </summary>
        /// <param name="fontSizeType"></param>
        public void ChangeFontSizeType(FontSizeType fontSizeType)
        {
            // UpdateFontSizeType then reapplies Status.FontSize to the form and every panel.
            Status.FontSizeType = fontSizeType;
            UpdateFontSizeType();
        }

        /// <summary>
        /// 現在のフォントサイズを反映
        /// </summary>
        public void UpdateFontSizeType()
        {
            ChangeFontSize(Status.FontSize);
        }

        #endregion

        #region インポート処理

        /// <summary>
        /// 読み込んだファイル情報をファイルオブジェクトに追加 (注文リスト含む)
        /// </summary>
        /// <returns></returns>
        private void importFinish(int readCount, int errorCount, string logPath)
        {
            // Refreshes whichever side is active. In cell select mode that is the current search
            // panel plus the cart summary; otherwise it is the cart panel plus the layer states.
            if (Status.OperationMode == OperationMode.CellSelect)
            {
                CellSelectModeBusiness.Activate();
                UpdateCartSummaryPanel(); // 注文情報部分も再読込
            }
            else
            {
                _cartPanelBusiness.Activate();
                UpdateCellStatus();
            }

            // The read and error counts go into the finish message. Answering Yes opens the log
            // file through the shell with its associated program.
            if (MessageBoxUtil.ShowYesNo(
                        string.Format(CommonStrings.MsgImportFinished, readCount, errorCount)) == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start(logPath);
            }
        }

        public void ImportChart()
        {
            // Every import below follows one pattern. A multi-select open dialog starts in the
            // user's documents folder, and cancelling returns silently. The FileImportBusiness
            // call reports counts and the log path through ref parameters. A non-empty return
            // string is an error message shown instead of finishing; an empty string leads to
            // importFinish.
            OpenFileDialog f = new OpenFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                RestoreDirectory = true,
                Multiselect = true,
                Filter = CommonStrings.FilterAll + "|" + CommonStrings.FilterChartTxt + "|" + CommonStrings.FilterChartExcel
            };

            if (f.ShowDialog() != DialogResult.OK)
                return;

            int readCount = 0;
            int errorCount = 0;
            string logPath = string.Empty;
            string result = _fileImportBusiness.ImportChart(f.FileNames, ref readCount, ref errorCount, ref logPath);
            if (result != string.Empty)
            {
                MessageBoxUtil.ShowError(result);
                return;
            }
            importFinish(readCount, errorCount, logPath);

        }

        public void ImportCellList()
        {
            OpenFileDialog f = new OpenFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                RestoreDirectory = true,
                Multiselect = true,
                Filter = CommonStrings.FilterCellListTxtDat
            };

            if (f.ShowDialog() != DialogResult.OK)
                return;

            int readCount = 0;
            int errorCount = 0;
            string logPath = string.Empty;
            string result = _fileImportBusiness.ImportCellList(f.FileNames, ref readCount, ref errorCount, ref logPath);
            if (result != string.Empty)
            {
                MessageBoxUtil.ShowError(result);
                return;
            }
            importFinish(readCount, errorCount, logPath);
        }

        public void ImportOrder()
        {
            OpenFileDialog f = new OpenFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                RestoreDirectory = true,
                Multiselect = true,
                Filter = CommonStrings.FilterOrderXml
            };

            if (f.ShowDialog() != DialogResult.OK)
                return;

            int readCount = 0;
            int errorCount = 0;
            string logPath = string.Empty;
            string result = _fileImportBusiness.ImportOrder(f.FileNames, ref readCount, ref errorCount, ref logPath);
            if (result != string.Empty)
            {
                MessageBoxUtil.ShowError(result);
                return;
            }
            importFinish(readCount, errorCount, logPath);
        }

        public void ImportCellSelect()
        {
            // Cell select files are Excel workbooks, so the import is refused when no
            // Excel.Application ProgID is registered.
            if (System.Type.GetTypeFromProgID("Excel.Application") == null)
            {
                MessageBoxUtil.ShowError(CommonStrings.MsgExcelNotInstalled);
                return;
            }
            OpenFileDialog f = new OpenFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                RestoreDirectory = true,
                Multiselect = true,
                Filter = CommonStrings.FilterCellSelectExcel
            };

            if (f.ShowDialog() != DialogResult.OK)
                return;

            int readCount = 0;
            int errorCount = 0;
            string logPath = string.Empty;
            string result = _fileImportBusiness.ImportCellSelect(f.FileNames, ref readCount, ref errorCount, ref logPath);
            if (result != string.Empty)
            {
                MessageBoxUtil.ShowError(result);
                return;
            }
            importFinish(readCount, errorCount, logPath);
        }

        public void ImportChartNavi()
        {
            OpenFileDialog f = new OpenFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                RestoreDirectory = true,
                Multiselect = true,
                Filter = CommonStrings.FilterChartNaviCsv
            };

            if (f.ShowDialog() != DialogResult.OK)
                return;

            int readCount = 0;
            int errorCount = 0;
            string logPath = string.Empty;

            string result = _fileImportBusiness.ImportChartNavi(f.FileNames, ref readCount, ref errorCount, ref logPath);
            if (result != string.Empty)
            {
                MessageBoxUtil.ShowError(result);
                return;
            }
            importFinish(readCount, errorCount, logPath);
        }

        public void ImportCellPermit(bool cartFlag)
        {
            OpenFileDialog f = new OpenFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                RestoreDirectory = true,
                Multiselect = true,
                Filter = CommonStrings.FilterCellPermitTxt
            };

            if (f.ShowDialog() != DialogResult.OK)
                return;

            int readCount = 0;
            int errorCount = 0;
            string logPath = string.Empty;
            // cartFlag is passed to the importer unchanged.
            string result = _fileImportBusiness.ImportCellPermit(f.FileNames, ref readCount, ref errorCount, ref logPath, cartFlag);
            if (result != string.Empty)
            {
                MessageBoxUtil.ShowError(result);
                return;
            }
            importFinish(readCount, errorCount, logPath);
        }

        public void ImportRoute(RouteImportType importType)
        {
            // Importing a route first switches to Route mode. If the current panel refuses to
            // deactivate, nothing is imported.
            if (!ChangeCellSelectMode(CellSelectMode.Route))
                return;

            (_searchPanelBusinessDict[CellSelectMode.Route] as RouteSearchBusiness).ImportRoute(importType);
        }

        #endregion

        #region エクスポート処理

        /// <summary>
        /// セル一覧エクスポート
        /// </summary>
        public bool ExportCellList(out string filePath)
        {
            // filePath is empty on every false return and holds the chosen file only on success.
            filePath = "";

            // An empty cart is refused before any dialog opens.
            if (Status.CartCellList.Count == 0)
            {
                //カート件数0のため、完了できません。
                MessageBoxUtil.ShowWarning(CartPanelStrings.MsgCartCountError);
                return false;
            }
            SaveFileDialog f = new SaveFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                RestoreDirectory = true,
                Filter = CommonStrings.FilterCellListTxt
            };

            if (f.ShowDialog() != DialogResult.OK)
                return false;

            // A new exporter is made for each export. An empty result string means success.
            FileExportBusiness fileExportBarness = new FileExportBusiness(this);
            string result = fileExportBarness.ExportCellList(f.FileName);
            if (result != string.Empty)
            {
                MessageBoxUtil.ShowError(result);
                return false;
            }

            filePath = f.FileName;
            return true;
        }

        public void ExportOrderInfo(bool isFileMenu, bool isDisplayGuide, bool forceCellSelect = false)
        {
            _cartPanelBusiness.Export(isFileMenu, isDisplayGuide, forceCellSelect);
        }

        public bool ExportEstimation(ref string fileName)
        {
            if (Status.CartCellList.Count == 0)
            {
                //カート件数0のため、完了できません。
                MessageBoxUtil.ShowWarning(CartPanelStrings.MsgCartCountError);
                return false;
            }

            SaveFileDialog f = new SaveFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                RestoreDirectory = true,
                Filter = CommonStrings.FilterEstimationCsv
            };

            if (f.ShowDialog() != DialogResult.OK)
                return false;

            FileExportBusiness fileExportBarness = new FileExportBusiness(this);
            // fileName is set as soon as the dialog closes with OK, so the caller sees the chosen
            // path even when the export then fails.
            fileName = f.FileName;
            string result = fileExportBarness.ExportEstimation(fileName);
            if (result != string.Empty)
            {
                MessageBoxUtil.ShowError(result);
                return false;
            }
            return true;
        }

        public IList<string> GetEstimationData()
        {
            return _cartPanelBusiness.CreateEstimationData();
        }

        #endregion

        #region その他の処理（スクリーンショット)

        /// <summary>
        /// スクリーンショットの撮影及びクリップボードへ格納します。
        /// </summary>
        /// <param name="map">マップコントロール</param>
        public void CaptureScreenShot(Map map)
        {
            // Draws the map control at its current size into a bitmap and puts that image on the
            // clipboard.
            Bitmap bmp = new Bitmap(map.Width, map.Height);
            map.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, map.Width, map.Height));

            //クリップボードへ転送
            Clipboard.SetDataObject(bmp);
        }

        #endregion

        #region その他メニュー行の処理

        /// <summary>
        /// 緯線経線線の描画状態を変更
        /// </summary>
        /// <param name="value"></param>
        public void ChangeDrawLonLatLineState(bool? value = null)
        {
            // All toggle methods below follow one rule: null flips the flag stored in Status, and
            // a value sets it. The result goes to Status and to the matching map function or
            // layer.
            var changevalue = value ?? !Status.IsDrawLonLatLine;
            Status.IsDrawLonLatLine = changevalue;
            LonLatLineFunction.IsDrawLine = changevalue;
        }

        /// <summary>
        /// 購入済セルの描画状態を変更
        /// </summary>
        /// <param name="value"></param>
        public void ChangeDrawPurchaseCellState(bool? value = null)
        {
            // Purchased cell visibility changes the cell states, so the cell layer is recomputed.
            var newValue = value ?? (bool?)(!Status.PurchasedCellVisible);
            Status.PurchasedCellVisible = (bool)newValue;
            UpdateCellLayerStatus();
        }

        /// <summary>
        /// マップコントロールを元に戻します。
        /// </summary>
        public void DisplayAllMap()
        {
            Map.ViewExtents = getDefaultViewExtent();
        }

        /// <summary>
        /// Default view spans longitude 122 to 153 and latitude 18 to 50 degrees in WGS84. It is
        /// converted in place to Web Mercator so it matches the map projection.
        /// </summary>
        private Extent getDefaultViewExtent()
        {
            var miny = 18d;
            var minx = 122;
            var maxy = 50d;
            var maxx = 153;
            var latlng = new double[] { minx, miny, maxx, maxy };
            // The array holds two x,y points, the minimum corner and then the maximum. Offset 0
            // with count 2 reprojects both, and Extent reads them back as minX, minY, maxX, maxY.
            Reproject.ReprojectPoints(latlng, null, ProjectionUtil.WGS84, ProjectionUtil.WebMerc, 0, 2);
            return new Extent(latlng);
        }

        /// <summary>
        /// オフラインモード状態変更切り替え
        /// </summary>
        /// <param name="value"></param>
        public void ChangeOfflineModeState(bool? value = null)
        {
            var changevalue = value ?? !Status.IsOfflineMode;
            Status.IsOfflineMode = changevalue;
            // Offline mode switches the base map to the local shapefile and updates the background
            // map menu check.
            if (Status.IsOfflineMode)
            {
                ChangeBaseMap(BaseMapType.Shapefile);
                _mf.RefreshBackGroundMapTypeMenuItem();
            }

            _mf.SetMenuOfflineMode(Status.IsOfflineMode);
            _mf.SetVisibleAddressSearchPanel(!Status.IsOfflineMode && !Status.IsEnglishMode);
        }


        /// <summary>
        /// 起動時に開始ガイドを表示するかの切り替え
        /// </summary>
        /// <param name="value"></param>
        public void ChangeGuideOnStartUpState(bool? value = null)
        {
            var changevalue = value ?? !Status.IsAvoidStartupGuide;
            Status.IsAvoidStartupGuide = changevalue;
        }

        /// <summary>
        /// 起動時にアップデートを行うかの切り替え
        /// </summary>
        /// <param name="value"></param>
        public void ChangeConfirmUpdateOnStartUpState(bool? value = null)
        {
            var changevalue = value ?? !Status.IsAvoidConfirmUpdate;
            Status.IsAvoidConfirmUpdate = changevalue;
        }

        /// <summary>
        /// 海陸情報取得の状態を変更
        /// </summary>
        /// <param name="value"></param>
        public void ChangeDrawCellInfoState(bool? value = null)
        {
            var changevalue = value ?? !Status.IsDrawCellInfo;
            Status.IsDrawCellInfo = changevalue;

            ViewCellInfoFunction.IsDrawCellInfo = changevalue;
        }

        /// <summary>
        /// 港名取得の状態を変更
        /// </summary>
        /// <param name="value"></param>
        public void ChangeDrawHarborInfoState(bool? value = null)
        {
            var changevalue = value ?? !Status.IsDrawHarborInfo;
            Status.IsDrawHarborInfo = changevalue;

            ViewHarborInfoFunction.IsDrawHarborInfo = changevalue;
        }

        /// <summary>
        /// ベースマップ作成実行
        /// </summary>
        /// <returns></returns>
        private Map createBaseMap(bool isDatelineCrossing)
        {
            // Builds the map control with fixed settings. isDatelineCrossing selects the
            // CSDatelineCrossingMap subclass.
            Map map;
            if (isDatelineCrossing)
            {
                map = new CSDatelineCrossingMap();
            }
            else
            {
                map = new Map();
            }
            map.AllowDrop = true;
            map.BackColor = Color.White;
            map.BorderStyle = BorderStyle.FixedSingle;
            map.CollectAfterDraw = false;
            map.ExtendBuffer = false;
            map.IsBusy = false;
            map.IsZoomedToMaxExtent = false;
            map.Legend = null;
            map.Name = "mapMain";
            map.ProgressHandler = null;
            // With both modes set to Always, layers without a projection take the map's, and
            // layers in another projection are reprojected without asking. The map works in Web
            // Mercator.
            map.ProjectionModeDefine = ActionMode.Always;
            map.ProjectionModeReproject = ActionMode.Always;
            map.Projection = ProjectionUtil.WebMerc;
            map.RedrawLayersWhileResizing = false;
            map.SelectionEnabled = true;
            map.ZoomOutFartherThanMaxExtent = false;

            return map;
        }

        /// <summary>
        /// 枠に囲まれた領域を表示します。
        /// </summary>
        public void RectZoom()
        {
            // Starts a rectangle zoom. When it ends, RectZoomFunction_FunctionDeactivated hands
            // control back to the search panel.
            RectZoomFunction.Activate();
        }
        #endregion

        #region ネットワークアクセスによる住所検索の処理

        /// <summary>
        /// ネット経由で、キーワードに合致する住所リストを検索
        /// </summary>
        /// <param name="keyword">検索キーワード</param>
        /// <returns>(住所データオブジェクトを格納したリストを返す。HTMLファイルのパースに失敗したら0件の空リスト)</returns>
        public async Task<IEnumerable<object[]>> GetSearchAddressResultAsync(string keyword)
        {
            return await _netAccessBusiness.GetSearchAddressResultAsync(keyword);
        }

        /// <summary>
        /// ローカルの港名ファイルから、キーワードに合致する港名リストを検索
        /// </summary>
        /// <param name="keyword">検索キーワード</param>
        /// <returns>(ローカルファイルに蓄積した港名のデータオブジェクトを格納したリスト)</returns>
        public IEnumerable<object[]> GetSearchHarborResult(string keyword)
        {
            //港名はJIS準拠の半角カタカナを想定
            var fixedKeyword = StringUtil.ToHankakuUpperCase(keyword);
            // The converted keyword is matched as a substring of the name or of the ReadJ field.
            // Each row holds the name, the label 港名 and "lon,lat" text, ordered by name. The query
            // is lazy and runs again each time the result is enumerated.
            return Storage.HarborDataDictionary.Values
                .Where(h => h.Name.Contains(fixedKeyword) || h.ReadJ.Contains(fixedKeyword))
                .OrderBy(h => h.Name)
                .Select(h => new object[] { h.Name, "港名", h.Lon + "," + h.Lat });
        }

        #endregion

        #region プロパティ格納用の配列から対象となる文字列を削除

        /// <summary>
        /// 取込み対象から指定のセルを削除
        /// </summary>
        /// <param name="cellName"></param>
        public void RemoveAtSearchedCell(string cellName)
        {
            // Removes only the first searched entry with that name. The selected and current lists
            // each drop one occurrence.
            var cell = Status.SearchedCellList.Where(e => e.CellName == cellName);
            if (cell.Count() > 0)
                Status.SearchedCellList.Remove(cell.First());

            Status.SelectedCellList.Remove(cellName);
            Status.CurrentCellList.Remove(cellName);

            UpdateCellLayerStatus();
            UpdateCellListView(false);
        }

        #endregion

        #region 注文情報パネル関連

        public void UpdateCartSummaryPanel()
        {
            // The combo shows the contract period held in LicenseInfo.
            _mf.contractPeriodOfCartComboBox.Text = Status.LicenseInfo.ContractPeriod.ToString();
            List<DisplayCellBase> setCellList = new List<DisplayCellBase>();

            // セル件数と、ライセンス代
            int cellCount = 0;
            int licenseCellPrice = 0;
            // 個別の価格が無いセルは、セット価格で計算する。
            foreach (DisplayCellBase d in from i in Status.CellDict.Values
                                          where Status.CartCellList.Contains(i.CellName)
                                          select i)
            {
                // GetCellCount lets one cart item count as several cells. Items with an individual
                // price add it directly; the rest are collected and priced together as a set
                // below.
                cellCount += d.GetCellCount();
                int? cellPrice = _priceBusiness.GetCellPrice(d);
                if (cellPrice != null)
                {
                    licenseCellPrice += (int)cellPrice;
                }
                else
                {
                    setCellList.Add(d);
                }
            }
            // All items without their own price are priced in one GetSetCellPrice call. An empty
            // list is passed when every item had a price.
            licenseCellPrice += _priceBusiness.GetSetCellPrice(setCellList);

            // Tax is a percentage applied to the total and truncated to int. For example, 10,000
            // with Tax 10 becomes 11,000.
            licenseCellPrice = (int)((float)licenseCellPrice * (1f + (float)Storage.Tax / 100f));

            // "#,0" formats with group separators and no decimals; for example, 12345 becomes
            // 12,345.
            _mf.cellCountOfCartLabel.Text = cellCount.ToString("#,0");
            _mf.cellPriceOfCartLabel.Text = licenseCellPrice.ToString("#,0");
        }

        /// <summary>
        /// 注文モードを新規で変更する。
        /// </summary>
        public void ChangeOrderModeToNew()
        {
            //クリック検索、カート情報のリストをクリア
            if (Status.SearchedCellList.Any() || Status.CartCellList.Any())
            {
                // The prompt appears only when the searched or cart list holds something. Cancel
                // leaves every list unchanged.
                if (MessageBoxUtil.ShowOKCancel(MainFormStrings.MsgConfirmClearCellList) == DialogResult.Cancel)
                    return;
            }

            // DateTime.MinValue marks "no expiry known", and ChangeOrderModeToAdd tests for it.
            Status.ExpirationDate = DateTime.MinValue;
            Status.PurchasedCellList.Clear();
            Status.CurrentCellList.Clear();
            Status.SelectedCellList.Clear();
            Status.SelectedHarborChartCellList.Clear();
            Status.SearchedCellList.Clear();
            Status.LicenseInfo.LicenseID = string.Empty;
            Status.CartCellList.Clear();
            Status.PurchasedCellVisible = false;

            // Deactivate followed by Activate reinitializes the current search panel with the
            // emptied lists.
            CellSelectModeBusiness.Deactivate();
            CellSelectModeBusiness.Activate();

            UpdateCellStatus();
            
            // In List mode the panel is activated once more after the layer update; other modes
            // only rebuild the cell list panel.
            if (Status.CellSelectMode == CellSelectMode.List)
            {
                CellSelectModeBusiness.Activate();
            }
            else
            {
                _cellListPutInPanelBusiness.UpdateCellListView(false);
            }

            _cartPanelBusiness.ClearLicenseId();
            _cartPanelBusiness.UpdatePanelView();
            _cartPanelBusiness.UpdateContractPeriodCombo();

            UpdateCartSummaryPanel();
            // A new order may choose any contract period again.
            _mf.contractPeriodOfCartComboBox.Enabled = true;
        }

        /// <summary>
        /// 注文モードを追加で変更する。
        /// </summary>
        public void ChangeOrderModeToAdd()
        {
            // Yes reads purchased cells and an expiry from cell permit files; No picks an expiry
            // on a calendar. Either path leaves ExpirationDate unchanged if the user cancels.
            if (MessageBoxUtil.ShowYesNo(MainFormStrings.MsgConfirmReadCellPermit) == DialogResult.Yes)
            {
                changeOrderModeToAddByCellPermit();
            }
            else
            {
                changeOrderModeToAddByCalendar();
            }

            Status.OrderMode = OrderMode.Add;
            //契約期間の設定
            if (Status.ExpirationDate != DateTime.MinValue)
            {
                IList<int> spanList = Storage.CellPriceSpanList;
                // Picks the shortest span whose end, counted in months from now, is after the
                // expiry. If none is, FirstOrDefault gives 0 and the longest span is used. Example
                // with spans 3, 6 and 12: an expiry five months away gives 6, and one twenty
                // months away gives 12.
                var span = spanList.Where(i => DateTime.Now.AddMonths(i) > Status.ExpirationDate)
                                    .OrderBy(i => i).FirstOrDefault();
                if (span == 0)
                    span = spanList.OrderBy(i => i).Last();
                Status.LicenseInfo.ContractPeriod = span;
                _mf.contractPeriodOfCartComboBox.Text = Status.LicenseInfo.ContractPeriod.ToString();
                // The period follows from the expiry, so the combo is locked.
                _mf.contractPeriodOfCartComboBox.Enabled = false;
                _cartPanelBusiness.UpdateContractPeriodCombo();
            }
            else
            {
                _mf.contractPeriodOfCartComboBox.Enabled = true;
                _cartPanelBusiness.UpdateContractPeriodCombo();
            }
            UpdateCellStatus();
        }

        /// <summary>
        /// セルパーミットファイルから、注文モードを追加で変更する。
        /// </summary>
        private void changeOrderModeToAddByCellPermit()
        {
            OpenFileDialog f = new OpenFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                RestoreDirectory = true,
                Multiselect = true,
                Filter = CommonStrings.FilterCellPermitTxt
            };

            if (f.ShowDialog() != DialogResult.OK)
                return;

            // exDate tracks the latest expiry among files that have not expired. purchasedList
            // gathers cell names from every accepted file.
            var exDate = DateTime.MinValue;
            var purchasedList = new List<string>();

            foreach (string fileName in f.FileNames)
            {
                try
                {
                    // Permit files are read as Shift_JIS.
                    using (StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding("Shift_JIS")))
                    {
                        string line = string.Empty;
                        string cellName = string.Empty;
                        int lineCount = 0;
                        // Skips lines up to the ":ENC" marker, counting them for error messages.
                        // If the marker never appears, the loop ends at end of file.
                        while ((line = sr.ReadLine()) != ":ENC" && line != null)
                        {
                            lineCount++;
                        }

                        // The next line is either ":ECS", meaning the file lists no cells and is
                        // skipped, or the first cell line. At end of file this read gives null,
                        // which getCellPermitData cannot handle, so the catch below reports a read
                        // error.
                        line = sr.ReadLine();
                        if (line == ":ECS")
                            continue;

                        lineCount++;

                        DateTime expDate;
                        // Only the first cell line's date decides whether the file counts as
                        // expired and feeds exDate; later lines add just their names. A malformed
                        // line stops the whole import and reports the file name and line count.
                        if (!getCellPermitData(line, out cellName, out expDate))
                        {
                            MessageBoxUtil.ShowError(CommonStrings.MsgInvalidDataError + "(filename:" + fileName + ", line:" + lineCount + ")");
                            return;
                        }

                        // A date equal to or later than the current time counts as valid.
                        if (expDate >= DateTime.Now)
                        {
                            //最大の有効期限
                            if (expDate > exDate)
                            {
                                exDate = expDate;
                            }
                        }
                        else
                        {
                            //有効期限切れのファイルである旨確認
                            if (MessageBoxUtil.ShowYesNo(string.Format(MainFormStrings.MsgExpiredCellPermit, fileName)) == DialogResult.Yes)
                                continue;
                        }
                        // Reached for valid files, and for expired ones where the user answered
                        // No; answering Yes skipped the file.
                        purchasedList.Add(cellName);
                        // The remaining cell lines are read until ":ECS" or end of file.
                        while (!sr.EndOfStream)
                        {
                            line = sr.ReadLine();
                            if (line == ":ECS")
                                break;

                            lineCount++;
                            if (!getCellPermitData(line, out cellName, out expDate))
                            {
                                MessageBoxUtil.ShowError(CommonStrings.MsgInvalidDataError + "(filename:" + fileName + ", line:" + lineCount + ")");
                                return;
                            }

                            purchasedList.Add(cellName);
                        }
                    }
                }
                catch (Exception ex)
                {
                    //ファイルの読み込みに失敗しました。
                    MessageBoxUtil.ShowError(CommonStrings.MsgFileReadError + "(" + ex.Message + ")");
                    // Any exception, including a date that does not parse, ends the import with a
                    // read error. Cells read from earlier files are discarded with it.
                    return;
                }
            }

            var status = Status;
            // Status changes only after every file was read. The expiry stays MinValue when every
            // accepted file had expired or no file was read.
            status.ExpirationDate = exDate;
            // Permit names are normalized to display cells or packs before they are stored.
            status.PurchasedCellList = processCellList(purchasedList);
            if (purchasedList.Any())
            {
                //購入済セルを選択リスト及びカートから削除する
                bool deleteCell = false;
                // The cell list panel is counted before and after a refresh; a lower count
                // afterwards means cells left the list.
                int selectCount = _cellListPutInPanelBusiness.GetCellListCount();
                _cellListPutInPanelBusiness.UpdateCellListView(false);
                int selectCountend = _cellListPutInPanelBusiness.GetCellListCount();
                if (selectCount > selectCountend)
                {
                    deleteCell = true;
                }
                // The normalised list is used, so a pack whose member the permit lists leaves too.
                status.SelectedCellList = status.SelectedCellList.Except(status.PurchasedCellList).ToList();

                // The cart loses every purchased entry; Except also merges duplicate entries.
                selectCount = status.CartCellList.Count();
                status.CartCellList = status.CartCellList.Except(status.PurchasedCellList).ToList();
                selectCountend = status.CartCellList.Count();
                if (selectCount > selectCountend)
                {
                    deleteCell = true;
                }

                _cartPanelBusiness.UpdatePanelView();
                UpdateCartSummaryPanel();
                // One message covers removals from the list or from the cart.
                if (deleteCell)
                {
                    //取り込みたいセルパーミットの購入済セルを含むセルが存在したため削除いたしました。
                    MessageBoxUtil.Show(MainFormStrings.MsgDeleteByPermitCells);
                }
            }
        }

        /// <summary>
        /// Characters 0 to 7 are the cell name and 8 to 15 a yyyyMMdd date. Lines shorter than 16
        /// characters return false, and a date that does not parse throws.
        /// </summary>
        private bool getCellPermitData(string data, out string cellName, out DateTime expirationDate)
        {
            cellName = string.Empty;
            expirationDate = DateTime.MinValue;
            if (data.Length < 16)
                return false;

            cellName = data.Substring(0, 8);
            var exDate = DateTime.ParseExact(data.Substring(8, 8), "yyyyMMdd", null);
            // The expiry becomes the last millisecond of the given day (next midnight minus 1 ms),
            // so the permit counts as valid throughout its final day.
            exDate = exDate.AddDays(1);
            expirationDate = exDate.AddMilliseconds(-1);
            return true;
        }

        /// <summary>
        /// セル番号をセルパック→セルに置き換えて、
        /// セル単位のみをリストで返す。
        /// </summary>
        /// <param name="cellList"></param>
        /// <returns></returns>
        private IList<string> processCellList(IList<string> cellList)
        {
            // Names found in CellDict are kept. Any other name is replaced by the first pack in
            // Storage.CellPackDictionary that contains it, and names matching neither are dropped.
            // Distinct then merges repeats, so two member cells of one pack give a single pack
            // entry.
            List<string> convertedList = new List<string>();
            foreach (string cellName in cellList)
            {
                if (Status.CellDict.ContainsKey(cellName))
                {
                    convertedList.Add(cellName);
                }
                else
                {
                    foreach (CellPack cellPack in Storage.CellPackDictionary.Values)
                    {
                        if (cellPack.InnerDatasetNameList.Contains(cellName))
                        {
                            convertedList.Add(cellPack.DataSetName);
                            break;
                        }
                    }
                }
            }
            return convertedList.Distinct().ToList();
        }

        /// <summary>
        /// カレンダーを呼び出し、注文モードを追加で変更する。
        /// </summary>
        private void changeOrderModeToAddByCalendar()
        {
            CalendarForm c = new CalendarForm();
            // Only dates from now up to 14 months ahead can be picked. Cancelling leaves
            // ExpirationDate unchanged.
            c.monthCalendar.MinDate = DateTime.Now;
            c.monthCalendar.MaxDate = DateTime.Now.AddMonths(14);

            if (c.ShowDialog() == DialogResult.OK)
            {
                Status.ExpirationDate = c.monthCalendar.SelectionStart;
            }
            c.Dispose();
        }

        #endregion

        #region アップデート関係

        /// <summary>
        /// オンライン アップデートを実行
        /// </summary>
        public async void ExecuteOnlineUpdate()
        {
            // Exceptions from the version request are caught here. The update runs when either
            // version differs, and also after a failed check once its error has been shown.
            try
            {
                var ver = await NetAccessBusiness.GetUpdateDataVersion(Storage.CellDataUrl);
                // Item1 is compared with the application version and Item2 with the cell data
                // version. The method stops only when both match.
                if (Storage.AppVersion == ver.Item1 && Storage.CellVersion == ver.Item2)
                {
                    MessageBoxUtil.Show(string.Format(MainFormStrings.MsgVersionIsUpToDate, Storage.CellVersion, ver.Item2));
                    return;
                }
            }
            catch (Exception ex)
            {
                //　接続できないためチェックができませんでした。
                MessageBoxUtil.ShowError(ex.Message);
            }

            _maintenanceBusiness.ExecuteUpdate();
        }

        /// <summary>
        /// インストーラーをダウンロードする
        /// </summary>
        public async void downloadInstaller()
        {
            try
            {
                //インストーラーをダウンロードする
                var ver = await NetAccessBusiness.GetUpdateDataVersion(Storage.CellDataUrl);
                // The installer file name is derived from the cell data version the server
                // returns.
                var fileName = _maintenanceBusiness.GetInstallerFileName(ver.Item2);
                SaveFileDialog f = new SaveFileDialog
                {
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    FileName = fileName,
                    RestoreDirectory = true
                };

                if (f.ShowDialog() != DialogResult.OK)
                    return;

                //ダウンロード
                string url = _maintenanceBusiness.GetUrl(fileName);
                // An empty or null result means the download succeeded; anything else is error
                // text.
                string result = await NetAccessBusiness.downloadFile(url, f.FileName);
                if (!string.IsNullOrEmpty(result))
                {
                    MessageBoxUtil.ShowError(result);
                    return;
                }
                //データのダウンロードが完了しました。
                MessageBoxUtil.Show(MainFormStrings.MsgDownloadCompleted);
            }
            catch (Exception ex)
            {
                //　接続できないためダウンロードができませんでした。
                MessageBoxUtil.ShowError(ex.Message);
            }
        }

        #endregion

        #region ガイド関係
        public void ShowGuide()
        {
            // A new guide business is built on each call, working on the shared Status and the
            // form.
            new GuideSelectModeBusiness(Status, _mf).Run();
        }

        #endregion

        private void focusMap(object sender, EventArgs e)
        {
            // Focus is left alone while the address box has it, so typing there is not cut off
            // when the mouse crosses the map.
            if (!_mf.addressTextBox.Focused)
            {
                _mf.mapMain.Focus();
            }
        }

        public void OpenManualFile(bool isDetail)
        {
            // 説明書PDF：manual[_lt](_jp|_en)[_ag].pdf
            string fileName = "manual";
            // Example: isDetail false, English mode and Agency give manual_lt_en_ag.pdf; a
            // detailed Japanese manual in Normal mode gives manual_jp.pdf.
            if (!isDetail)
                fileName += "_lt"; //簡易版
            fileName += Status.IsEnglishMode ? "_en" : "_jp";

            if (Status.AppMode == AppMode.Agency || Status.AppMode == AppMode.Sales)
                fileName += "_ag";

            fileName += ".pdf";
            // Resolved from the install folder (a relative path failed when started from another folder).
            System.Diagnostics.Process.Start(ResourceFileUtil.GetLocalResourceFilePath(Path.Combine("Manual", fileName)));
        }

        public void UpdateCartPanel()
        {
            _cartPanelBusiness.UpdatePanelView();
        }
    }
}
