/*
 * Builds the dictionary of display cells, keyed by dataset name, from the storage. Each special,
 * quadrant or pack entry becomes one or more wrapper objects. Afterwards, every remaining cell
 * that has an area becomes a plain DisplayCell entry.
 */
using CellSelect.Datas;
using DotSpatial.Data;
using DotSpatial.Topology;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CellSelect.Business.Layers
{
    public class DisplayCellBusiness
    {
        /// <summary>
        /// ストレージ領域からDisplayCell辞書を作成する
        /// </summary>
        /// <param name="storage"></param>
        /// <returns></returns>
        public static IDictionary<string, DisplayCellBase> CreateDisplayCellDict(
                                                                        Storage storage)
        {
            // 出力用
            var cellInfDict = new Dictionary<string, DisplayCellBase>();

            // パックなどに含まれる海域
            var packMemberNames = new List<string>();
            foreach (var cellPack in storage.CellPackDictionary.Values)
            {
                // Cell types other than the three listed add no entry here, but their members are
                // still recorded below.
                switch (cellPack.CellType)
                {
                    case CellType.Special:
                        // 特殊セルの場合は構成海域毎にDisplayCellに入れる
                        foreach (var elem in cellPack.InnerDatasetNameList)
                        {
                            // Adds one entry per member dataset, each carrying the pack. The
                            // member must exist in CellDictionary, while a missing area is passed
                            // as null. A repeated name makes Dictionary.Add throw.
                            cellInfDict.Add(elem, new DisplaySpecialCell(storage.CellDictionary[elem],
                                storage.AreaDictionary.ContainsKey(elem) ? storage.AreaDictionary[elem] : null, 
                                cellPack));
                        }
                        break;
                    case CellType.Quadrant:
                        // A quadrant or pack is a single entry under the pack's own name, built
                        // from the whole storage dictionaries.
                        cellInfDict.Add(cellPack.DataSetName, new DisplayQuadrantCell(cellPack, storage.CellDictionary, storage.AreaDictionary));
                        break;
                    case CellType.Pack:
                        cellInfDict.Add(cellPack.DataSetName, new DisplayPackCell(cellPack, storage.CellDictionary, storage.AreaDictionary));
                        break;
                }
                // Members of every pack, whatever its type, are recorded so they never also appear
                // as standalone DisplayCell entries.
                packMemberNames.AddRange(cellPack.InnerDatasetNameList);
            }

            // パックなどに含まれない海域
            foreach (var cell in storage.CellDictionary.Values)
            {
                // A standalone cell needs an area entry: a cell that is in no pack but has no area
                // gets no entry at all.
                if (packMemberNames.Contains(cell.DataSetName) == false
                    && storage.AreaDictionary.ContainsKey(cell.DataSetName))
                {
                    cellInfDict.Add(cell.DataSetName, new DisplayCell(cell, storage.AreaDictionary[cell.DataSetName]));
                }
            }

            // Keys are member names for special cells, pack names for quadrants and packs, and
            // dataset names for standalone cells.
            return cellInfDict;
        }
    }
}
