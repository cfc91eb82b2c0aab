/*
 * Builds the cell index from CellOrderIndex.csv and fills Storage.CellDictionary, which the area,
 * pack and chart readers need before they can run. Each data line goes through lineToCellInfo,
 * which parses the update date, edition and four degree bounds. It keeps the degree bounds in
 * OrginalRange and a Web Mercator copy in Range. A malformed row becomes a warning and is skipped,
 * but an exception from the dictionary or the stream ends the whole read with false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CellSelect.Datas;
using CellSelect.Message;
using CellSelect.Util;
using DotSpatial.Projections;

namespace CellSelect.Readers
{
    public class CellOrderIndexReader : ReaderBase
    {
        /// <summary>
        /// Minimum column count: name, date, edition and the north, west, south and east bounds.
        /// Any extra columns are ignored.
        /// </summary>
        private const int COLUMN_NO_LONGITUDE_EAST = 7;

        public CellOrderIndexReader() : base("CellOrderIndex.csv")
        {
        }

        /// <summary>
        /// その列データをセル情報に変換できるか
        /// </summary>
        /// <param name="line"></param>
        /// <param name="warn"></param>
        /// <returns></returns>
        private CellOrderIndex lineToCellInfo(string line, out string warn)
        {
            warn = string.Empty;
            string[] input = line.Split(new char[] { ',' });

            // Rows with fewer than seven columns are warned about and skipped.
            if (input.Length < COLUMN_NO_LONGITUDE_EAST)
            {
                warn = string.Format(MaintenanceString.DataNumberIsWrong, line);
                return null;
            }

            try
            {
                // A blank date column becomes DateTime.MinValue. Otherwise the column must be
                // exactly eight digits (year, month, day), parsed with the current culture because
                // the provider is null.
                var cellInfo = new CellOrderIndex()
                {
                    DataSetName = input[0]
                };

                // 最終更新日
                cellInfo.IssueDateLastUpdate = string.IsNullOrWhiteSpace(input[1]) ? DateTime.MinValue
                    : DateTime.ParseExact(input[1], "yyyyMMdd", null);

                // 版
                cellInfo.Edition = int.Parse(input[2]);

                // range
                cellInfo.OrginalRange = new Range()
                {
                    North = double.Parse(input[3]),
                    West = double.Parse(input[4]),
                    South = double.Parse(input[5]),
                    East = double.Parse(input[6])
                };

                // The degree bounds stay in OrginalRange. Only the value array taken from them is
                // reprojected.
                var orgRangeValues = cellInfo.OrginalRange.GetValues();

                // numPoints 2 makes ReprojectPoints treat the four values as two x/y pairs, so the
                // order GetValues returns decides which bounds are paired as a point.
                Reproject.ReprojectPoints(orgRangeValues,
                    null,
                    KnownCoordinateSystems.Geographic.World.WGS1984,
                    ProjectionInfo.FromEpsgCode(3857),
                    0, 2);

                // Range is rebuilt from the projected values, in Web Mercator units.
                cellInfo.Range = new Range(orgRangeValues);


                return cellInfo;
            }
            catch (Exception ex)
            {
                warn = string.Format(MaintenanceString.OccuredException, line + "(" + ex.Message + ")");
                return null;
            }
        }

        protected override bool readFile(Storage storage, string filePath, IList<string> warnList)
        {
            var dict = storage.CellDictionary;
            try
            {

                using (StreamReader toReader = new StreamReader(filePath))
                {
                    while (!toReader.EndOfStream)
                    {
                        var line = toReader.ReadLine();

                        if (!(string.IsNullOrWhiteSpace(line) || line[0] == '#'))
                        {
                            string dataWarn = string.Empty;
                            var cellInfo = lineToCellInfo(line, out dataWarn);

                            if (cellInfo != null)
                            {
                                // Add is not guarded. If the dictionary rejects a dataset name
                                // that is already present, the exception ends the whole read in
                                // the outer catch.
                                dict.Add(cellInfo.DataSetName, cellInfo);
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
