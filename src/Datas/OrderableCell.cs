/*
 * Chart object tying together a cell type, its area table and order index, with a parent cell and
 * a list of child cells.
 */
using DotSpatial.Data;
using DotSpatial.Topology;
using System.Collections.Generic;

namespace CellSelect.Datas
{
    /// <summary>
    /// 海図オブジェクト
    /// </summary>
    public class OrderableCell : CellBase
    {
        public CellType CellType { get; set; }
        public AreaTable AreaTable { get; set; }
        public CellOrderIndex CellOrderIndex { get; set; }
        public OrderableCell ParentCell { get; set; }

        public List<OrderableCell> ChildCellList { get; set; }

    }
}
