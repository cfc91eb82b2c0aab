/*
 * Lists cell kinds with explicit values, from Cell at 0 to Special at 5.
 */
namespace CellSelect.Datas
{
    public enum CellType
    {
        Cell = 0,
        ChildCell = 1,
        VirtualQuadrant = 2,
        Quadrant = 3,
        Pack = 4,
        Special = 5,
    }
}
