/*
 * Plain record of one order row: a label, how many cells it covers and their summed price.
 */
using DotSpatial.Data;

namespace CellSelect.Datas
{
    public class OrderCellInfo
    {
        public string Label { get; set; }
        public int Count { get; set; }        // セル数
        public int TotalPrice { get; set; }   // 合計価格
    }
}
