/*
 * Reads ColorDefines.csv (UTF-8 default) into a new ColorDefines that replaces
 * Storage.ColorDefines only after the whole file has been read. Each row names a colour slot, a
 * 1-based level and an ARGB colour, and is written into the matching list. Short rows are warned
 * about and skipped. Any parse or range error stops the read, and the colours already in storage
 * stay in place.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using CellSelect.Datas;
using CellSelect.Message;
using CellSelect.Util;


namespace CellSelect.Readers
{
    public class ColorDefinesReader : ReaderBase
    {
        /// <summary>
        /// Minimum column count: name, level, alpha, red, green, blue.
        /// </summary>
        private const int COLUMN_NO_B = 6;

        public ColorDefinesReader() : base("ColorDefines.csv")
        {
        }

        protected override bool readFile(Storage storage, string filePath, IList<string> warnList)
        {
            // Holds the current line, so the catch can name it in the warning.
            string line = string.Empty;

            try
            {
                // ファイルを開く
                using (StreamReader toReader = new StreamReader(filePath))
                {
                    // Slots that no row sets keep whatever a new ColorDefines holds.
                    var colorDefines = new ColorDefines();

                    // 行を読み込み終えるまで
                    while (!toReader.EndOfStream)
                    {
                        line = toReader.ReadLine();

                        if (!(string.IsNullOrWhiteSpace(line) || line[0] == '#'))
                        {
                            string[] values = line.Split(',');

                            // A short row only adds a warning. Reading continues with the next
                            // line.
                            if (values.Length < COLUMN_NO_B)
                            {
                                warnList.Add(string.Format(MaintenanceString.DataNumberIsWrong, line));
                            }
                            else
                            {
                                var name = values[0];
                                // The level is 1-based, so level 1 writes index 0 of the chosen
                                // list.
                                var level = int.Parse(values[1]);
                                // The first value is alpha, then red, green and blue. Values
                                // outside 0 to 255 make FromArgb throw ArgumentException, which
                                // ends the read.
                                var color = Color.FromArgb(int.Parse(values[2])
                                    , int.Parse(values[3]), int.Parse(values[4])
                                    , int.Parse(values[5]));

                                // Names match exactly and are case-sensitive. An unknown name is
                                // ignored with no warning, and a later row for the same name and
                                // level overwrites the earlier one.
                                if (name.Equals("InCartOutline"))
                                {
                                    colorDefines.InCartOutlineList[level - 1] = color;
                                }
                                else if (name.Equals("InCartFill"))
                                {
                                    colorDefines.InCartFillList[level - 1] = color;
                                }
                                else if (name.Equals("CellCheckedOutline"))
                                {
                                    colorDefines.CellCheckedOutlineList[level - 1] = color;
                                }
                                else if (name.Equals("CellCheckedFill"))
                                {
                                    colorDefines.CellCheckedFillList[level - 1] = color;
                                }
                                else if (name.Equals("ClickedOutline"))
                                {
                                    colorDefines.ClickedOutlineList[level - 1] = color;
                                }
                                else if (name.Equals("ClickedFill"))
                                {
                                    colorDefines.ClickedFillList[level - 1] = color;
                                }
                                else if (name.Equals("OtherCheckedOutline"))
                                {
                                    colorDefines.OtherCheckedOutlineList[level - 1] = color;
                                }
                                else if (name.Equals("OtherCheckedFill"))
                                {
                                    colorDefines.OtherCheckedFillList[level - 1] = color;
                                }
                                else if (name.Equals("DefaultOutline"))
                                {
                                    colorDefines.DefaultOutlineList[level - 1] = color;
                                }
                                else if (name.Equals("DefaultFill"))
                                {
                                    colorDefines.DefaultFillList[level - 1] = color;
                                }
                                else if (name.Equals("AreaOutline"))
                                {
                                    colorDefines.AreaOutlineList[level - 1] = color;
                                }
                                else if (name.Equals("AreaFill"))
                                {
                                    colorDefines.AreaFillList[level - 1] = color;
                                }
                                else if (name.Equals("PurchasedOutline"))
                                {
                                    colorDefines.PurchasedOutlineList[level - 1] = color;
                                }
                                else if (name.Equals("PurchasedFill"))
                                {
                                    colorDefines.PurchasedFillList[level - 1] = color;
                                }
                            }
                        }
                    }

                    // 読み込んだ色定義を設定
                    storage.ColorDefines = colorDefines;
                }
            }
            catch (Exception ex)
            {
                // This is reached before the new definitions are assigned, so Storage.ColorDefines
                // keeps its previous value.
                warnList.Add(string.Format(MaintenanceString.OccuredException, line + "(" + ex.Message + ")"));
                return false;
            }

            return true;
        }
    }
}
