/*
 * Reads the port-to-dataset table into a dictionary keyed by port number. lineToHarborCell parses
 * each usable line, taking the fields from the fourth on as dataset names and dropping empty ones.
 * Names found in neither the cell dictionary nor the cell-pack dictionary are reported and
 * removed, so both dictionaries must be filled before this reader runs. Bad lines become warnings
 * and are skipped; an exception outside line parsing ends the read and returns false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CellSelect.Datas;
using CellSelect.Message;

namespace CellSelect.Readers
{
    /// <summary>
    /// ClassPort.csv（港名摘要）を読み込む。No,港名,フラグ,データセット名…
    /// No は PortList.csv の No と対応する
    /// </summary>
    public class HarborCellReader : ReaderBase
    {
        /// <summary>
        /// Index of the first dataset name. It is also the minimum field count, so a line with only
        /// a number, a name and a flag is accepted with an empty list.
        /// </summary>
        private const int COLUMN_NO_CELL_START = 3;

        public HarborCellReader() : base("ClassPort.csv")
        {
        }

        private HarborCell lineToHarborCell(string line, out string warn)
        {
            warn = string.Empty;
            string[] input = line.Split(',');

            if (input.Length < COLUMN_NO_CELL_START)
            {
                warn = string.Format(MaintenanceString.DataNumberIsWrong, line);
                return null;
            }

            try
            {
                // Example: "12,X,1,A,,B" gives No 12, Flag 1 and the names A and B; the empty
                // field between the commas is dropped. A non-numeric No or Flag throws, and the
                // exception becomes a warning naming the line.
                return new HarborCell()
                {
                    No = int.Parse(input[0]),
                    Name = input[1],
                    Flag = int.Parse(input[2]),
                    CellList = input.Skip(COLUMN_NO_CELL_START).Where(e => !string.IsNullOrEmpty(e)).ToList()
                };
            }
            catch (Exception ex)
            {
                warn = string.Format(MaintenanceString.OccuredException, line + "(" + ex.Message + ")");
                return null;
            }
        }

        protected override bool readFile(Storage storage, string filePath, IList<string> warnList)
        {
            try
            {
                using (StreamReader toReader = new StreamReader(filePath, Encoding.GetEncoding("shift_jis")))
                {
                    while (!toReader.EndOfStream)
                    {
                        var line = toReader.ReadLine();

                        if (!(string.IsNullOrWhiteSpace(line) || line[0] == '#'))
                        {
                            string dataWarn;
                            var harborCell = lineToHarborCell(line, out dataWarn);

                            if (harborCell == null)
                            {
                                warnList.Add(dataWarn);
                                continue;
                            }

                            // セルにもパックにもない名前は検索時に例外となるので警告して除く
                            var noCellList = harborCell.CellList
                                .Where(name => !storage.CellDictionary.ContainsKey(name) && !storage.CellPackDictionary.ContainsKey(name))
                                .ToList();
                            if (noCellList.Count > 0)
                            {
                                warnList.Add(string.Format(MaintenanceString.DatasetNameNotFound,
                                    string.Format("{0} : {1}", harborCell.No, string.Join(",", noCellList))));
                                // Except returns distinct elements, so repeated names in the list
                                // are also collapsed, but only on lines that contained an unknown
                                // name.
                                harborCell.CellList = harborCell.CellList.Except(noCellList).ToList();
                            }

                            // 同じ No が重複したら Add が例外となり読込み全体が失敗する
                            storage.HarborCellDictionary.Add(harborCell.No, harborCell);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                warnList.Add(string.Format(MaintenanceString.OccuredException, ex.Message));
                return false;
            }

            return true;
        }
    }
}
