/*
 * Displays a pack made of several inner cells. The pack draws each inner cell as its own feature
 * and each inner area table as its own feature. The features are labelled with the child's name
 * and level but the pack's CellName. Visibility, purchase checks, order names and cell counts all
 * look at the children, not the pack's own name. The extent is the bounding box of the children's
 * ranges and is cached after the first call.
 */
using DotSpatial.Data;
using DotSpatial.Topology;
using System.Collections.Generic;
using System.Linq;

namespace CellSelect.Datas
{
    public class DisplayPackCell : DisplayCellBase, IParentCell
    {
        /// <summary>
        /// The pack reports level 0; level visibility is decided from its children instead.
        /// </summary>
        public override int Level { get { return 0; } }
        public override string Country
        {
            get
            {
                // The country is the first two characters of the first child's name, cached once
                // found.
                if (_country == null)
                {
                    if (_cellList.Count > 0 && _cellList[0].DataSetName.Length >= 2)
                    {
                        _country = _cellList[0].DataSetName.Substring(0, 2);
                    }
                    else
                    {
                        // With no children, or a first name shorter than two characters, "" is
                        // returned without caching, so the next call tries again.
                        return "";
                    }
                }
                return _country;
            }
        }

        private IList<CellOrderIndex> _cellList;
        private IList<AreaTable> _areaList;
        private Range _range;

        public DisplayPackCell(CellPack pack, IDictionary<string, CellOrderIndex> cellDict, IDictionary<string, AreaTable> areaDict) : base(pack.DataSetName)
        {
            _cellList = new List<CellOrderIndex>();
            _areaList = new List<AreaTable>();

            foreach (var innerDataset in pack.InnerDatasetNameList)
            {
                // Every inner name must be in cellDict or the indexer throws; area tables are
                // optional and simply skipped when absent.
                _cellList.Add(cellDict[innerDataset]);
                if (areaDict.ContainsKey(innerDataset))
                {
                    _areaList.Add(areaDict[innerDataset]);
                }
            }
        }

        public override void AddCellFeatures(IFeatureSet featureSet)
        {
            foreach (var cell in _cellList)
            {
                var feature = new Feature(new Polygon(cell.Range.GetCoordList()));
                featureSet.Features.Add(feature);
                // Uses the two-argument overload, so DataSetName, level and country come from the
                // child while CellName stays the pack's name.
                setDataRows(feature, cell);
            }
        }

        public override void AddAreaFeatures(IFeatureSet featureSet)
        {
            foreach (var areaInfo in _areaList)
            {
                var shape = new Shape(FeatureType.Polygon);

                foreach (var item in areaInfo.AreaCoordList)
                {
                    if (item.Count() < 4) continue;
                    shape.AddPart(item, CoordinateType.Regular);
                }
                var feature = new Feature(shape);
                featureSet.Features.Add(feature);
                setDataRows(feature, areaInfo);
            }
        }

        /// <summary>
        /// This overload, not the base one, labels pack features, so clicking a feature can
        /// identify both the child and the pack.
        /// </summary>
        public void setDataRows(Feature feature, CellBase child)
        {
            feature.DataRow["DataSetName"] = child.DataSetName;
            feature.DataRow["CellName"] = DataSetName;
            feature.DataRow["CellLevel"] = child.Level;
            feature.DataRow["Country"] = child.Country;
        }

        /// <summary>
        /// Visible when any child's level flag is on; a pack with no children is never visible.
        /// </summary>
        public override bool IsVisibleByCellLevel(IList<bool> layerVisibleList)
        {
            foreach (var item in _cellList)
            {
                if (layerVisibleList[item.Level - 1]) return true;
            }
            return false;
        }
        /// <summary>
        /// Hidden as soon as any one child is purchased, which is stricter than the base check on
        /// the pack's own name.
        /// </summary>
        public override bool IsVisibleByPurchasedCell(IList<string> purchasedCell)
        {
            foreach (var item in _cellList)
            {
                if (purchasedCell.Contains(item.DataSetName)) return false;//黄色い海区の海区図なら非表示
            }
            return true;
        }

        public override Extent GetExtent()
        {
            // Computed once and cached in _range; changing a child's Range later does not update
            // the pack extent.
            if (_range == null)
            {
                // Sentinels start inverted so the first child sets all four sides; with no
                // children they stay at double.MaxValue and double.MinValue.
                var tmpRange = new Range();
                tmpRange.East = double.MinValue;
                tmpRange.North = double.MinValue;
                tmpRange.West = double.MaxValue;
                tmpRange.South = double.MaxValue;

                // Grows the box outward, for example children spanning West 130 to East 131 and
                // West 132 to East 134 give West 130, East 134.
                foreach (var item in _cellList)
                {
                    if (tmpRange.East < item.Range.East) tmpRange.East = item.Range.East;
                    if (tmpRange.North < item.Range.North) tmpRange.North = item.Range.North;
                    if (tmpRange.West > item.Range.West) tmpRange.West = item.Range.West;
                    if (tmpRange.South > item.Range.South) tmpRange.South = item.Range.South;
                }
                _range = tmpRange;
            }
            return new Extent(_range.GetValues());
        }

        public override Extent GetOriginalExtent()
        {
            // Same bounding box as GetExtent but over OrginalRange, and recomputed on every call
            // rather than cached.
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

        /// <summary>
        /// Orders are placed per child, so this lists every child's name rather than the pack's.
        /// </summary>
        public override IList<string> GetDataSetNameForOrder()
        {
            var datasetNameList = new List<string>();
            foreach (var item in _cellList)
            {
                datasetNameList.Add(item.DataSetName);
            }
            return datasetNameList;
        }

        /// <summary>
        /// Linear scan over the children by exact name match.
        /// </summary>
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
        /// <summary>
        /// 発注書で必要なセル数
        /// </summary>
        /// <returns></returns>
        public override int GetCellCount()
        {
            // Matches GetDataSetNameForOrder, one per child.
            return _cellList.Count;
        }
    }
}
