/*
 * Reads RegionList.csv as Shift_JIS and adds one RegionData per valid row to
 * storage.RegionDictionary, keyed by the Japanese name. Blank lines and lines starting with '#'
 * are skipped. Rows with fewer than three fields or a non-integer sort field are warned about and
 * skipped. Any exception stops the read and gives false.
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
    /// RegionList.csv（地域名（日本語）,地域名（英語）,日本語の並び順）を読み込む。
    /// 日本語名をキーにする（PortList.csv の地域と結合される）
    /// </summary>
    public class RegionListReader : ReaderBase
    {
        private const int COLUMN_NUM = 3;

        public RegionListReader() : base("RegionList.csv")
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

                        // IsNullOrWhiteSpace is tested first, so line[0] is never read on an empty
                        // line.
                        if (!(string.IsNullOrWhiteSpace(line) || line[0] == '#'))
                        {
                            // Fields are split on every comma with no quoting, and any fields
                            // after the third are ignored.
                            string[] input = line.Split(',');
                            int sort;

                            // 並び順は int.Parse で並べ替えられるので数値でない行は除く
                            if (input.Length < COLUMN_NUM || !int.TryParse(input[2], out sort))
                            {
                                warnList.Add(string.Format(MaintenanceString.DataNumberIsWrong, line));
                                // A bad row is only skipped; reading goes on with the next line.
                                continue;
                            }

                            // 同じ地域名が重複したら Add が例外となり読込み全体が失敗する
                            storage.RegionDictionary.Add(input[0], new RegionData()
                            {
                                RegionNameJapanese = input[0],
                                RegionNameEnglish = input[1],
                                SortJapanese = input[2]
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows added before the exception stay in RegionDictionary. The exception is
                // handled here, so ReadFile sees only the false result.
                warnList.Add(string.Format(MaintenanceString.OccuredException, ex.Message));
                return false;
            }

            return true;
        }
    }
}
