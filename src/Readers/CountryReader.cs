/*
 * Loads the country list from a comma-separated file read as Shift_JIS, appending one entry per
 * valid line in file order. Blank lines and lines starting with # are skipped. Lines with fewer
 * than three fields are reported and skipped, and any extra fields are ignored. Any exception adds
 * a warning and makes readFile return false, while countries appended before it stay in the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CellSelect.Datas;
using CellSelect.Message;

namespace CellSelect.Readers
{
    /// <summary>
    /// Country.csv（国略称,日本語名,英語名）を読み込む。並びはファイル順（コンボボックスの順）
    /// </summary>
    public class CountryReader : ReaderBase
    {
        private const int COLUMN_NUM = 3;

        public CountryReader() : base("Country.csv")
        {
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

                        // line[0] is read only after the whitespace check, so an empty line never
                        // indexes out of range.
                        if (!(string.IsNullOrWhiteSpace(line) || line[0] == '#'))
                        {
                            string[] input = line.Split(',');

                            if (input.Length < COLUMN_NUM)
                            {
                                warnList.Add(string.Format(MaintenanceString.DataNumberIsWrong, line));
                                continue;
                            }

                            storage.CountryList.Add(new Country()
                            {
                                CountryNameShort = input[0],
                                CountryNameJapanese = input[1],
                                CountryNameEnglish = input[2]
                            });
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
