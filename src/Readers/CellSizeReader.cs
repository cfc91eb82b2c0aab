/*
 * Reads CellSize.csv (Shift-JIS) into Storage.CellSizeDictionary, keyed by dataset name, with the
 * size kept as a plain string. lineToCellSize checks the column count and copies the first two
 * columns. readFile adds each parsed row, and a short row becomes a warning.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CellSelect.Datas;
using CellSelect.Message;

namespace CellSelect.Readers
{
    public class CellSizeReader : ReaderBase
    {
        /// <summary>
        /// Minimum column count: dataset name and size text. Any further columns are ignored.
        /// </summary>
        private const int COLUMN_NO_CELL_SIZE = 2;

        public CellSizeReader() : base("CellSize.csv")
        {
        }

        /// <summary>
        /// その列データを海図単位に変換できるか
        /// </summary>
        /// <param name="line"></param>
        /// <param name="warn"></param>
        /// <returns></returns>
        private CellSize lineToCellSize(string line, out string warn)
        {
            warn = string.Empty;
            string[] input = line.Split(',');

            // A row with a single column, or with no comma, is rejected with a warning.
            if (input.Length < COLUMN_NO_CELL_SIZE)
            {
                warn = string.Format(MaintenanceString.DataNumberIsWrong, line);
                return null;
            }

            try
            {
                // 海図単位情報に変換
                return new CellSize()
                {
                    DataSetName = input[0],

                    CellSizeInfo = input[1]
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
                // ファイルを開く
                using (StreamReader toReader = new StreamReader(filePath, Encoding.GetEncoding("shift_jis")))
                {
                    // 行を読み込み終えるまで
                    while (!toReader.EndOfStream)
                    {
                        var line = toReader.ReadLine();

                        if (!(string.IsNullOrWhiteSpace(line) || line[0] == '#'))
                        {
                            string dataWarn = string.Empty;
                            var cellSize = lineToCellSize(line, out dataWarn);

                            if (cellSize != null)
                            {
                                // Add is unguarded. If the dictionary rejects a repeated dataset
                                // name, the read stops through the outer catch and returns false.
                                storage.CellSizeDictionary.Add(cellSize.DataSetName, cellSize);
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
                warnList.Add(string.Format(MaintenanceString.OccuredException, ex.Message));
                return false;
            }

            return true;
        }
    }
}
