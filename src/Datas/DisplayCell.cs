/*
 * Displays one ordinary cell on the map. It turns the cell's index rectangle into a polygon
 * feature and its optional area table into a multi-part polygon feature. Each feature gets its
 * attribute columns from the base setDataRows. Extents and level visibility come from this one
 * cell.
 */
using DotSpatial.Data;
using DotSpatial.Topology;
using System.Collections.Generic;
using System.Linq;

namespace CellSelect.Datas
{
    public class DisplayCell : DisplayCellBase
    {
        private CellOrderIndex _cellInfo;
        private AreaTable _areaTable;

        public DisplayCell(CellOrderIndex cellInfo, AreaTable areaTable) : base(cellInfo.DataSetName)
        {
            _cellInfo = cellInfo;
            _areaTable = areaTable;
        }

        public override void AddCellFeatures(IFeatureSet featureSet)
        {
            var feature = new Feature(new Polygon(_cellInfo.Range.GetCoordList()));
            featureSet.Features.Add(feature);
            setDataRows(feature);
        }

        public override void AddAreaFeatures(IFeatureSet featureSet)
        {
            // A cell without an area table adds no area feature at all.
            if (_areaTable != null)
            {
                var shape = new Shape(FeatureType.Polygon);

                foreach (var item in _areaTable.AreaCoordList)
                {
                    // Parts with fewer than four coordinates are skipped, because a closed polygon
                    // ring repeats its first point and so needs at least four.
                    if (item.Count() < 4) continue;
                    shape.AddPart(item, CoordinateType.Regular);
                }
                var feature = new Feature(shape);
                featureSet.Features.Add(feature);
                setDataRows(feature);
            }
        }

        public override bool IsVisibleByCellLevel(IList<bool> layerVisibleList)
        {
            // Level is 1-based, so level 1 reads index 0; the list must have at least Level
            // entries.
            return layerVisibleList[this.Level - 1];
        }

        public override Extent GetExtent()
        {
            return new Extent(_cellInfo.Range.GetValues());
        }

        public override Extent GetOriginalExtent()
        {
            // Unlike GetExtent, this uses OrginalRange rather than Range.
            return new Extent(_cellInfo.OrginalRange.GetValues());
        }
    }

}
