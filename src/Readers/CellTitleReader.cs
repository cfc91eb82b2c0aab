/*
 * Reads CellTitleList.csv (Shift-JIS) into Storage.TitleDictionary, giving each dataset name its
 * English and Japanese titles. readFile passes each data line to lineToCellTitle, stores the
 * result, and turns a short row into a warning.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CellSelect.Datas;
using CellSelect.Message;

namespace CellSelect.Readers
{
    public class CellTitleReader : ReaderBase
    {
        /// <summary>
        /// Minimum column count: name, English title, Japanese title. The constant is named after
        /// the last of these.
        /// </summary>
        private const int COLUMN_NO_TITLE_J = 3;

        public CellTitleReader() : base("CellTitleList.csv")
        {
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
                            var cellTitle = lineToCellTitle(line, out dataWarn);

                            if (cellTitle != null)
                            {
                                // Add is unguarded. If the dictionary rejects a repeated dataset
                                // name, the whole read stops in the catch and returns false.
                                storage.TitleDictionary.Add(cellTitle.DataSetName, cellTitle);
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

        /// <summary>
        /// その列データを海図名に変換できるか
        /// </summary>
        /// <param name="line"></param>
        /// <param name="warn"></param>
        /// <returns></returns>
        private CellTitle lineToCellTitle(string line, out string warn)
        {
            warn = string.Empty;
            string[] input = line.Split(',');

            // A row that is too short becomes a warning, and the read goes on with the next line.
            if (input.Length < COLUMN_NO_TITLE_J)
            {
                warn = string.Format(MaintenanceString.DataNumberIsWrong, line);
                return null;
            }

            // The English title comes before the Japanese title in the file.
            try
            {
                // 海図名情報に変換
                return new CellTitle()
                {
                    DataSetName = input[0],

                    TitleE = input[1],

                    TitleJ = input[2]
                };
            }
            catch (Exception ex)
            {
                warn = string.Format(MaintenanceString.OccuredException, line + "(" + ex.Message + ")");
                return null;
            }

        }

    }
}
