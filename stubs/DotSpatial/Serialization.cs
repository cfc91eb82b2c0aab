// Stand-in for DotSpatial.Serialization: CellSelect only imports the namespace.
namespace DotSpatial.Serialization
{
    internal static class Placeholder { }
}
