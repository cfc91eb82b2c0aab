using DotSpatial.Projections;

namespace CellSelect.Util
{
    /// <summary>
    /// 地図で使う座標系
    /// </summary>
    public static class ProjectionUtil
    {
        /// <summary>
        /// 緯度経度（WGS84）
        /// </summary>
        public static readonly ProjectionInfo WGS84 = KnownCoordinateSystems.Geographic.World.WGS1984;

        /// <summary>
        /// Webメルカトル（EPSG:3857）。読込み側と同じ投影
        /// </summary>
        public static readonly ProjectionInfo WebMerc = ProjectionInfo.FromEpsgCode(3857);
    }
}
