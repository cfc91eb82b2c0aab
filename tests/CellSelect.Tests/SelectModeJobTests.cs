/*
 * Drives the agency-mode main window through its cell-selection modes: cell list, polygon area,
 * route, harbour and chart search, plus route files read from disk. Each test switches mode with
 * Mode, which returns that mode's business object read from a non-public property. The test then
 * calls that object directly or sends mouse events to the map, and reads the outcome from
 * biz.Status. Mouse positions are given as longitude and latitude, projected to EPSG 3857 by Merc
 * and then to pixels by the map, so ViewTokyoBay must set the view before any click. Private panel
 * fields and methods are reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CellSelect.Business;
using CellSelect.Business.ModeSelect;
using CellSelect.Datas;
using CellSelect.Message;
using DotSpatial.Data;
using DotSpatial.Projections;
using DotSpatial.Topology;
using Xunit;

namespace CellSelect.Tests
{
    /// <summary>セル一覧・範囲・航路・港名・海図からの選択</summary>
    public class SelectModeJobTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the constructor starts a fresh application
        /// and this field is never shared between tests.
        /// </summary>
        readonly MainFormControlsBusiness biz;

        public SelectModeJobTests()
        {
            // The UI culture is set to Japanese before the app starts, so culture-dependent
            // resources resolve to their Japanese versions.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja");
            biz = TestApp.Start(AppMode.Agency);
        }

        SearchPanelBusiness Mode(CellSelectMode mode)
        {
            // ChangeCellSelectMode must report success. The non-public CellSelectModeBusiness
            // property is read afterwards, so it returns the object the switch just set.
            Assert.True(biz.ChangeCellSelectMode(mode));
            return (SearchPanelBusiness)typeof(MainFormControlsBusiness).GetProperty("CellSelectModeBusiness", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(biz);
        }

        /// <summary>
        /// Joins the found cell names with single spaces in list order, so assertions check both
        /// the contents and the order. An empty result gives the empty string.
        /// </summary>
        string Found() => string.Join(" ", biz.Status.SearchedCellList.Select(c => c.CellName));

        /// <summary>
        /// Shows only the given level out of levels 1 to 6, so the searches below find cells on
        /// that level only.
        /// </summary>
        void OnlyLevel(int level)
        {
            for (int i = 1; i <= 6; i++)
                biz.CellLayerVisible(i, i == level);
        }

        /// <summary>
        /// Projects a WGS84 longitude/latitude to EPSG 3857 metres in place; the returned array
        /// holds x, then y.
        /// </summary>
        static double[] Merc(double lon, double lat)
        {
            var xy = new[] { lon, lat };
            Reproject.ReprojectPoints(xy, null, KnownCoordinateSystems.Geographic.World.WGS1984, ProjectionInfo.FromEpsgCode(3857), 0, 1);
            return xy;
        }

        /// <summary>東京湾付近を表示して、経緯度の位置でマウスを操作する。</summary>
        void Mouse(string what, double lon, double lat, MouseButtons b = MouseButtons.Left, int clicks = 1)
        {
            // The map turns the projected point into a pixel using its current view, so the same
            // longitude and latitude give different pixels after ViewExtents changes.
            var p = biz.Map.ProjToPixel(new Coordinate(Merc(lon, lat)[0], Merc(lon, lat)[1]));
            // Invokes Control's protected OnMouseDown, OnMouseMove or OnMouseUp by reflection, so
            // the map handles the event with no real input.
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(biz.Map, new object[] { new MouseEventArgs(b, clicks, p.X, p.Y, 0) });
        }

        /// <summary>
        /// A click is a down followed by an up at the same point; a clicks value of 2 marks both as
        /// a double click.
        /// </summary>
        void Click(double lon, double lat, MouseButtons b = MouseButtons.Left, int clicks = 1)
        {
            Mouse("Down", lon, lat, b, clicks);
            Mouse("Up", lon, lat, b, clicks);
        }

        void ViewTokyoBay()
        {
            double[] min = Merc(139.5, 35.1), max = Merc(140.2, 35.8);
            biz.Map.ViewExtents = new Extent(min[0], min[1], max[0], max[1]);
        }

        static object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Joins the values of one column of a private DataGridView in row order, so a listed
        /// column can be compared with a single string.
        /// </summary>
        static string Column(object panel, string grid, int column) =>
            string.Join(" ", ((DataGridView)Field(panel, grid)).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value));

        [Fact]
        public void CellListSearchesNamesAndTitlesInTheChosenCountry()
        {
            var list = (CellListSerachBusiness)Mode(CellSelectMode.List);
            Assert.Equal(26, biz.Status.SearchedCellList.Count);       // 空の語は日本の全セル
            // The second argument picks the country by index. The results show 0 gives JP cells, 1
            // KR cells and 2 US cells.
            list.Search("ｔｋｙ０", 0);                                  // 全角で入力
            Assert.Equal("JP1TKY00 JP4TKY01 JP4TKY02 JP4TKY03", Found());
            list.Search("釜山", 1);
            Assert.Equal("KR3PUSN0 KR5PUSN1", Found());
            list.Search("グアム", 2);                                    // タイトルのカタカナ
            Assert.Equal("US4GUAM0", Found());
            // A name found only under country 1 gives nothing when country 0 is chosen.
            list.Search("釜山", 0);
            Assert.Equal("", Found());
        }

        [Fact]
        public void AreaSearchFindsTheCellsThePolygonMeetsOnVisibleLevelsOnly()
        {
            var area = (AreaSearchBusiness)Mode(CellSelectMode.Area);
            ViewTokyoBay();
            OnlyLevel(4);
            Click(139.65, 35.55);
            Click(139.70, 35.20, MouseButtons.Right);                  // 2 点では閉じない
            Click(139.70, 35.20);
            Click(140.00, 35.30);
            // The double click at the third vertex closes the polygon as a triangle.
            Click(140.00, 35.30, MouseButtons.Left, 2);
            // The search uses the closed polygon and only the visible level 4.
            area.SearchCells();
            // 外接矩形には JP4TKY01 と JP4PACK0 も入るが、三角形は触れない
            Assert.Equal("JP4TKY02 JP4TKY03 JP4URG01 JP4URG02", Found());
            // The search also selects every found cell, so the selected count equals the four
            // found.
            Assert.Equal(4, biz.Status.SelectedCellList.Count);

            // Dragging the vertex from 140.00,35.30 to 140.05,35.60 enlarges the polygon until it
            // also meets JP4PACK0 and JP4TKY01, which the next search adds.
            Mouse("Down", 140.00, 35.30);                              // 頂点を京葉港の上へ動かす
            Mouse("Move", 140.05, 35.60);
            Mouse("Up", 140.05, 35.60);
            area.SearchCells();
            Assert.Equal("JP4PACK0 JP4TKY01 JP4TKY02 JP4TKY03 JP4URG01 JP4URG02", Found());

            // RestartCreateArea is run under TestApp.Answer so its dialog gets the usual answer.
            // Afterwards both the found list and the polygon layer are empty.
            TestApp.Answer(area.RestartCreateArea, TestApp.Usual);
            Assert.Equal("", Found());
            Assert.Empty(biz.CreatePolygonFunction.Layer.DataSet.Features);
        }

        [Fact]
        public void RouteSearchFindsTheCellsTheRouteCrossesOnVisibleLevelsOnly()
        {
            var route = (RouteSearchBusiness)Mode(CellSelectMode.Route);
            ViewTokyoBay();
            OnlyLevel(5);
            // Three left clicks place the route vertices, and the right click at the last point
            // ends the line.
            Click(139.65, 35.42);
            Click(139.90, 35.38);
            Click(140.05, 35.60);
            Click(140.05, 35.60, MouseButtons.Right);
            route.SearchCells();
            // 外接矩形には JP5KWSK1 と JP5TKYO1 も入るが、航路は通らない
            Assert.Equal("JP5CHBA1 JP5KSRZ1 JP5YKHM1", Found());
            Assert.Equal(3, biz.Status.SelectedCellList.Count);

            // In delete mode, the move puts the cursor on the middle vertex before the click
            // removes it. This leaves one segment from 139.65,35.42 to 140.05,35.60.
            route.StartDeleteVertex();
            Mouse("Move", 139.90, 35.38);
            Click(139.90, 35.38);                                      // 中の頂点を消すと川崎を通る
            route.SearchCells();
            Assert.Equal("JP5CHBA1 JP5KWSK1 JP5YKHM1", Found());

            TestApp.Answer(route.RestartCreateRoute, TestApp.Usual);
            Assert.Equal("", Found());
            Click(139.65, 35.42);
            Click(139.65, 35.42, MouseButtons.Right);                  // 1 点では線にならない
            // After a single-point route the drawing layer holds no feature.
            Assert.Empty(((DotSpatial.Symbology.IFeatureLayer)biz.Map.Layers[biz.DrawLineLayerIndex]).DataSet.Features);
        }

        [Fact]
        public void RouteFilesOfEachFormatAreReadAndBadOnesRefused()
        {
            // A folder with a new GUID name keeps these files apart from other runs.
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            var sjis = Encoding.GetEncoding("Shift_JIS");
            string Write(string name, params string[] lines)
            {
                File.WriteAllLines(Path.Combine(dir, name), lines, sjis);
                return Path.Combine(dir, name);
            }
            // Every case holds the same two points: 35.5 N 139.76 E, then 35.25 N 140 E. The Alpha
            // file writes degrees and decimal minutes, so 3530.0000N is 35°30′ = 35.5 and
            // 13945.6000E is 139°45.6′ = 139.76, with a junk row between them. The TKeiki file
            // puts nine blank lines before the same values written as 35-30.000'N.
            var cases = new[]
            {
                (RouteImportType.Nss, Write("a.rtd", "航路", "1,35.5,139.76", "2,35.25,140")),
                (RouteImportType.Alpha, Write("a.csv", "1,3530.0000N,13945.6000E", "x", "2,3515.0000N,14000.0000E")),
                (RouteImportType.TKeiki, Write("t.csv", "", "", "", "", "", "", "", "", "", "1,35-30.000'N,139-45.600'E", "2,35-15.000'N,140-00.000'E")),
            };
            var fib = new FileImportBusiness(biz);
            foreach (var (type, file) in cases)
            {
                IList<Coordinate> coors = new List<Coordinate>();
                // ImportRoute returns an empty string on success and fills coors with projected
                // points. Each point is compared with Merc of the expected position, rounded to
                // whole metres.
                Assert.Equal("", fib.ImportRoute(file, type, ref coors));
                Assert.Equal(2, coors.Count);
                Assert.Equal(Merc(139.76, 35.5)[0], coors[0].X, 0);
                Assert.Equal(Merc(140, 35.25)[1], coors[1].Y, 0);
            }

            IList<Coordinate> none = new List<Coordinate>();
            // Expected refusals: a .txt name for the Nss format and a row with no longitude both
            // give the file-read message. A single point gives the route-import message. None of
            // them adds a point.
            Assert.Equal(CommonStrings.MsgFileReadError, fib.ImportRoute(Write("a.txt", "航路", "1,35.5,139.76", "2,35,140"), RouteImportType.Nss, ref none));
            Assert.Equal(CommonStrings.MsgFileReadError, fib.ImportRoute(Write("b.rtd", "航路", "1,35.5"), RouteImportType.Nss, ref none));
            Assert.Equal(RouteSearchStrings.MsgRouteImportError, fib.ImportRoute(Write("c.rtd", "航路", "1,35.5,139.76"), RouteImportType.Nss, ref none));
            Assert.Empty(none);
        }

        [Fact]
        public void HarborSearchByNameAndRegionThenCheckAndSelect()
        {
            var harbor = (HarborSearchBusiness)Mode(CellSelectMode.Harbor);
            var panel = harbor.Panel;
            var search = panel.GetType().GetMethod("search", BindingFlags.NonPublic | BindingFlags.Instance);
            biz.Storage.HarborDataDictionary[1].Name = "東京ポート";  // 全角カタカナの港名を、格納どおりに入力
            ((TextBox)Field(panel, "harborOrReadingTextBox")).Text = "東京ポート";
            // Column 2 of the harbour grid holds the harbour name.
            search.Invoke(panel, new object[] { true });
            Assert.Equal("東京ポート", Column(panel, "harborListDataGridView", 2));
            ((TextBox)Field(panel, "harborOrReadingTextBox")).Text = "ヨコ";  // 読み（半角で格納）を全角で
            search.Invoke(panel, new object[] { true });
            // The reading ヨコ matches two harbours, listed as 横浜 and then 横須賀.
            Assert.Equal("横浜 横須賀", Column(panel, "harborListDataGridView", 2));
            ((ComboBox)Field(panel, "harborAreaComboBox")).SelectedIndex = 3;  // 房総
            Assert.Equal("館山", Column(panel, "harborListDataGridView", 2));

            // Harbour 3 becomes current and the map moves to its cells. CurrentCellList then holds
            // its two cells in order, and the view must contain the whole extent of JP4TKY02.
            harbor.UpdateCurrentHarbor(new List<int> { 3 });
            harbor.MoveSelectedCellPosition(3);
            Assert.Equal(new[] { "JP5KWSK1", "JP4TKY02" }, biz.Status.CurrentCellList);
            Assert.True(biz.Map.ViewExtents.Contains(biz.Status.CellDict["JP4TKY02"].GetExtent()));

            harbor.UpdateCheckedHarbor(new List<int>(), true);           // 何もチェックせずに選択
            Assert.Equal("", Found());
            // With false, harbours 1 and 2 only fill the list of their chart cells, which has
            // seven entries. With true, the same seven become the found and selected cells.
            harbor.UpdateCheckedHarbor(new List<int> { 1, 2 }, false);
            Assert.Equal(7, biz.Status.SelectedHarborChartCellList.Count);
            harbor.UpdateCheckedHarbor(new List<int> { 1, 2 }, true);
            Assert.Equal("JP4TKY01 JP4TKY02 JP5TKYO1 JP5YKHM1 JP6SPYK1 JP6SPYK2 JP6TKYO1", Found());
            Assert.Equal(7, biz.Status.SelectedCellList.Count);
        }

        [Fact]
        public void ChartSearchByNumberOrTitleThenSelectByScaleOrCellLevel()
        {
            var chart = (ChartSearchBusiness)Mode(CellSelectMode.Chart);
            var panel = chart.Panel;
            var search = panel.GetType().GetMethod("search", BindingFlags.NonPublic | BindingFlags.Instance);
            var text = (TextBox)Field(panel, "chartNoOrDrawingNameTextBox");
            text.Text = "１０６２";
            search.Invoke(panel, null);
            // A full-width number matches chart 1062, which appears in two rows of column 1.
            Assert.Equal("1062 1062", Column(panel, "chartListDataGridView", 1));
            text.Text = "浦賀";
            search.Invoke(panel, null);
            Assert.Equal("1081", Column(panel, "chartListDataGridView", 1));

            // Chart 1086 with index 0 becomes current in scale mode. Its only cell becomes the
            // current cell, and its title becomes the selected chart's title.
            chart.UpdateCurrentChart(new List<Tuple<string, int>> { Tuple.Create("1086", 0) }, ChartSearchMode.Scale);
            chart.MoveSelectedCellPosition("1086", 0);
            Assert.Equal(new[] { "JP5TTYM1" }, biz.Status.CurrentCellList);
            Assert.Equal("館山湾", biz.Status.SelectedChart.Title);

            var w1086 = new List<Tuple<string, int>> { Tuple.Create("1086", 0) };
            chart.UpdateCheckedChart(w1086, ChartSearchMode.Scale, true);
            Assert.Equal("JP5TTYM1", Found());
            // In cell-level mode the same chart gives cells of levels 1 to 5. The call runs under
            // TestApp.Answer so any dialog it opens is answered.
            TestApp.Answer(() => chart.UpdateCheckedChart(w1086, ChartSearchMode.CellLevel, true), TestApp.Usual);
            Assert.Equal("JP1TKY00 JP2TKYB0 JP3URAG0 JP4TTY01 JP4URG02 JP5TTYM1", Found());
        }
    }
}
