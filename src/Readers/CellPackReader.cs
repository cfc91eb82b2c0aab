/*
 * Reads CellPackList.csv and stores each pack in Storage.CellPackDictionary, keyed by pack name.
 * Each pack has a type and a list of member dataset names. lineToCellPack parses a row. readFile
 * then checks every member against Storage.CellDictionary, so the cell index must be loaded first.
 * A pack with any unknown member is not stored; instead one warning lists all of its missing
 * names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CellSelect.Datas;
using CellSelect.Message;

namespace CellSelect.Readers
{
    public class CellPackReader : ReaderBase
    {
        /// <summary>
        /// Minimum column count. Member names start at index 3, and the third column (index 2) is
        /// not read by this reader.
        /// </summary>
        private const int COLUMN_NO_CELL_PRICE = 3;

        public CellPackReader() : base("CellPackList.csv")
        {
        }

        protected override bool readFile(Storage storage, string filePath, IList<string> warnList)
        {
            // セル情報が読み込まれていない場合は例外
            if (storage.CellDictionary.Count == 0)
            {
                // Thrown before the try block, so the caller gets the exception and no warning.
                throw new InvalidOperationException("先にセル情報が読み込まれている必要があります。");
            }

            try
            {
                // ファイルを開く
                using (StreamReader toReader = new StreamReader(filePath))
                {
                    // 行を読み込み終えるまで
                    while (!toReader.EndOfStream)
                    {
                        var line = toReader.ReadLine();

                        if (!(string.IsNullOrWhiteSpace(line) || line[0] == '#'))
                        {
                            string dataWarn = string.Empty;
                            var cellPack = lineToCellPack(line, out dataWarn);

                            if (cellPack != null)
                            {
                                var noCellList = new List<string>();

                                foreach (var datasetName in cellPack.InnerDatasetNameList)
                                {
                                    if (!storage.CellDictionary.ContainsKey(datasetName))
                                    {
                                        noCellList.Add(datasetName);
                                    }
                                }

                                // A pack is stored only when all its members are known. A pack
                                // that lists no members passes this check and is stored.
                                if (noCellList.Count == 0)
                                {
                                    // A repeated pack name reaches Add. If the dictionary rejects
                                    // it, the read stops through the outer catch and returns
                                    // false.
                                    storage.CellPackDictionary.Add(cellPack.DataSetName, cellPack);
                                }
                                else
                                {
                                    // The warning detail reads, for example, "P1 : A,B" for pack
                                    // P1 missing cells A and B.
                                    string packWarn = string.Format("{0} : {1}", cellPack.DataSetName,
                                        string.Join(",", noCellList));
                                    dataWarn = string.Format(MaintenanceString.DatasetNameNotFound, packWarn);
                                    warnList.Add(dataWarn);
                                }
                            }
                            else
                            {
                                warnList.Add(dataWarn);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // 他 例外
                warnList.Add(string.Format(MaintenanceString.OccuredException, ex.Message));
                return false;
            }

            return true;
        }

        /// <summary>
        /// その列データをセルパックに変換できるか
        /// </summary>
        /// <param name="line"></param>
        /// <param name="warn"></param>
        /// <returns></returns>
        private CellPack lineToCellPack(string line, out string warn)
        {
            warn = string.Empty;
            string[] input = line.Split(new char[] { ',' });

            if (input.Length < COLUMN_NO_CELL_PRICE)
            {
                warn = string.Format(MaintenanceString.DataNumberIsWrong, line);
                return null;
            }

            try
            {
                var cellPack = new CellPack()
                {
                    DataSetName = input[0]
                };

                // The match is exact and case-sensitive, so "pack", a blank type or any other word
                // becomes Quadrant.
                switch (input[1])
                {
                    case "Pack":
                        cellPack.CellType = CellType.Pack;
                        break;

                    case "Special":
                        cellPack.CellType = CellType.Special;
                        break;
                    default:
                        cellPack.CellType = CellType.Quadrant;
                        break;
                }

                // Empty columns, such as those left by trailing commas, are dropped. Names keep
                // their file order, and repeated names are not removed.
                cellPack.InnerDatasetNameList = input.Skip(COLUMN_NO_CELL_PRICE).Where(e => !string.IsNullOrEmpty(e)).ToList();

                return cellPack;
            }
            catch (Exception ex)
            {
                warn = string.Format(MaintenanceString.OccuredException, line + "(" + ex.Message + ")");
                return null;
            }
        }
    }
}
