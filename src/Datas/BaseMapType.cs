/*
 * Lists base map sources: Shapefile at zero, then GsiMaps and OpenStreetMap.
 */
namespace CellSelect.Datas
{
    public enum BaseMapType
    {
        Shapefile = 0,
        GsiMaps,
        OpenStreetMap
    }
}
