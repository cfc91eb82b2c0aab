/*
 * Lists route import types: None at zero, then Nss, Alpha and TKeiki.
 */
namespace CellSelect.Business
{
    public enum RouteImportType
    {
        None = 0,
        Nss,
        Alpha,
        TKeiki
    }
}
