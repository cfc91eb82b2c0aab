// Stand-in for DotSpatial.Projections (DotSpatial 1.9): only WGS84 degrees and EPSG:3857
// (spherical Web Mercator), which is all CellSelect converts between.
using System;
using DotSpatial.Projections.GeographicCategories;

namespace DotSpatial.Projections
{
    public class ProjectionInfo
    {
        internal int Epsg;
        static readonly ProjectionInfo WebMerc = new ProjectionInfo { Epsg = 3857 };
        /// <summary>
        /// Any code other than 3857 gives an object that ReprojectPoints treats as WGS84 degrees;
        /// DotSpatial builds the full projection for the EPSG code.
        /// </summary>
        public static ProjectionInfo FromEpsgCode(int code) => code == 3857 ? WebMerc : new ProjectionInfo { Epsg = code };
    }

    public static class KnownCoordinateSystems
    {
        public static GeographicSystems Geographic { get; } = new GeographicSystems();
    }

    public class GeographicSystems
    {
        public World World { get; } = new World();
    }

    public static class Reproject
    {
        const double R = 6378137;

        /// <summary>xy の (x, y) 組を startIndex 組目から numPoints 組、その場で変換する。</summary>
        public static void ReprojectPoints(double[] xy, double[] z, ProjectionInfo source, ProjectionInfo dest, int startIndex, int numPoints)
        {
            if (source.Epsg == dest.Epsg) return;
            for (int i = startIndex * 2; i < (startIndex + numPoints) * 2; i += 2)
            {
                if (dest.Epsg == 3857)
                {
                    xy[i] = R * xy[i] * Math.PI / 180;
                    xy[i + 1] = R * Math.Log(Math.Tan(Math.PI / 4 + xy[i + 1] * Math.PI / 360));
                }
                else
                {
                    xy[i] = xy[i] / R * 180 / Math.PI;
                    xy[i + 1] = (2 * Math.Atan(Math.Exp(xy[i + 1] / R)) - Math.PI / 2) * 180 / Math.PI;
                }
            }
        }
    }
}

namespace DotSpatial.Projections.GeographicCategories
{
    public class World
    {
        public ProjectionInfo WGS1984 { get; } = new ProjectionInfo { Epsg = 4326 };
    }
}
