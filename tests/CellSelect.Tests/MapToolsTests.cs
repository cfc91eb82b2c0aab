/*
 * Tests the drawing, zoom and base-map tools by sending mouse events to an 800x600 map. The map
 * shows the extent (0,0)-(800,600), so pixel (x, y) maps to map point (x, 600 − y). Each test adds
 * a layer or function, sends clicks or drags, and then checks the features, view extent, events
 * raised or layer order.
 */
using System.Drawing;
using System.Windows.Forms;
using CellSelect.BaseLayer;
using CellSelect.Datas;
using CellSelect.Functions;
using DotSpatial.Controls;
using DotSpatial.Data;
using DotSpatial.Symbology;
using DotSpatial.Topology;
using Xunit;

namespace CellSelect.Tests
{
    public class MapToolsTests
    {
        /// <summary>マウス操作を送れる地図。800x600 ピクセルに (0,0)-(800,600) を表示する。</summary>
        class TestMap : Map
        {
            public TestMap()
            {
                Size = new Size(800, 600);
                ViewExtents = new Extent(0, 0, 800, 600);
            }
            /// <summary>
            /// Passing `clicks` as 2 sends a double-click, which the polygon test uses to finish
            /// its shape.
            /// </summary>
            public void Down(int x, int y, MouseButtons b = MouseButtons.Left, int clicks = 1) => OnMouseDown(new MouseEventArgs(b, clicks, x, y, 0));
            public void Move(int x, int y) => OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, y, 0));
            public void Up(int x, int y, MouseButtons b = MouseButtons.Left) => OnMouseUp(new MouseEventArgs(b, 1, x, y, 0));
            /// <summary>
            /// Sends a down event and then an up event at the same pixel, with no move in between.
            /// </summary>
            public void Click(int x, int y, MouseButtons b = MouseButtons.Left) { Down(x, y, b); Up(x, y, b); }
        }

        [Fact]
        public void DrawnRouteBecomesOneLineFeatureAndRaisesLineCreated()
        {
            var map = new TestMap();
            var layer = map.Layers.Add(new FeatureSet(FeatureType.Line));
            var function = new DrawLineFunction(map) { Layer = layer };
            map.MapFunctions.Add(function);
            int created = 0;
            function.LineCreated += (s, e) => created++;
            map.FunctionMode = FunctionMode.Pan;
            map.ActivateMapFunction(function);

            map.Click(100, 100);
            map.Click(200, 300);
            map.Click(400, 100);
            map.Click(400, 100, MouseButtons.Right);

            Assert.Equal(1, created);
            Assert.Single(layer.DataSet.Features);
            // The y axis is flipped: clicks at pixels (100,100), (200,300) and (400,100) become
            // (100,500), (200,300) and (400,500). The right click only ends the line and adds no
            // vertex.
            Assert.Equal(new[] { new Coordinate(100, 500), new Coordinate(200, 300), new Coordinate(400, 500) }, layer.DataSet.Features[0].Coordinates);
        }

        [Fact]
        public void DrawnPolygonRaisesAreaCreatedAndItsVerticesCanBeDragged()
        {
            var map = new TestMap();
            var layer = map.Layers.Add(new FeatureSet(FeatureType.Polygon));
            var function = new CreatePolygonFunction(map) { Layer = layer };
            int created = 0;
            function.AreaCreated += (s, e) => created++;
            map.ActivateMapFunction(function);

            map.Click(100, 100);
            map.Click(300, 100);
            map.Click(300, 300);
            // The double-click lands on the last vertex and finishes the polygon.
            map.Down(300, 300, MouseButtons.Left, 2);

            Assert.Equal(1, created);
            Assert.Single(layer.DataSet.Features);
            // Three vertices plus a closing point that repeats the first give four coordinates.
            Assert.Equal(4, layer.DataSet.Features[0].Coordinates.Count);

            // 作成済みなら同じファンクションで頂点を動かす（始点を動かすと閉じる点も動く）
            map.Down(100, 100);
            map.Move(50, 80);
            map.Up(50, 80);
            var ring = layer.DataSet.Features[0].Coordinates;
            // Dragging pixel (100,100) to (50,80) moves the vertex from (100,500) to (50,600 − 80)
            // = (50,520).
            Assert.Equal(new Coordinate(50, 520), ring[0]);
            Assert.Equal(new Coordinate(50, 520), ring[3]);
            // Editing an existing polygon does not raise `AreaCreated` again.
            Assert.Equal(1, created);
        }

        [Fact]
        public void RectZoomSetsTheViewToTheBoxAndDeactivatesOnce()
        {
            var map = new TestMap();
            var function = new RectZoomFunction(map);
            map.MapFunctions.Add(function);
            int deactivated = 0;
            // MainFormControlsBusiness のハンドラと同じく、もう一度 Deactivate を呼ぶ
            function.FunctionDeactivated += (s, e) => { deactivated++; function.Deactivate(); };
            function.Activate();

            map.Down(200, 100);
            map.Move(300, 200);
            map.Up(400, 250);

            Extent view = map.ViewExtents;
            // The box runs over pixels x 200–400 and y 100–250, which is map x 200–400 and y
            // 350–500, so its centre is (300,425). Its 200x150 size has the map's 4:3 shape, so
            // the view width is exactly 200.
            Assert.Equal(300, view.Center.X, 6);
            Assert.Equal(425, view.Center.Y, 6);
            Assert.Equal(200, view.Width, 6);
            Assert.False(function.Enabled);
            // Calling `Deactivate` again from the handler does not raise the event a second time.
            Assert.Equal(1, deactivated);
        }
    
        [Fact]
        public void BaseMapSwitchKeepsTheLayerIndexes()
        {
            var map = new TestMap();
            var changer = new BaseLayerChanger(map, BaseMapType.Shapefile);
            int index = map.Layers.Count;
            var line = map.Layers.Add(new FeatureSet(FeatureType.Line));
            var world = (Layer)map.Layers[0];
            Assert.NotEmpty(((IFeatureLayer)world).DataSet.Features);
            Assert.True(world.IsVisible);

            changer.ChangeBaseMap(BaseMapType.GsiMaps);
            Assert.False(world.IsVisible);
            changer.ChangeBaseMap(BaseMapType.Shapefile);

            // Switching to the GsiMaps base map and back neither adds nor removes layers, so the
            // line layer keeps the index it was given when added.
            Assert.Equal(index + 1, map.Layers.Count);
            Assert.Same(line, map.Layers[index]);
            Assert.True(world.IsVisible);
        }
    }
}
