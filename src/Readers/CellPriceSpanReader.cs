/*
 * Reads the first data line of CellPriceSpan.csv (Shift-JIS) as comma-separated integers and
 * appends them to Storage.CellPriceSpanList. The number of spans sets the price column count that
 * the price readers expect.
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
    /// CellPriceSpan.csv を読み込んで、Storage のデータを設定する（値段の区切りの判断用）
    /// </summary>
    public class CellPriceSpanReader : ReaderBase
    {
        /// <summary>
        /// CellPriceSpan.csv を読み込む
        /// </summary>
        public CellPriceSpanReader() : base("CellPriceSpan.csv")
        {
        }

        protected override bool readFile(Storage storage, string filePath, IList<string> warnList)
        {
            string line = string.Empty;

            try
            {
                // ファイルを開く
                using (StreamReader toReader = new StreamReader(filePath, Encoding.GetEncoding("shift_jis")))
                {
                    // 行を読み込み終えるまで
                    while (!toReader.EndOfStream)
                    {
                        line = toReader.ReadLine();
                        // コメント行や空行でない最初の行を読む
                        if (!(string.IsNullOrWhiteSpace(line) || line[0] == '#'))
                        {
                            // For example, "10,50,100" adds three spans, so each price row must
                            // then have at least 11 columns.
                            var spans = line.Split(',');
                            foreach (var span in spans)
                            {
                                // Values are appended to whatever the list already holds. If a
                                // value fails to parse, the spans added before it remain.
                                storage.CellPriceSpanList.Add(int.Parse(span));
                            }
                            // Only the first data line is used, and the rest of the file is not
                            // read.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // 他 例外
                warnList.Add(string.Format(MaintenanceString.OccuredException, line + "(" + ex.Message + ")"));
                return false;
            }

            return true;
        }

    }

}
