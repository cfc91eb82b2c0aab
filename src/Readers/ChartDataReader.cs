/*
 * Reads ClassChart.csv (Shift-JIS) into Storage.ChartDataDictionary. Each row is a paper chart
 * with a number, sub number, titles, zoom, a degree bounding box and its member cell dataset
 * names. Area and cell data must already be loaded, because readFile first builds the display-cell
 * lookup from storage that intersects uses. Each chart then gets two checks: member names missing
 * from the cell index, and known members whose extent does not overlap the chart box. Each failed
 * check only adds a warning, and the chart is still stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CellSelect.Business.Layers;
using CellSelect.Datas;
using CellSelect.Message;
using CellSelect.Util;
using DotSpatial.Data;

namespace CellSelect.Readers
{
    public class ChartDataReader : ReaderBase
    {
        /// <summary>
        /// Minimum column count: the nine fixed fields. Member cell names start at index 9.
        /// </summary>
        private const int COLUMN_NO_MAX_LONGITUDE = 9;

        /// <summary>
        /// セル配列一覧
        /// </summary>
        private IDictionary<string, DisplayCellBase> _cellDict;

        public ChartDataReader() : base("ClassChart.csv")
        {
        }

        /// <summary>
        /// その列データを海図に変換できるか
        /// </summary>
        /// <param name="line"></param>
        /// <param name="warn"></param>
        /// <returns></returns>
        private ChartData lineToChartData(string line, out string warn)
        {
            warn = string.Empty;
            string[] data = line.Split(',');

            if (data.Length < COLUMN_NO_MAX_LONGITUDE)
            {
                warn = string.Format(MaintenanceString.DataNumberIsWrong, line);
                return null;
            }

            try
            {
                // Column order is chart number, sub number, Japanese title, English title, zoom,
                // then minimum latitude, minimum longitude, maximum latitude and maximum
                // longitude.
                var chartData = new ChartData()
                {
                    ChartNo = data[0],

                    SubNo = int.Parse(data[1]),

                    TitleJ = data[2],

                    TitleE = data[3],

                    Zoom = double.Parse(data[4]),

                    MinLat = double.Parse(data[5]),

                    MinLon = double.Parse(data[6]),

                    MaxLat = double.Parse(data[7]),

                    MaxLon = double.Parse(data[8]),
                };

                // Negative longitudes are moved into 0–360 so that a chart crossing 180° keeps
                // MinLon below MaxLon. For example, 170 to -170 becomes 170 to 190. The west bound
                // moves only with the east bound, so a chart across 0° (-5 to 5) stays as given.
                if (chartData.MinLon < 0 && chartData.MaxLon < 0)
                {
                    chartData.MinLon += 360;
                }

                if (chartData.MaxLon < 0)
                {
                    chartData.MaxLon += 360;
                }

                // The comparisons are strict, so a box with zero height or width is rejected. So
                // is 10 to 5, which shows minimum and maximum swapped.
                if (!(chartData.MinLat < chartData.MaxLat && chartData.MinLon < chartData.MaxLon))
                {
                    warn = string.Format(MaintenanceString.MinMaxLonLatIsUpset, line);
                    return null;
                }

                // 構成海図 設定 : 含まれてるセルのデータセット名一覧
                // ,区切りで範囲以降には含まれているセルのデータセット名が指定されている。
                chartData.CellList = data.Skip(COLUMN_NO_MAX_LONGITUDE).Where(e => !string.IsNullOrEmpty(e)).ToList();

                // Any number that fails to parse goes to the catch below, and the row becomes a
                // warning.
                return chartData;
            }
            catch (Exception ex)
            {
                warn = string.Format(MaintenanceString.OccuredException, line + "(" + ex.Message + ")");
                return null;
            }
        }

        protected override bool readFile(Storage storage, string filePath, IList<string> warnList)
        {
            // セル・データ範囲情報が読み込まれていない場合は例外
            if (storage.AreaDictionary.Count == 0 || storage.CellDictionary.Count == 0)
            {
                // Thrown before the try block, so this reaches the caller as an exception.
                throw new InvalidOperationException("先にセル・データ範囲情報が読み込まれている必要があります。");
            }
            // 表示用セル一覧を作成
            _cellDict = DisplayCellBusiness.CreateDisplayCellDict(storage);

            // _cellDict is rebuilt on every call before any row is read. intersects relies on it
            // holding this storage's cells.
            try
            {
                // ファイルを開く
                using (StreamReader toReader = new StreamReader(filePath, System.Text.Encoding.GetEncoding("shift_jis")))
                {
                    // 行を読み込み終えるまで
                    while (!toReader.EndOfStream)
                    {
                        var line = toReader.ReadLine();

                        if (!(string.IsNullOrWhiteSpace(line) || line[0] == '#'))
                        {
                            string dataWarn = string.Empty;
                            //line(csvファイル行) をChartDataクラスに変換
                            var chartData = lineToChartData(line, out dataWarn);

                            if (chartData != null)
                            {
                                // 構成海図に存在しないセルがあればwarnListに追加
                                var noCellList = new List<string>();

                                // 海図に含まれるデータセットのリストを検索する
                                foreach (var datasetName in chartData.CellList)
                                {
                                    if (!storage.CellDictionary.ContainsKey(datasetName))
                                    {
                                        // 検索対象のデータセットのリストに無いものを溜めていく
                                        noCellList.Add(datasetName);
                                    }
                                }

                                // Missing members cause only a warning. The chart is still stored,
                                // with those names left in its CellList.
                                if (noCellList.Count > 0)
                                {
                                    // ダイアログ表示内容
                                    var chartWarn = string.Format("{0}-{1}({2}) : {3}", chartData.ChartNo, chartData.SubNo,
                                        chartData.TitleJ, string.Join(",", noCellList));
                                    // The detail reads "ChartNo-SubNo(TitleJ) : names", for
                                    // example "W123-1(title) : A,B".
                                    dataWarn = string.Format(MaintenanceString.DatasetNameNotFound, chartWarn);
                                    warnList.Add(dataWarn);
                                }

                                // 海図範囲と重ならないセルの検査
                                noCellList.Clear();

                                // Only names known to the cell index are checked here, so a
                                // missing cell is reported once and not twice.
                                foreach (var datasetName in chartData.CellList)
                                {
                                    // 存在するセルのみ
                                    if (storage.CellDictionary.ContainsKey(datasetName) &&
                                        !intersects(chartData, datasetName))
                                    {
                                        noCellList.Add(datasetName);
                                    }
                                }

                                if (noCellList.Count > 0)
                                {
                                    // ダイアログ表示内容
                                    var chartWarn = string.Format("{0}-{1}({2}) : {3}", chartData.ChartNo, chartData.SubNo,
                                        chartData.TitleJ, string.Join(",", noCellList));
                                    dataWarn = string.Format(MaintenanceString.CellNotInPaperChart, chartWarn);
                                    warnList.Add(dataWarn);
                                }

                                // The key comes from GetKey. Add is unguarded, so a repeated key
                                // that the dictionary rejects stops the read in the catch.
                                storage.ChartDataDictionary.Add(chartData.GetKey(), chartData);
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
        /// 海図範囲とセルの範囲が重なるか検査
        /// </summary>
        /// <param name="chart"></param>
        /// <param name="cellName"></param>
        /// <returns></returns>
        private bool intersects(ChartData chart, string cellName)
        {
            // The array is minX, minY, maxX, maxY in chart degrees, using the longitudes as
            // shifted into 0–360 by lineToChartData.
            var extent = new Extent(
                    new[] { chart.MinLon, chart.MinLat, chart.MaxLon, chart.MaxLat });

            // A cell with no display entry counts as overlapping, so it never causes a warning.
            if (!_cellDict.ContainsKey(cellName))
                return true;

            var original = _cellDict[cellName].GetOriginalExtent();

            // The chart box is compared with whatever extent the display cell reports from
            // GetOriginalExtent.
            return extent.Intersects(original);
        }
    }
}
