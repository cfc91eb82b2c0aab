/*
 * Lists selection modes with explicit values, from None at 0 to Chart at 6.
 */
namespace CellSelect.Datas
{
    public enum CellSelectMode
    {
        None = 0,
        Map = 1,
        List = 2,
        Route = 3,
        Area = 4,
        Harbor = 5,
        Chart = 6
    }
}
