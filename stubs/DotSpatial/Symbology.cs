// Stand-in for DotSpatial.Symbology (DotSpatial 1.9): only the members CellSelect calls.
// The scheme is evaluated at draw time with DataTable.Select, in scheme order; the last match wins.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using DotSpatial.Data;
using DotSpatial.Projections;
using DotSpatial.Topology;

namespace DotSpatial.Symbology
{
    public interface IFrame
    {
        Extent ViewExtents { get; set; }
    }

    public interface IFeatureSymbolizer
    {
        void Draw(Graphics g, Rectangle target);
    }

    public interface ILineSymbolizer : IFeatureSymbolizer { }
    public interface IPolygonSymbolizer : IFeatureSymbolizer { }

    /// <summary>塗り（Empty は塗りなし）、線の色、線の太さ（ピクセル）。</summary>
    public abstract class FeatureSymbolizer : IFeatureSymbolizer
    {
        internal Color Fill, Outline;
        internal float Width;

        public void Draw(Graphics g, Rectangle target)
        {
            using (var path = new GraphicsPath())
            {
                if (Fill.IsEmpty) path.AddLine(target.Left, target.Top + target.Height / 2, target.Right, target.Top + target.Height / 2);
                else path.AddRectangle(target);
                Draw(g, path);
            }
        }

        internal void Draw(Graphics g, GraphicsPath path)
        {
            if (Fill.A > 0) using (var b = new SolidBrush(Fill)) g.FillPath(b, path);
            if (Outline.A > 0) using (var p = new Pen(Outline, Width)) g.DrawPath(p, path);
        }
    }

    public class LineSymbolizer : FeatureSymbolizer, ILineSymbolizer
    {
        public LineSymbolizer(Color color, double width) { Outline = color; Width = (float)width; }
    }

    public class PolygonSymbolizer : FeatureSymbolizer, IPolygonSymbolizer
    {
        public PolygonSymbolizer(Color fill, Color outline, double outlineWidth) { Fill = fill; Outline = outline; Width = (float)outlineWidth; }
    }

    public interface IFeatureCategory
    {
        string FilterExpression { get; set; }
        IFeatureSymbolizer Symbolizer { get; }
        bool LegendItemVisible { get; set; }
    }

    public interface ILineCategory : IFeatureCategory { }
    public interface IPolygonCategory : IFeatureCategory { }

    public abstract class FeatureCategory : IFeatureCategory
    {
        public string FilterExpression { get; set; }
        public IFeatureSymbolizer Symbolizer { get; protected set; }
        public bool LegendItemVisible { get; set; } = true;
    }

    public class LineCategory : FeatureCategory, ILineCategory
    {
        public LineCategory(Color color, double width) { Symbolizer = new LineSymbolizer(color, width); }
        internal LineCategory(ILineSymbolizer s) { Symbolizer = s; }
    }

    public class PolygonCategory : FeatureCategory, IPolygonCategory
    {
        public PolygonCategory(Color fill, Color outline, double outlineWidth) { Symbolizer = new PolygonSymbolizer(fill, outline, outlineWidth); }
        internal PolygonCategory(IPolygonSymbolizer s) { Symbolizer = s; }
    }

    public interface IFeatureScheme { }
    public interface IPolygonScheme : IFeatureScheme { }

    public class PolygonScheme : IPolygonScheme
    {
        public List<IFeatureCategory> Categories { get; } = new List<IFeatureCategory> { new PolygonCategory(Color.LightGray, Color.Gray, 1) };
        public void AddCategory(IFeatureCategory category) => Categories.Add(category);
    }

    public abstract class Layer
    {
        public bool IsVisible { get; set; } = true;
        public ProjectionInfo Projection { get; set; }
        public string LegendText { get; set; }
        /// <summary>表示が変わったとき地図に描き直させる（実物は ItemChanged で地図が再描画する）。</summary>
        internal Action Changed;

        /// <summary>地図座標からクライアント座標への変換 toPixel で描く。</summary>
        internal abstract void Draw(Graphics g, Func<Coordinate, PointF> toPixel);
    }

    public interface IFeatureLayer
    {
        IFeatureSet DataSet { get; }
        IFeatureCategory GetCategory(IFeature feature);
        void SetCategory(IFeature feature, IFeatureCategory category);
        void SetVisible(int index, bool visible);
        void AssignFastDrawnStates();
    }

    public abstract class FeatureLayer : Layer, IFeatureLayer
    {
        internal List<IFeatureCategory> Categories;
        readonly Dictionary<int, IFeatureCategory> _categoryOf = new Dictionary<int, IFeatureCategory>();
        readonly HashSet<int> _hidden = new HashSet<int>();
        List<HashSet<DataRow>> _matches;

        protected FeatureLayer(IFeatureSet featureSet, IFeatureCategory category)
        {
            FeatureSet = featureSet;
            Categories = new List<IFeatureCategory> { category };
            // 行の追加・変更・削除で一致結果を捨てる
            featureSet.DataTable.RowChanged += (s, e) => _matches = null;
            featureSet.DataTable.RowDeleted += (s, e) => _matches = null;
            featureSet.DataTable.TableCleared += (s, e) => _matches = null;
        }

        public IFeatureSet DataSet => FeatureSet;
        public IFeatureSet FeatureSet { get; }

        /// <summary>地物ごとの指定（null 可）があればそれ、なければスキームで最後に一致したカテゴリ。</summary>
        public IFeatureCategory GetCategory(IFeature feature) => CategoryOf(FeatureSet.Features.IndexOf(feature), feature, Matches());

        public void SetCategory(IFeature feature, IFeatureCategory category) => _categoryOf[FeatureSet.Features.IndexOf(feature)] = category;

        public void SetVisible(int index, bool visible)
        {
            if (visible) _hidden.Remove(index); else _hidden.Add(index);
        }

        /// <summary>地物ごとの指定を外し、スキームに戻す。</summary>
        public void AssignFastDrawnStates()
        {
            _categoryOf.Clear();
            _hidden.Clear();
        }

        internal void SetCategories(IEnumerable<IFeatureCategory> categories)
        {
            Categories = categories.ToList();
            _matches = null;
            AssignFastDrawnStates();
            Changed?.Invoke();
        }

        List<HashSet<DataRow>> Matches() => _matches ?? (_matches = Categories.Select(c => c.FilterExpression == null ? null : new HashSet<DataRow>(FeatureSet.DataTable.Select(c.FilterExpression))).ToList());

        IFeatureCategory CategoryOf(int index, IFeature f, List<HashSet<DataRow>> matches)
        {
            if (_categoryOf.TryGetValue(index, out var c)) return c;
            for (int i = 0; i < Categories.Count; i++)
                if (matches[i] == null || matches[i].Contains(f.DataRow)) c = Categories[i];
            return c;
        }

        internal override void Draw(Graphics g, Func<Coordinate, PointF> toPixel)
        {
            if (!IsVisible) return;
            var matches = Matches();
            for (int i = 0; i < FeatureSet.Features.Count; i++)
            {
                var f = FeatureSet.Features[i];
                if (_hidden.Contains(i) || !(CategoryOf(i, f, matches)?.Symbolizer is FeatureSymbolizer s)) continue;
                using (var path = new GraphicsPath())
                {
                    foreach (var part in ((Topology.Geometry)f.BasicGeometry).Parts)
                    {
                        var pts = part.Select(toPixel).ToArray();
                        if (pts.Length < 2) continue;
                        path.StartFigure();
                        if (this is PolygonLayer) path.AddPolygon(pts); else path.AddLines(pts);
                    }
                    s.Draw(g, path);
                }
            }
        }
    }

    public class PolygonLayer : FeatureLayer
    {
        public PolygonLayer(IFeatureSet featureSet) : base(featureSet, new PolygonCategory(Color.LightGray, Color.Gray, 1)) { }
        public IPolygonSymbolizer Symbolizer { set => SetCategories(new[] { new PolygonCategory(value) }); }
        public IPolygonScheme Symbology { set => SetCategories(((PolygonScheme)value).Categories); }
    }

    public class LineLayer : FeatureLayer
    {
        public LineLayer(IFeatureSet featureSet) : base(featureSet, new LineCategory(Color.Black, 1)) { }
        public ILineSymbolizer Symbolizer { set => SetCategories(new[] { new LineCategory(value) }); }
    }
}
