// Stand-in for DotSpatial.Controls (DotSpatial 1.9): a plain WinForms map that draws its layers,
// then the enabled map functions, and passes mouse events to them. Only what CellSelect calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DotSpatial.Data;
using DotSpatial.Projections;
using DotSpatial.Symbology;
using DotSpatial.Topology;

namespace DotSpatial.Controls
{
    public enum FunctionMode { Info, ZoomIn, ZoomOut, ZoomPan, Pan, Select, Label, None }

    public enum ActionMode { Prompt, Always, Never, PromptOnce }

    [Flags]
    public enum YieldStyles { None = 0, LeftButton = 1, RightButton = 2, Scroll = 4, Keyboard = 8, AlwaysOn = 16 }

    public interface ILegend { }

    public interface IMapLayer { }

    public interface IMapFeatureLayer : IMapLayer, IFeatureLayer { }

    public class MapPolygonLayer : PolygonLayer, IMapFeatureLayer
    {
        public MapPolygonLayer(IFeatureSet featureSet) : base(featureSet) { }
    }

    public class MapLineLayer : LineLayer, IMapFeatureLayer
    {
        public MapLineLayer(IFeatureSet featureSet) : base(featureSet) { }
    }

    public interface IMapLayerCollection : IList<IMapLayer>
    {
        IMapFeatureLayer Add(IFeatureSet featureSet);
        void SuspendEvents();
        void ResumeEvents();
    }

    /// <summary>先頭が最下層。</summary>
    class MapLayerCollection : Collection<IMapLayer>, IMapLayerCollection
    {
        readonly Control _map;
        internal MapLayerCollection(Control map) { _map = map; }

        public IMapFeatureLayer Add(IFeatureSet featureSet)
        {
            var layer = featureSet.FeatureType == FeatureType.Line ? new MapLineLayer(featureSet) : (IMapFeatureLayer)new MapPolygonLayer(featureSet);
            Add(layer);
            return layer;
        }

        public void SuspendEvents() { }
        public void ResumeEvents() { }
        protected override void InsertItem(int index, IMapLayer item) { base.InsertItem(index, item); if (item is Layer l) l.Changed = _map.Invalidate; _map.Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); _map.Invalidate(); }
    }

    public class MapArgs : EventArgs, IProj
    {
        public MapArgs(Rectangle imageRectangle, Extent geographicExtents) { ImageRectangle = imageRectangle; GeographicExtents = geographicExtents; }
        public Rectangle ImageRectangle { get; }
        public Extent GeographicExtents { get; }
    }

    public class MapDrawArgs : EventArgs
    {
        public MapDrawArgs(Graphics graphics, MapArgs geoGraphics) { Graphics = graphics; GeoGraphics = geoGraphics; }
        /// <summary>クライアント座標で描く。</summary>
        public Graphics Graphics { get; }
        public MapArgs GeoGraphics { get; }
    }

    public class GeoMouseArgs : MouseEventArgs
    {
        public GeoMouseArgs(MouseEventArgs e, IMap map) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            GeographicLocation = map.PixelToProj(e.Location);
        }
        public Coordinate GeographicLocation { get; }
    }

    public interface IMapFunction
    {
        string Name { get; set; }
        bool Enabled { get; }
        YieldStyles YieldStyle { get; set; }
        void Activate();
        void Deactivate();
    }

    public class MapFunction : IMapFunction
    {
        /// <summary>YieldStyle は None のまま。</summary>
        public MapFunction(IMap inMap) { Map = inMap; }

        public IMap Map { get; }
        public string Name { get; set; }
        public bool Enabled { get; protected set; }
        public YieldStyles YieldStyle { get; set; }
        public event EventHandler FunctionActivated;
        public event EventHandler FunctionDeactivated;

        public void Activate() => OnActivate();
        public void Deactivate() => OnDeactivate();

        protected virtual void OnActivate()
        {
            Enabled = true;
            FunctionActivated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>既に無効でも毎回 FunctionDeactivated を起こす。</summary>
        protected virtual void OnDeactivate()
        {
            Enabled = false;
            FunctionDeactivated?.Invoke(this, EventArgs.Empty);
        }

        protected internal virtual void OnDraw(MapDrawArgs e) { }
        protected internal virtual void OnMouseDown(GeoMouseArgs e) { }
        protected internal virtual void OnMouseMove(GeoMouseArgs e) { }
        protected internal virtual void OnMouseUp(GeoMouseArgs e) { }
        protected internal virtual void OnMouseWheel(GeoMouseArgs e) { }
    }

    /// <summary>FunctionMode.Pan の左ドラッグ移動。</summary>
    class PanFunction : MapFunction
    {
        Point? _last;
        internal PanFunction(IMap map) : base(map) { YieldStyle = YieldStyles.LeftButton; }
        protected internal override void OnMouseDown(GeoMouseArgs e) { if (e.Button == MouseButtons.Left) _last = e.Location; }
        protected internal override void OnMouseUp(GeoMouseArgs e) { _last = null; }

        protected internal override void OnMouseMove(GeoMouseArgs e)
        {
            if (_last == null || e.Button != MouseButtons.Left) return;
            Map.MapFrame.Pan(new Point(_last.Value.X - e.X, _last.Value.Y - e.Y));
            _last = e.Location;
        }
    }

    /// <summary>ホイールで 2 倍ずつ拡大縮小（マウス位置を固定）。</summary>
    class WheelZoomFunction : MapFunction
    {
        internal WheelZoomFunction(Map map) : base(map) { YieldStyle = YieldStyles.Scroll; }
        protected internal override void OnMouseWheel(GeoMouseArgs e) => ((Map)Map).Zoom(e.Delta > 0 ? 0.5 : 2, e.GeographicLocation);
    }

    public interface IMapFrame : IFrame
    {
        Rectangle View { get; }
        void Initialize();
        void Pan(Point shift);
    }

    class MapFrame : IMapFrame
    {
        readonly Map _map;
        internal MapFrame(Map map) { _map = map; }
        public Extent ViewExtents { get => _map.ViewExtents; set => _map.ViewExtents = value; }
        public Rectangle View => _map.ClientRectangle;
        public void Initialize() => _map.Invalidate();

        /// <summary>ピクセル (cx + dx, cy + dy) が中心になるよう移動する。</summary>
        public void Pan(Point shift)
        {
            var v = _map.ViewExtents;
            double s = v.Width / Math.Max(1, _map.ClientSize.Width);
            _map.ViewExtents = new Extent(v.MinX + shift.X * s, v.MinY - shift.Y * s, v.MaxX + shift.X * s, v.MaxY - shift.Y * s);
        }
    }

    public interface IMap
    {
        IMapLayerCollection Layers { get; }
        ProjectionInfo Projection { get; }
        IMapFrame MapFrame { get; }
        FunctionMode FunctionMode { get; set; }
        Cursor Cursor { get; set; }
        bool IsBusy { get; set; }
        Rectangle ClientRectangle { get; }
        int Height { get; }
        List<IMapFunction> MapFunctions { get; }
        Extent ViewExtents { get; set; }
        void ActivateMapFunction(IMapFunction function);
        void Invalidate();
        void Invalidate(Rectangle rc);
        void Refresh();
        Extent PixelToProj(Rectangle rect);
        Coordinate PixelToProj(Point position);
        Point ProjToPixel(Coordinate location);
    }

    /// <summary>
    /// 地図コントロール。ViewExtents はコントロールの縦横比に合わせ、Y は上端を MaxY とする。
    /// </summary>
    public class Map : UserControl, IMap
    {
        const double World = 20037508.3427892;
        Extent _requested = new Extent(-World, -World, World, World);
        FunctionMode _functionMode = FunctionMode.None;
        readonly MapFunction _pan, _zoom, _select;

        public Map()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            Layers = new MapLayerCollection(this);
            MapFrame = new MapFrame(this);
            _zoom = new WheelZoomFunction(this);
            _pan = new PanFunction(this);
            _select = new MapFunction(this) { YieldStyle = YieldStyles.LeftButton | YieldStyles.Keyboard };
            MapFunctions = new List<IMapFunction> { _zoom, _pan, _select };
        }

        public IMapLayerCollection Layers { get; }
        public IMapFrame MapFrame { get; }
        public List<IMapFunction> MapFunctions { get; }
        public ProjectionInfo Projection { get; set; }
        public bool IsBusy { get; set; }
        public bool CollectAfterDraw { get; set; }
        public bool CollisionDetection { get; set; }
        public bool ExtendBuffer { get; set; }
        public bool IsZoomedToMaxExtent { get; set; }
        public bool RedrawLayersWhileResizing { get; set; }
        public bool SelectionEnabled { get; set; }
        public bool ZoomOutFartherThanMaxExtent { get; set; }
        public ILegend Legend { get; set; }
        public IProgressHandler ProgressHandler { get; set; }
        public ActionMode ProjectionModeDefine { get; set; }
        public ActionMode ProjectionModeReproject { get; set; }

        /// <summary>Pan は左ドラッグ移動とホイール拡大縮小、それ以外はホイールのみ、None は全機能を止める。</summary>
        public FunctionMode FunctionMode
        {
            get => _functionMode;
            set
            {
                _functionMode = value;
                Cursor = value == FunctionMode.Pan ? Cursors.Hand : Cursors.Default;
                if (value == FunctionMode.None)
                {
                    foreach (var f in MapFunctions.Where(f => (f.YieldStyle & YieldStyles.AlwaysOn) == 0).ToList()) f.Deactivate();
                    return;
                }
                ActivateMapFunction(_zoom);
                ActivateMapFunction(value == FunctionMode.Pan ? _pan : _select);
            }
        }

        /// <summary>YieldStyle が重なる AlwaysOn 以外の機能を止めてから function を有効にする。</summary>
        public void ActivateMapFunction(IMapFunction function)
        {
            if (!MapFunctions.Contains(function)) MapFunctions.Add(function);
            foreach (var f in MapFunctions.ToList())
                if (f != function && (f.YieldStyle & YieldStyles.AlwaysOn) == 0 && (f.YieldStyle & function.YieldStyle) != 0) f.Deactivate();
            function.Activate();
        }

        /// <summary>要求された範囲をコントロールの縦横比に広げた表示範囲。</summary>
        public Extent ViewExtents
        {
            get
            {
                double w = Math.Max(1, ClientSize.Width), h = Math.Max(1, ClientSize.Height);
                double s = Math.Max(_requested.Width / w, _requested.Height / h);
                var c = _requested.Center;
                return new Extent(c.X - s * w / 2, c.Y - s * h / 2, c.X + s * w / 2, c.Y + s * h / 2);
            }
            set
            {
                if (!(value.Width > 0 && value.Height > 0)) return;
                _requested = new Extent(value.MinX, value.MinY, value.MaxX, value.MaxY);
                Invalidate();
            }
        }

        public void ZoomIn() => Zoom(0.5, ViewExtents.Center);
        public void ZoomOut() => Zoom(2, ViewExtents.Center);
        public void ResetBuffer() => Invalidate();

        /// <summary>at を画面上で動かさずに factor 倍の範囲にする。</summary>
        internal void Zoom(double factor, Coordinate at)
        {
            var v = ViewExtents;
            ViewExtents = new Extent(at.X - (at.X - v.MinX) * factor, at.Y - (at.Y - v.MinY) * factor, at.X + (v.MaxX - at.X) * factor, at.Y + (v.MaxY - at.Y) * factor);
        }

        MapArgs Args() => new MapArgs(ClientRectangle, ViewExtents);

        public Point ProjToPixel(Coordinate location) => Args().ProjToPixel(location);

        public Coordinate PixelToProj(Point position)
        {
            var v = ViewExtents;
            double s = v.Width / Math.Max(1, ClientSize.Width);
            return new Coordinate(v.MinX + position.X * s, v.MaxY - position.Y * s);
        }

        /// <summary>上端が MaxY、下端が MinY。</summary>
        public Extent PixelToProj(Rectangle rect)
        {
            Coordinate tl = PixelToProj(rect.Location), br = PixelToProj(new Point(rect.Right, rect.Bottom));
            return new Extent(tl.X, br.Y, br.X, tl.Y);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var a = Args();
            var v = a.GeographicExtents;
            double s = v.Width / Math.Max(1, ClientSize.Width);
            Func<Coordinate, PointF> toPixel = c => new PointF((float)Math.Max(-1e6, Math.Min(1e6, (c.X - v.MinX) / s)), (float)Math.Max(-1e6, Math.Min(1e6, (v.MaxY - c.Y) / s)));
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (var layer in Layers.OfType<Layer>()) layer.Draw(e.Graphics, toPixel);
            var d = new MapDrawArgs(e.Graphics, a);
            foreach (var f in Enabled()) f.OnDraw(d);
        }

        IEnumerable<MapFunction> Enabled() => MapFunctions.OfType<MapFunction>().Where(f => f.Enabled).ToList();

        void Dispatch(MouseEventArgs e, Action<MapFunction, GeoMouseArgs> call)
        {
            var g = new GeoMouseArgs(e, this);
            foreach (var f in Enabled()) call(f, g);
        }

        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); Dispatch(e, (f, g) => f.OnMouseDown(g)); }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); Dispatch(e, (f, g) => f.OnMouseMove(g)); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); Dispatch(e, (f, g) => f.OnMouseUp(g)); }
        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); Dispatch(e, (f, g) => f.OnMouseWheel(g)); }
    }

    public class SpatialDockManager : SplitContainer
    {
        public TabControl TabControl1 { get; set; }
        public TabControl TabControl2 { get; set; }
    }
}
