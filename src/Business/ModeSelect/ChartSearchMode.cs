/*
 * Lists two chart search modes: Scale at zero, then CellLevel.
 */
namespace CellSelect.Business.ModeSelect
{
    public enum ChartSearchMode
    {
        Scale = 0,
        CellLevel,
    }
}
