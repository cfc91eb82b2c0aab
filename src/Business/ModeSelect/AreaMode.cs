/*
 * Lists three area modes, New, Edit and Delete, with New as zero.
 */
namespace CellSelect.Business.ModeSelect
{
    public enum AreaMode
    {
        New = 0,
        Edit,
        Delete
    }
}
