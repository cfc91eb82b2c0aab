/*
 * Lists output file types: Xml at zero, then Excel.
 */
namespace CellSelect.Datas
{
    public enum OutputCellSelectFileType
    {
        Xml = 0,
        Excel
    }
}
