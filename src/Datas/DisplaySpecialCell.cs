/*
 * A DisplayCell that also keeps the CellPack it was created with; drawing, extents and visibility
 * come unchanged from DisplayCell.
 */
using DotSpatial.Data;
using DotSpatial.Topology;

namespace CellSelect.Datas
{
    public class DisplaySpecialCell : DisplayCell
    {
        private CellPack _parent;

        public DisplaySpecialCell(CellOrderIndex cellInfo, AreaTable areaTable, CellPack pack) : base(cellInfo, areaTable)
        {
            _parent = pack;
        }
    }
}
