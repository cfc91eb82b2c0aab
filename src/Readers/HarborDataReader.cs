/*
 * Loads the port list into a dictionary keyed by port number, reading the file as Shift_JIS.
 * lineToHarborData splits each usable line on commas and needs at least ten fields. It parses the
 * number and scale as integers, the longitude and latitude as doubles, and the label color with
 * ColorTranslator.FromHtml. Lines that are too short or fail to parse are reported and skipped;
 * any other exception stops the read, adds a warning and returns false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using CellSelect.Datas;
using CellSelect.Message;

namespace CellSelect.Readers
{
    /// <summary>
    /// PortList.csv（港名データ）を読み込む。
    /// No,港名,読み（半角カタカナ）,読み（英字）,国,地域（RegionList の日本語名）,経度,緯度,ラベル色,縮尺
    /// </summary>
    public class HarborDataReader : ReaderBase
    {
        /// <summary>
        /// Minimum field count; fields past the tenth are ignored.
        /// </summary>
        private const int COLUMN_NUM = 10;

        public HarborDataReader() : base("PortList.csv")
        {
        }

        private HarborData lineToHarborData(string line, out string warn)
        {
            warn = string.Empty;
            string[] input = line.Split(',');

            if (input.Length < COLUMN_NUM)
            {
                warn = string.Format(MaintenanceString.DataNumberIsWrong, line);
                return null;
            }

            try
            {
                // All parsing happens inside the initializer, so the first bad field throws and no
                // partly filled entry is returned.
                return new HarborData()
                {
                    No = int.Parse(input[0]),
                    Name = input[1],
                    ReadJ = input[2],
                    ReadE = input[3],
                    Country = input[4],
                    Region = input[5],
                    Lon = double.Parse(input[6]),
                    Lat = double.Parse(input[7]),
                    LabelColor = ColorTranslator.FromHtml(input[8]),
                    Scale = int.Parse(input[9])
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
                            var harborData = lineToHarborData(line, out dataWarn);

                            // A null result means the line was rejected, and dataWarn then holds
                            // the reason.
                            if (harborData != null)
                            {
                                // 同じ No が重複したら Add が例外となり読込み全体が失敗する
                                storage.HarborDataDictionary.Add(harborData.No, harborData);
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
