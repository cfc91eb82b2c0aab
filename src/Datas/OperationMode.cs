/*
 * Lists two operation modes: CellSelect at 0 and Cart at 1.
 */
namespace CellSelect.Datas
{
    public enum OperationMode
    {
        CellSelect = 0,
        Cart = 1
    }
}
