using DotSpatial.Controls;

namespace CellSelect
{
    /// <summary>
    /// 180 度線をまたぐ表示用のマップ。動作は Map と同じ。
    /// </summary>
    public class CSDatelineCrossingMap : Map
    {
    }
}
