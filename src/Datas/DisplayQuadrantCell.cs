/*
 * Displays a group of inner cells as a single quadrant. Unlike a pack, it draws one rectangle
 * covering all children and merges every child's area parts into one shape. Visibility by level
 * uses the quadrant's own Level. Purchase checks, order names and cell count come from the base
 * class, so they use the quadrant's own name and count 1. The covering box is computed lazily from
 * the children's ranges and cached.
 */
using DotSpatial.Data;
using DotSpatial.Topology;
using System.Collections.Generic;
using System.Linq;

namespace CellSelect.Datas
{
    public class DisplayQuadrantCell : DisplayCellBase, IParentCell
    {
        private Range _range;
        private IList<CellOrderIndex> _cellList;
        private IList<AreaTable> _areaList;

        /// <summary>
        /// The bounding box is built on first read and then cached, so later changes to the
        /// children's ranges are not reflected.
        /// </summary>
        public Range Range
        {
            get
            {
                if (_range == null)
                {
                    var tmpRange = new Range();
                    tmpRange.East = double.MinValue;
                    tmpRange.West = double.MaxValue;
                    tmpRange.North = double.MinValue;
                    tmpRange.South = double.MaxValue;

                    // For example, children with South 30 and 31 and North 31 and 32 give South 30
                    // and North 32.
                    foreach (var item in _cellList)
                    {
                        if (tmpRange.West > item.Range.West) tmpRange.West = item.Range.West;
                        if (tmpRange.East < item.Range.East) tmpRange.East = item.Range.East;
                        if (tmpRange.North < item.Range.North) tmpRange.North = item.Range.North;
                        if (tmpRange.South > item.Range.South) tmpRange.South = item.Range.South;
                    }
                    _range = tmpRange;
                }
                return _range;
            }
            private set { _range = value; }
        }

        public DisplayQuadrantCell(CellPack pack, IDictionary<string, CellOrderIndex> cellDict, IDictionary<string, AreaTable> areaDict) : base(pack.DataSetName)
        {
            _cellList = new List<CellOrderIndex>();
            _areaList = new List<AreaTable>();

            foreach (var innerDataset in pack.InnerDatasetNameList)
            {
                // Every inner name must be in cellDict or the indexer throws; children without an
                // area table add no area parts.
                _cellList.Add(cellDict[innerDataset]);
                if (areaDict.ContainsKey(innerDataset))
                {
                    _areaList.Add(areaDict[innerDataset]);
                }
            }
        }

        public override void AddCellFeatures(IFeatureSet featureSet)
        {
            // One feature for the whole quadrant, labelled through the base setDataRows with the
            // quadrant's own name.
            var feature = new Feature(new Polygon(this.Range.GetCoordList()));
            featureSet.Features.Add(feature);
            setDataRows(feature);
        }
        public override void AddAreaFeatures(IFeatureSet featureSet)
        {
            // All children's parts go into this one shape, so the quadrant adds a single area
            // feature. That feature is added even when there are no area tables.
            var shape = new Shape(FeatureType.Polygon);

            foreach (var areaInfo in _areaList)
            {
                foreach (var item in areaInfo.AreaCoordList)
                {
                    if (item.Count() < 4) continue;
                    shape.AddPart(item, CoordinateType.Regular);
                }
            }
            var feature = new Feature(shape);

            featureSet.Features.Add(feature);
            setDataRows(feature);
        }

        public override bool IsVisibleByCellLevel(IList<bool> layerVisibleList)
        {
            // Uses the quadrant's own Level, which this class does not override, rather than
            // checking each child.
            return layerVisibleList[this.Level - 1];
        }

        public override Extent GetExtent()
        {
            return new Extent(this.Range.GetValues());
        }
        public override Extent GetOriginalExtent()
        {
            // Recomputed on every call from OrginalRange, unlike Range, which is cached.
            var tmpRange = new Range();
            tmpRange.East = double.MinValue;
            tmpRange.West = double.MaxValue;
            tmpRange.North = double.MinValue;
            tmpRange.South = double.MaxValue;

            foreach (var item in _cellList)
            {
                if (tmpRange.West > item.OrginalRange.West) tmpRange.West = item.OrginalRange.West;
                if (tmpRange.East < item.OrginalRange.East) tmpRange.East = item.OrginalRange.East;
                if (tmpRange.North < item.OrginalRange.North) tmpRange.North = item.OrginalRange.North;
                if (tmpRange.South > item.OrginalRange.South) tmpRange.South = item.OrginalRange.South;
            }
            return new Extent(tmpRange.GetValues());
        }

        public bool IsInclude(string dataSetName)
        {
            foreach (var item in _cellList)
            {
                if (item.DataSetName == dataSetName)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
