/*
 * Parses the cell price CSV (Shift-JIS) shared by the standard and user price readers. The first
 * data line is the withholding tax; each later row is one price entry for a country, with one
 * price per span in Storage.CellPriceSpanList. The base class creates the country entry, builds a
 * CellPriceInfo and hands it to setCellPrice, which the subclass implements to decide how the
 * entry is stored. The span reader must run first, because the span count sets the number of
 * columns a row needs.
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
    /// CellPrice.csv を読み込んで、Storage のデータを設定する共通部分だけの基底クラス
    /// </summary>
    public abstract class CellPriceReaderBase : ReaderBase
    {
        /// <summary>
        /// Fixed columns before the prices: country, order, Japanese title, English title, three
        /// flags and cell size.
        /// </summary>
        private const int COLUMN_NO_CELL_SIZE = 8;

        /// <summary>
        /// When true, a missing file counts as success and storage is left unchanged.
        /// </summary>
        protected bool isNoErrorDespiteFileNotFound = false;

        /// <summary>
        /// Hides the base class member of the same name and supplies the file name to the base
        /// constructor.
        /// </summary>
        private new const string DEFAULT_READ_FILE_PATH = "CellPrice.csv";

        /// <summary>
        /// CellPrice.csv を読み込む
        /// </summary>
        public CellPriceReaderBase() : base(DEFAULT_READ_FILE_PATH)
        {
        }

        protected override bool readFile(Storage storage, string filePath, IList<string> warnList)
        {
            // Holds the line being processed, so the catch can name it in the warning.
            string line = string.Empty;

            if (isNoErrorDespiteFileNotFound && !File.Exists(filePath))
            {
                return true;
            }

            try
            {
                // Data lines are collected first, so that index 0 can be taken as the tax line. A
                // file with no data lines makes lineList[0] throw, which the catch turns into a
                // warning and false.
                var lineList = new List<string>();
                // ファイルを開く
                using (StreamReader toReader = new StreamReader(filePath, Encoding.GetEncoding("shift_jis")))
                {
                    // 行を読み込み終えるまで
                    while (!toReader.EndOfStream)
                    {
                        line = toReader.ReadLine();

                        if (!(string.IsNullOrWhiteSpace(line) || line[0] == '#'))
                        {
                            lineList.Add(line);
                        }
                    }
                }

                // ファイル先頭は源泉徴収税項目行
                storage.Tax = int.Parse(lineList[0]);

                for (int i = 1; i < lineList.Count; i++)
                {
                    line = lineList[i];
                    string[] data = lineList[i].Split(new char[] { ',' });

                    // The required width grows with the spans. For example, three spans need at
                    // least 11 columns. A short row is warned about and skipped, and the read
                    // continues.
                    if (data.Length < COLUMN_NO_CELL_SIZE + storage.CellPriceSpanList.Count)
                    {
                        warnList.Add(string.Format(MaintenanceString.DataNumberIsWrong, line));
                        continue;
                    }

                    var countryName = data[0];
                    // A country entry is created the first time its name appears. Rows for one
                    // country may be spread across the file.
                    if (!storage.CellPriceDictionary.ContainsKey(countryName))
                    {
                        var cellPriceCountry = new CellPriceCountry()
                        {
                            CountryName = countryName
                        };

                        storage.CellPriceDictionary.Add(countryName, cellPriceCountry);
                    }

                    // Every column from index 8 on becomes a price, including any beyond the span
                    // count. One non-integer value ends the whole read, and rows already handled
                    // stay applied.
                    var cellPrice = new CellPriceInfo()
                    {
                        Order = int.Parse(data[1]),
                        TitleJ = data[2],
                        TitleE = data[3],
                        InstitutionFlag = int.Parse(data[4]),
                        UpdatePriceFlag = int.Parse(data[5]),
                        SetPriceFlag = int.Parse(data[6]),
                        CellSize = data[7],
                        CellPrices = data.Skip(COLUMN_NO_CELL_SIZE).Select(x => int.Parse(x)).ToList()
                    };

                    setCellPrice(storage, countryName, cellPrice);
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

        protected abstract void setCellPrice(Storage storage, string countryName, CellPriceInfo cellPrice);
    }
}
