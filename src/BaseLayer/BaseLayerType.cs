/*
 * Lists the base layer choices, with None as the zero value.
 */
namespace CellSelect.BaseLayer
{
    public enum BaseLayerType
    {
        None = 0,
        WorldMap,
        JapanMap,
        GsiMaps,
        OpenStreetMap
    }
}
