/*
 * Drives the main form in User mode the way a user would and checks the map view, the display
 * toggles, cell picking by click, the duplicate-cell dialog and screen copy. Private handlers and
 * fields are reached through reflection by name. Mouse input goes through `Map`'s protected
 * `OnMouse*` methods at pixels computed from longitude and latitude. `TestApp.Answer` runs an
 * action and answers the dialogs it opens through a callback, and the tests compare its return
 * value with the dialog names or messages they expect.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CellSelect.Business;
using CellSelect.Datas;
using DotSpatial.Controls;
using DotSpatial.Data;
using DotSpatial.Topology;
using Xunit;

namespace CellSelect.Tests
{
    /// <summary>地図表示・表示切替・地図クリック選択・重複セル画面・画面コピー（ジョブ 3, 4, 5, 6, 21）</summary>
    public class MapViewJobTests
    {
        /// <summary>
        /// Binding flags for reaching private instance fields and event handlers.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        MainFormControlsBusiness _app = TestApp.Start(AppMode.User);
        MainForm Mf => (MainForm)F(_app, "_mf");
        Map MapMain => (Map)_app.Map;

        /// <summary>
        /// Reads a field by name through reflection, whether public or private.
        /// </summary>
        static object F(object o, string name) => o.GetType().GetField(name, Any).GetValue(o);
        /// <summary>
        /// Calls an event handler with (sender, EventArgs.Empty). Some handlers use the sender, so
        /// the toggle tests pass the control that was clicked.
        /// </summary>
        static void On(object o, string handler, object sender = null) => o.GetType().GetMethod(handler, Any).Invoke(o, new[] { sender, EventArgs.Empty });
        /// <summary>
        /// Every event is a left-button event with one click, and `delta` is used only for the
        /// wheel.
        /// </summary>
        static void Mouse(Map map, string what, Point p, int delta = 0) =>
            typeof(Map).GetMethod("OnMouse" + what, Any, null, new[] { typeof(MouseEventArgs) }, null).Invoke(map, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, delta) });

        /// <summary>経度・緯度の地点の、主地図上のピクセル</summary>
        Point Px(double lon, double lat) => MapMain.ProjToPixel(new Coordinate(lon * 20037508.34 / 180, Math.Log(Math.Tan((90 + lat) * Math.PI / 360)) * 6378137));

        /// <summary>
        /// A down and an up at the same pixel, with no move, counts as a click rather than a drag.
        /// </summary>
        void Click(double lon, double lat)
        {
            var p = Px(lon, lat);
            Mouse(MapMain, "Down", p);
            Mouse(MapMain, "Up", p);
        }

        [Fact]
        public void MapView_ButtonsDragWheelWholeMapRectZoomAndRightPanel()
        {
            var map = MapMain;
            var all = map.ViewExtents;
            On(Mf, "zoomInButton_Click");
            // One zoom-in halves the view width.
            Assert.Equal(all.Width / 2, map.ViewExtents.Width, 0);
            On(Mf, "rightButton_Click");
            On(Mf, "upButton_Click");
            // After zooming in the view is half as wide, so each arrow button moves the centre by
            // a quarter of the current view, which is all.Width / 8.
            Assert.Equal(all.Center.X + all.Width / 8, map.ViewExtents.Center.X, 0);
            Assert.Equal(all.Center.Y + all.Height / 8, map.ViewExtents.Center.Y, 0);
            var before = map.ViewExtents;
            Mouse(map, "Down", new Point(100, 100));
            Mouse(map, "Move", new Point(150, 100));
            Mouse(map, "Up", new Point(150, 100));
            // Dragging 50 pixels to the right moves the view centre left.
            Assert.True(map.ViewExtents.Center.X < before.Center.X);
            Mouse(map, "Wheel", new Point(200, 200), -120);
            // One wheel notch with delta −120 doubles the width back to the full view.
            Assert.Equal(all.Width, map.ViewExtents.Width, 0);
            On(Mf, "displayAllMapToolStripMenuItem_Click");
            Assert.Equal(all.Center.X, map.ViewExtents.Center.X, 0);

            // 矩形ズーム：1 ピクセルの枠では拡大せず、ドラッグ中は地図が動かず、枠に拡大して地図選択に戻る
            On(Mf, "zoomToExtendButton_Click");
            Mouse(map, "Down", new Point(100, 100));
            Mouse(map, "Up", new Point(101, 101));
            // A one-pixel box is ignored, and the view keeps its full width.
            Assert.Equal(all.Width, map.ViewExtents.Width, 0);
            var box = map.PixelToProj(new Rectangle(100, 100, 200, 150));
            Mouse(map, "Down", new Point(100, 100));
            Mouse(map, "Move", new Point(200, 160));
            Mouse(map, "Up", new Point(300, 250));
            Assert.Equal(box.Center.X, map.ViewExtents.Center.X, 0);
            Assert.Equal(box.Center.Y, map.ViewExtents.Center.Y, 0);
            Assert.True(map.ViewExtents.Contains(box) && map.ViewExtents.Width < all.Width / 2);
            // After the box zoom the map goes back to cell selection.
            Assert.True(_app.SelectCellFunction.Enabled);

            var dock = (SplitContainer)F(Mf, "mainSpatialDockManager");
            var shown = dock.SplitterDistance;
            On(Mf, "showRightPanelButton_Click");
            Assert.True(dock.SplitterDistance > shown);
            On(Mf, "showRightPanelButton_Click");
            // The second click is expected to put the splitter 450 pixels from the right edge of
            // the dock.
            Assert.Equal(dock.Width - 450, dock.SplitterDistance);
        }

        [Fact]
        public void DisplayToggles_LevelsDataAreaNamesLinesAndPurchased()
        {
            var s = _app.Status;
            var overview = Mf.displayOverviewCheckBox;
            On(Mf, "mapCellLevelCheckBox_Click", overview);
            // Unchecking the level-0 check box hides that level and also unchecks the matching
            // menu item, so the two controls stay in step.
            Assert.False(s.LayerVisibleList[0]);
            Assert.False(overview.Checked);
            var menu = (ToolStripMenuItem)F(Mf, "displayOrverViewToolStripMenuItem");
            Assert.False(menu.Checked);
            menu.Checked = true;
            On(Mf, "menuCellLevel_Click", menu);
            // Turning the level back on from the menu also checks the check box again.
            Assert.True(s.LayerVisibleList[0] && overview.Checked);

            bool area = s.AreaVisible, names = s.IsDrawCellInfo, harbours = s.IsDrawHarborInfo, lines = s.IsDrawLonLatLine;
            On(Mf, "areaCheckBox_Click");
            On(Mf, "datasetNameCheckBox_Click");
            On(Mf, "harborNameCheckBox_Click");
            On(Mf, "displayGraticuleLineToolStripMenuItem_Click");
            Assert.Equal(!area, s.AreaVisible);
            // The area toggle changes both the status flag and the visibility of the area layer.
            Assert.Equal(!area, ((CellSelect.Business.Layers.PolygonLayerBusiness)F(_app, "_areaLayerBusiness")).Layer.IsVisible);
            Assert.Equal(!names, _app.ViewCellInfoFunction.IsDrawCellInfo);
            Assert.Equal(!harbours, ((CheckBox)F(Mf, "harborNameCheckBox")).Checked);
            Assert.Equal(!harbours, _app.ViewHarborInfoFunction.IsDrawHarborInfo);
            Assert.Equal(!lines, _app.LonLatLineFunction.IsDrawLine);

            s.PurchasedCellList.Add("JP1SGM00");
            On(Mf, "displayPurchasedCellToolStripMenuItem_Click");
            Assert.True(s.PurchasedCellVisible);
            // A non-null category means the purchased cell is drawn once purchased cells are
            // shown.
            Assert.NotNull(CategoryOf("JP1SGM00"));
        }

        /// <summary>
        /// Finds the cell's feature by its "CellName" column (`First` throws if the name has no
        /// feature) and returns its category. The tests treat null as "not drawn".
        /// </summary>
        DotSpatial.Symbology.IFeatureCategory CategoryOf(string cellName)
        {
            var layer = _app.CellLayerBusiness.Layer;
            return layer.GetCategory(layer.DataSet.Features.First(f => (string)f.DataRow["CellName"] == cellName));
        }

        [Fact]
        public void MapClick_OneCellTogglesSeveralOpenTheDialogEmptySeaDoesNothing()
        {
            var s = _app.Status;
            Click(130, 30);
            Click(137.7, 33.7);
            // The click at (130,30) hits no cell and selects nothing, and the next click selects
            // the one cell under it.
            Assert.Equal(new[] { "JP1SGM00" }, s.SelectedCellList);
            Click(137.7, 33.7);
            // A second click on the same cell deselects it, while the search list keeps one entry.
            Assert.Empty(s.SelectedCellList);
            Assert.Single(s.SearchedCellList);

            // Several cells lie under this point, so the duplicate-cell dialog opens, and
            // cancelling it selects nothing.
            var seen = TestApp.Answer(() => Click(138.2, 34.2), f => DialogResult.Cancel);
            Assert.Equal(new[] { "DupCellForm" }, seen);
            Assert.Empty(s.SelectedCellList);

            // A cell of a hidden level stays selected through a click on a shown one.
            Click(137.7, 33.7);
            _app.CellLayerVisible(1, false);
            Click(138.7, 34.7);
            _app.CellLayerVisible(1, true);
            Assert.Equal(new[] { "JP1SGM00", "JP2SGMB0" }, s.SelectedCellList);
        }

        [Fact]
        public void DupCellDialog_TabsOrderBoxesAllZoomAndClose()
        {
            var s = _app.Status;
            // The view is first zoomed to a small area so the click below picks the intended
            // cells.
            MapMain.ViewExtents = MapMain.PixelToProj(Rectangle.FromLTRB(Px(139.5, 35.6).X, Px(139.5, 35.6).Y, Px(139.8, 35.3).X, Px(139.8, 35.3).Y));
            string[] tabs = null;
            Extent firstView = null;
            bool shownBoxAfterAll = false;
            TestApp.Answer(() => Click(139.66, 35.455), f =>
            {
                var d = (DupCellForm)f;
                tabs = d.DupCellsTabControl.TabPages.Cast<TabPage>().Select(t => t.Text).ToArray();
                firstView = d.CellInfoMap.ViewExtents;
                ((CheckBox)F(d, "OrderCheckBox")).Checked = true;
                d.DupCellsTabControl.SelectedIndex = 1;
                var width = d.CellInfoMap.ViewExtents.Width;
                ((Button)F(d, "ZoomInButton")).PerformClick();
                Assert.Equal(width / 2, d.CellInfoMap.ViewExtents.Width, 0);
                ((CheckBox)F(d, "OrderAllCheckBox")).Checked = true;
                // Records whether the "order all" box left the shown tab's order box checked.
                shownBoxAfterAll = ((CheckBox)F(d, "OrderCheckBox")).Checked;
                return DialogResult.Cancel;
            });
            // Tabs are expected in descending order of cell name.
            Assert.Equal(tabs.OrderByDescending(t => t), tabs);
            Assert.Equal(new[] { "JP6SPYK2", "JP6SPYK1" }, tabs.Take(2));
            // 停泊セルもそのセルへ拡大して表示する
            var cell = s.CellDict["JP6SPYK2"].GetExtent();
            // The dialog opens zoomed onto the first tab's cell: the view contains the cell and is
            // less than 20 times its width.
            Assert.True(firstView.Contains(cell) && firstView.Width < cell.Width * 20);
            Assert.True(shownBoxAfterAll);
            // Even after Cancel, the cells of every tab are selected, because "order all" was
            // checked.
            Assert.Equal(tabs.OrderBy(t => t), s.SelectedCellList.OrderBy(t => t));
        }

        [Fact]
        public void CopyDisplay_DrawsTheMapToTheClipboardAndSaysSo()
        {
            var seen = TestApp.Answer(() => On(Mf, "copyDisplayToolStripMenuItem_Click"), f => DialogResult.OK);
            // Mono の X11 クリップボードは画像を読み戻せないので、地図を描いて知らせるところまでを確かめる
            Assert.Equal(new[] { CellSelect.Message.MainFormStrings.MsgScreenShot }, seen);
        }

        [Fact]
        public void HiddenLevelsAndPurchasedCellsAreNeitherDrawnNorPickedAndAPackCountsOnce()
        {
            var s = _app.Status;
            _app.CellLayerVisible(1, false);
            // Cells of a hidden level have no category, so they are not drawn, and the clicks
            // below neither select them nor open the dialog.
            Assert.Null(CategoryOf("JP1TKY00"));
            Click(137.7, 33.7);
            Assert.Empty(TestApp.Answer(() => Click(138.2, 34.2), f => DialogResult.Cancel));
            Assert.Empty(s.SelectedCellList);

            _app.CellLayerVisible(1, true);
            s.PurchasedCellList.Add("JP1SGM00");
            // `UpdateCellStatus` redraws after the purchased list changes, and the purchased cell
            // is then neither drawn nor selectable.
            _app.UpdateCellStatus();
            Assert.Null(CategoryOf("JP1SGM00"));
            Click(137.7, 33.7);
            Assert.Empty(s.SelectedCellList);

            // パックの二つの構成セルの境目：同じパックの矩形が二つ当たっても一つのセルとして選ぶ
            foreach (var level in new[] { 1, 2, 3, 5 })
                _app.CellLayerVisible(level, false);
            s.CartCellList.Add("JP4TKY01");
            MapMain.ViewExtents = MapMain.PixelToProj(Rectangle.FromLTRB(Px(139.8, 35.8).X, Px(139.8, 35.8).Y, Px(140.3, 35.3).X, Px(140.3, 35.3).Y));
            Assert.Empty(TestApp.Answer(() => Click(140.03, 35.55), f => DialogResult.Cancel));
            // Two member rectangles of the same pack are hit at the boundary point, yet no dialog
            // opens and only the pack is selected.
            Assert.Equal(new[] { "JP4PACK0" }, s.SelectedCellList);
        }
    }
}
