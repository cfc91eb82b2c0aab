/*
 * Holds column-name strings for cell data: cell name, data set name, level and country. It also
 * names the flags for purchased, selected, current and cart cells.
 */
namespace CellSelect.Constants
{
    public static class DatasetColumn
    {
        public const string CELL_NAME = "CellName";
        public const string DATA_SET_NAME = "DataSetName";
        public const string CELL_LEVEL = "CellLevel";
        public const string COUNTRY = "Country";
        public const string PURCHASED = "Purchased";
        public const string SELECTED = "Selected";
        public const string CURRENT = "Current";
        public const string CART = "Cart";
    }
}
