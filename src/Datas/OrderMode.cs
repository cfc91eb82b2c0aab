/*
 * Lists order modes: New at zero, then Renewal and Add.
 */
namespace CellSelect.Datas
{
    public enum OrderMode
    {
        New = 0,
        Renewal,
        Add,
    }
}
