// Stand-in for DotSpatial.Data (DotSpatial 1.9): only the members CellSelect calls.
// Exact geometric tests are handed on to NetTopologySuite.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Linq;
using DotSpatial.Topology;

namespace DotSpatial.Data
{
    public interface IProgressHandler { }

    public enum CoordinateType { Regular, M, Z }

    public interface IExtent
    {
        double MinX { get; set; }
        double MinY { get; set; }
        double MaxX { get; set; }
        double MaxY { get; set; }
    }

    /// <summary>矩形範囲。X は左端、Y は上端（MaxY）。</summary>
    public class Extent : IExtent
    {
        public Extent() : this(double.NaN, double.NaN, double.NaN, double.NaN) { }
        public Extent(double[] v) : this(v[0], v[1], v[2], v[3]) { }
        public Extent(double xMin, double yMin, double xMax, double yMax) { MinX = xMin; MinY = yMin; MaxX = xMax; MaxY = yMax; }

        public double MinX { get; set; }
        public double MinY { get; set; }
        public double MaxX { get; set; }
        public double MaxY { get; set; }
        public double X { get => MinX; set { var w = Width; MinX = value; MaxX = value + w; } }
        public double Y { get => MaxY; set { var h = Height; MaxY = value; MinY = value - h; } }
        public double Width { get => MaxX - MinX; set => MaxX = MinX + value; }
        public double Height { get => MaxY - MinY; set => MinY = MaxY - value; }
        public Coordinate Center => new Coordinate((MinX + MaxX) / 2, (MinY + MaxY) / 2);

        public bool Contains(IExtent e) => e.MinX >= MinX && e.MaxX <= MaxX && e.MinY >= MinY && e.MaxY <= MaxY;
        public bool Contains(Coordinate c) => c.X >= MinX && c.X <= MaxX && c.Y >= MinY && c.Y <= MaxY;
        public bool Intersects(IExtent e) => e.MinX <= MaxX && e.MaxX >= MinX && e.MinY <= MaxY && e.MaxY >= MinY;
        public void ExpandBy(double padX, double padY) { MinX -= padX; MaxX += padX; MinY -= padY; MaxY += padY; }
        public void CopyFrom(IExtent e) { MinX = e.MinX; MinY = e.MinY; MaxX = e.MaxX; MaxY = e.MaxY; }
        public IEnvelope ToEnvelope() => new Envelope(new Coordinate(MinX, MinY), new Coordinate(MaxX, MaxY));
    }

    /// <summary>パーツ（ポリゴンのリング、ラインの経路）の集まり。</summary>
    public class Shape
    {
        readonly FeatureType _type;
        readonly List<List<Coordinate>> _parts = new List<List<Coordinate>>();
        internal IGeometry Geometry;

        public Shape(FeatureType type) { _type = type; }
        public ShapeRange Range => new ShapeRange(this);
        /// <summary>
        /// The CoordinateType argument is ignored and only X and Y are kept; DotSpatial uses it to
        /// decide whether M and Z values are stored.
        /// </summary>
        public void AddPart(IEnumerable<Coordinate> coords, CoordinateType type) => _parts.Add(coords.ToList());

        /// <summary>ラインは LineString。ポリゴンは時計回りのリングを外周、反時計回りを含まれる外周の穴とする。</summary>
        internal IGeometry ToGeometry()
        {
            if (Geometry != null) return Geometry;
            if (_type == FeatureType.Line) return new LineString(_parts.Count > 0 ? _parts[0] : new List<Coordinate>());
            if (_parts.Count == 1) return new Polygon(_parts[0]);
            var shells = _parts.Where(p => Area(p) < 0).ToList();
            var holes = _parts.Except(shells).ToList();
            if (shells.Count == 0) { shells = holes; holes = new List<List<Coordinate>>(); }
            var nts = shells.Select(s => new Polygon(s).ToNts()).ToList();
            var byShell = holes.ToLookup(h => nts.FindIndex(s => s.Covers(s.Factory.CreatePoint(new NetTopologySuite.Geometries.Coordinate(h[0].X, h[0].Y)))));
            var polys = shells.Select((s, i) => new Polygon(s, byShell[i])).ToList();
            return polys.Count == 1 ? (IGeometry)polys[0] : new MultiPolygon(polys);
        }

        static double Area(List<Coordinate> r)
        {
            double a = 0;
            for (int i = 0; i < r.Count; i++) { var p = r[i]; var q = r[(i + 1) % r.Count]; a += p.X * q.Y - q.X * p.Y; }
            return a;
        }
    }

    public class ShapeRange
    {
        readonly Shape _shape;
        internal ShapeRange(Shape shape) { _shape = shape; }
        /// <summary>厳密な幾何学的交差判定。</summary>
        public bool Intersects(Shape shape) => _shape.ToGeometry().ToNts().Intersects(shape.ToGeometry().ToNts());
    }

    public interface IFeature : IBasicGeometry
    {
        DataRow DataRow { get; set; }
        IBasicGeometry BasicGeometry { get; set; }
    }

    public class Feature : IFeature
    {
        public Feature(IBasicGeometry geometry) { BasicGeometry = geometry; }
        public Feature(Shape shape) : this(shape.ToGeometry()) { }

        public DataRow DataRow { get; set; }
        public IBasicGeometry BasicGeometry { get; set; }
        public IList<Coordinate> Coordinates => BasicGeometry.Coordinates;
        public int NumGeometries => BasicGeometry.NumGeometries;
        public IBasicGeometry GetBasicGeometryN(int n) => BasicGeometry.GetBasicGeometryN(n);
        public Shape ToShape() => new Shape(BasicGeometry is LineString ? FeatureType.Line : FeatureType.Polygon) { Geometry = (IGeometry)BasicGeometry };
    }

    public static class FeatureExt
    {
        public static bool Intersects(this IFeature f, IGeometry g) => ((IGeometry)f.BasicGeometry).ToNts().Intersects(g.ToNts());
    }

    public interface IFeatureList : IList<IFeature> { }

    /// <summary>追加した地物に FeatureSet の DataTable の行を付ける。</summary>
    class FeatureList : Collection<IFeature>, IFeatureList
    {
        readonly DataTable _table;
        internal FeatureList(DataTable table) { _table = table; }

        protected override void InsertItem(int index, IFeature item)
        {
            item.DataRow = _table.NewRow();
            _table.Rows.Add(item.DataRow);
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            _table.Rows.Remove(this[index].DataRow);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            _table.Rows.Clear();
            base.ClearItems();
        }
    }

    public interface IFeatureSet
    {
        IFeatureList Features { get; }
        FeatureType FeatureType { get; }
        CoordinateType CoordinateType { get; }
        DataTable DataTable { get; }
        Extent Extent { get; }
        List<ShapeRange> ShapeIndices { get; set; }
        void UpdateExtent();
        void InvalidateVertices();
        List<IFeature> Select(Extent region);
    }

    /// <summary>
    /// メモリ上の地物集合。頂点や範囲はキャッシュせず毎回地物から求めるので、
    /// UpdateExtent と InvalidateVertices の後も常に現在の形状を反映する。
    /// </summary>
    public class FeatureSet : IFeatureSet
    {
        public FeatureSet(FeatureType featureType)
        {
            FeatureType = featureType;
            Features = new FeatureList(DataTable);
        }

        public IFeatureList Features { get; }
        public FeatureType FeatureType { get; }
        /// <summary>
        /// Always Regular in this stub; in DotSpatial the feature set's coordinate type is a
        /// settable property.
        /// </summary>
        public CoordinateType CoordinateType => CoordinateType.Regular;
        public DataTable DataTable { get; } = new DataTable();
        public List<ShapeRange> ShapeIndices { get; set; }

        public Extent Extent
        {
            get
            {
                var c = Features.SelectMany(f => f.Coordinates).ToList();
                return c.Count == 0 ? new Extent() : new Extent(c.Min(p => p.X), c.Min(p => p.Y), c.Max(p => p.X), c.Max(p => p.Y));
            }
        }

        /// <summary>
        /// Both do nothing here, whereas DotSpatial's UpdateExtent recalculates the stored extent
        /// and InvalidateVertices marks the cached vertex arrays stale.
        /// </summary>
        public void UpdateExtent() { }
        public void InvalidateVertices() { }

        /// <summary>範囲と厳密に交差する地物。</summary>
        public List<IFeature> Select(Extent region)
        {
            var box = region.ToEnvelope().ToPolygon();
            return Features.Where(f => f.Intersects(box)).ToList();
        }
    }

    public interface IProj
    {
        Rectangle ImageRectangle { get; }
        Extent GeographicExtents { get; }
    }

    public static class ProjExt
    {
        public static Point ProjToPixel(this IProj p, Coordinate c)
        {
            var e = p.GeographicExtents;
            var r = p.ImageRectangle;
            return new Point((int)System.Math.Round((c.X - e.MinX) * r.Width / e.Width), (int)System.Math.Round((e.MaxY - c.Y) * r.Height / e.Height));
        }
    }
}
