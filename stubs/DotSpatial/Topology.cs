// Stand-in for DotSpatial.Topology (DotSpatial 1.9): only the members CellSelect calls.
// Geometry predicates are handed on to NetTopologySuite.
using System.Collections.Generic;
using System.Linq;
using N = NetTopologySuite.Geometries;

namespace DotSpatial.Topology
{
    /// <summary>可変の座標。X, Y の値で等価判定する。</summary>
    public class Coordinate
    {
        /// <summary>
        /// Only X and Y exist in this stub; DotSpatial's Coordinate also carries Z and M values.
        /// </summary>
        public Coordinate(double x, double y) { X = x; Y = y; }
        public Coordinate(double[] v) : this(v[0], v[1]) { }
        public double X { get; set; }
        public double Y { get; set; }
        public override bool Equals(object o) => o is Coordinate c && c.X == X && c.Y == Y;
        public override int GetHashCode() => X.GetHashCode() * 31 ^ Y.GetHashCode();
    }

    public enum FeatureType { Unspecified, Point, Line, Polygon, MultiPoint }

    public interface IBasicGeometry
    {
        IList<Coordinate> Coordinates { get; }
        int NumGeometries { get; }
        IBasicGeometry GetBasicGeometryN(int n);
    }

    public interface IGeometry : IBasicGeometry
    {
        /// <summary>NetTopologySuite のジオメトリに変換する（座標は複製）。</summary>
        N.Geometry ToNts();
    }

    public interface IPolygon : IGeometry { }

    public abstract class Geometry : IGeometry
    {
        internal static readonly N.GeometryFactory F = new N.GeometryFactory();
        public abstract IList<Coordinate> Coordinates { get; }
        public virtual int NumGeometries => 1;
        public virtual IBasicGeometry GetBasicGeometryN(int n) => this;
        public abstract N.Geometry ToNts();
        /// <summary>描画用の部分（リングまたは経路）。</summary>
        internal virtual IEnumerable<IList<Coordinate>> Parts => new[] { Coordinates };

        internal static N.Coordinate[] Nts(IEnumerable<Coordinate> c) => c.Select(p => new N.Coordinate(p.X, p.Y)).ToArray();

        internal static N.LinearRing Ring(IEnumerable<Coordinate> c)
        {
            var a = Nts(c).ToList();
            if (a.Count > 0 && !a[0].Equals2D(a[a.Count - 1])) a.Add(a[0].Copy());
            while (a.Count > 0 && a.Count < 4) a.Add(a[0].Copy());
            return F.CreateLinearRing(a.ToArray());
        }
    }

    public class LineString : Geometry
    {
        readonly List<Coordinate> _points;
        public LineString(IEnumerable<Coordinate> points) { _points = points.ToList(); }
        public override IList<Coordinate> Coordinates => _points;
        public override N.Geometry ToNts() => F.CreateLineString(Nts(_points));
    }

    /// <summary>ポリゴン。Coordinates は格納順のまま（外周、続いて穴）。</summary>
    public class Polygon : Geometry, IPolygon
    {
        internal readonly List<Coordinate> Shell;
        internal readonly List<List<Coordinate>> Holes = new List<List<Coordinate>>();
        public Polygon(IEnumerable<Coordinate> shell) { Shell = shell.ToList(); }
        internal Polygon(IEnumerable<Coordinate> shell, IEnumerable<List<Coordinate>> holes) : this(shell) { Holes.AddRange(holes); }
        public override IList<Coordinate> Coordinates => Holes.Count == 0 ? Shell : Shell.Concat(Holes.SelectMany(h => h)).ToList();
        public override N.Geometry ToNts() => F.CreatePolygon(Ring(Shell), Holes.Select(Ring).ToArray());
        internal override IEnumerable<IList<Coordinate>> Parts => new[] { Shell }.Concat(Holes);
    }

    public class MultiPolygon : Geometry
    {
        readonly List<Polygon> _polygons;
        public MultiPolygon(IEnumerable<Polygon> polygons) { _polygons = polygons.ToList(); }
        public override IList<Coordinate> Coordinates => _polygons.SelectMany(p => p.Coordinates).ToList();
        public override int NumGeometries => _polygons.Count;
        public override IBasicGeometry GetBasicGeometryN(int n) => _polygons[n];
        public override N.Geometry ToNts() => F.CreateMultiPolygon(_polygons.Select(p => (N.Polygon)p.ToNts()).ToArray());
        internal override IEnumerable<IList<Coordinate>> Parts => _polygons.SelectMany(p => p.Parts);
    }

    public interface IEnvelope
    {
        Coordinate Minimum { get; }
        Coordinate Maximum { get; }
    }

    public class Envelope : IEnvelope
    {
        /// <summary>任意の対角 2 点から作る。</summary>
        public Envelope(Coordinate p1, Coordinate p2)
        {
            Minimum = new Coordinate(System.Math.Min(p1.X, p2.X), System.Math.Min(p1.Y, p2.Y));
            Maximum = new Coordinate(System.Math.Max(p1.X, p2.X), System.Math.Max(p1.Y, p2.Y));
        }
        public Coordinate Minimum { get; }
        public Coordinate Maximum { get; }
    }

    public static class EnvelopeExt
    {
        public static bool Contains(this IEnvelope e, Coordinate c) =>
            c.X >= e.Minimum.X && c.X <= e.Maximum.X && c.Y >= e.Minimum.Y && c.Y <= e.Maximum.Y;

        public static IPolygon ToPolygon(this IEnvelope e) => new Polygon(new[] {
            new Coordinate(e.Minimum.X, e.Minimum.Y), new Coordinate(e.Maximum.X, e.Minimum.Y),
            new Coordinate(e.Maximum.X, e.Maximum.Y), new Coordinate(e.Minimum.X, e.Maximum.Y),
            new Coordinate(e.Minimum.X, e.Minimum.Y) });
    }
}
