/*
 * Turns each AreaTable.csv row into an AreaTable that holds one or more closed polygon rings,
 * converting every point from WGS84 degrees to Web Mercator (EPSG 3857). Rows are keyed in
 * Storage.AreaDictionary by dataset name and are accepted only when that name already exists in
 * Storage.CellDictionary. The cell index has to be read first, or the reader throws. readFile
 * reads the UTF-8 default stream line by line and calls lineToAreaInfo for each data line. A row
 * that cannot be parsed becomes one warning and is skipped, and the next row is still read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CellSelect.Business.Layers;
using CellSelect.Datas;
using CellSelect.Message;
using CellSelect.Util;
using DotSpatial.Projections;
using DotSpatial.Topology;

namespace CellSelect.Readers
{
    /// <summary>
    /// AreaTable.csv を読み込んで、Storage.AreaDictionaryを設定する
    /// </summary>
    public class AreaTableReader : ReaderBase
    {
        /// <summary>
        /// Minimum column count for a row: the dataset name plus at least one token. The scan loop
        /// starts at this value minus one, which is index 1.
        /// </summary>
        private const int COLUMN_NO_COORDINATE_NUM = 2;

        /// <summary>
        /// Token that closes a row. It counts as the end only where the next ring's point count
        /// would be read; anywhere else it rejects the row.
        /// </summary>
        private const string END_NO = "9999";

        public AreaTableReader() : base("AreaTable.csv")
        {
        }

        /// <summary>
        /// その列データをAreaTableに変換できるか
        /// </summary>
        /// <param name="line"></param>
        /// <param name="warn"></param>
        /// <returns></returns>
        private AreaTable lineToAreaInfo(string line, out string warn)
        {
            warn = string.Empty;
            string[] data = line.Split(',');

            // A row with only a name, or an empty line, is rejected before any parsing.
            if (data.Length < COLUMN_NO_COORDINATE_NUM)
            {
                warn = string.Format(MaintenanceString.DataNumberIsWrong, line);
                return null;
            }

            // Row layout is name, then for each ring a point count followed by that many
            // latitude,longitude pairs, then 9999. For example "A,4,10,20,10,21,11,21,10,20,9999"
            // gives one ring of four points whose first and last pairs match. The flags below
            // switch the loop between reading a count, a latitude and a longitude.
            try
            {
                var areaTable = new AreaTable()
                {
                    DataSetName = data[0]
                };

                // データ始点フラグ ONで始点として処理を行う
                bool isStart = true;
                // 座標データ 個数
                int pointCount = 0;
                // 緯度
                double latitude = 0;
                // 経度 ONで経度のデータとして受取る
                bool isLongitude = false;
                // 座標データ
                List<Coordinate> coodinateDatas = null;
                // 座標終了フラグ
                bool areaEnd = false;

                // 座標の始点から終点まで走査する
                for (int i = COLUMN_NO_COORDINATE_NUM - 1; i < data.Length; )
                {
                    // 座標終了が見つかったらループを抜ける
                    if (string.Compare(END_NO, data[i]) == 0)
                    {
                        // The end code is accepted only between rings. So "A,9999" returns a table
                        // with no rings, and "A,4,10,9999" fails the point-count check.
                        if (isStart) // データ始点フラグ ON  設定の場合は、正常終了
                        {
                            areaEnd = true;
                            break;
                        }
                        else // 座標取得個数を満たしていない場合は、異常終了
                        {
                            warn = string.Format(MaintenanceString.NumberOfThePointIsWrong, line);
                            return null;
                        }
                    }
                    // 座標始点
                    if (isStart)
                    {
                        coodinateDatas = new List<Coordinate>();
                        // 座標取得個数
                        var isNumber = int.TryParse(data[i++], out pointCount);
                        // 4座標未満の場合はエラー
                        if (isNumber == false || pointCount < 4)
                        {
                            // A non-numeric count or a count below 4 rejects the whole row, not
                            // just the ring.
                            warn = string.Format(MaintenanceString.NumberOfThePointIsWrong, line);
                            return null;
                        }
                        isStart = false;
                        continue;
                    }

                    // ブーリア値が前回Falseなら エリア座標の緯度の取り込み
                    // Trueなら エリア座標の経度の取り込み
                    if (!isLongitude)
                    {
                        // 緯度
                        latitude = double.Parse(data[i++]);
                        isLongitude = true;
                        continue;
                    }

                    // 経度
                    double longitude = double.Parse(data[i++]);
                    // ReprojectPoints takes x before y, so the longitude goes first. The latitude
                    // was kept from the previous token.
                    double[] lonLat = new double[] { longitude, latitude };
                    // 地球の表面が球体でなく楕円であることを考慮した変換
                    Reproject.ReprojectPoints(lonLat,
                        null,
                        KnownCoordinateSystems.Geographic.World.WGS1984,
                        ProjectionInfo.FromEpsgCode(3857),
                        0, 1);

                    // The array was reprojected in place, so it now holds Web Mercator x/y and not
                    // degrees.
                    coodinateDatas.Add(new Coordinate(lonLat[0], lonLat[1]));

                    isLongitude = false;

                    // 座標の個数を満たした場合
                    if (coodinateDatas.Count >= pointCount)
                    {
                        // 始点と終点の座標が違ったら
                        if (!coodinateDatas[0].Equals(coodinateDatas[coodinateDatas.Count - 1]))
                        {
                            // The projected first and last points are compared. Identical input
                            // pairs project to equal coordinates, so a ring closes only when its
                            // first and last pairs are written the same.
                            warn = string.Format(MaintenanceString.FirstNotSameLastPos, line);
                            return null;
                        }
                        // The ring is stored as an array. Resetting isStart makes the next token
                        // either the next ring's count or 9999.
                        areaTable.AreaCoordList.Add(coodinateDatas.ToArray());
                        isStart = true;
                    }
                }

                // The columns ran out before 9999. This also happens when a count promises more
                // pairs than the row holds.
                if (areaEnd == false)
                {
                    warn = string.Format(MaintenanceString.EndCodeNotFound, line);
                    return null;
                }

                return areaTable;
            }
            catch (Exception ex)
            {
                // A non-numeric latitude or longitude lands here. The warning carries the row text
                // and the exception message.
                warn = string.Format(MaintenanceString.OccuredException, line + "(" + ex.Message + ")");
                return null;
            }
        }

        // ファイルを読み込んでストレージに設定する
        protected override bool readFile(Storage storage, string filePath, IList<string> warnList)
        {
            // セル情報が読み込まれていない場合は例外
            if (storage.CellDictionary.Count == 0)
            {
                // This is thrown outside the try block, so it reaches the caller as an exception
                // and not as a warning.
                throw new InvalidOperationException("先にセル情報が読み込まれている必要があります。");
            }

            try
            {
                // ファイルを開く
                using (StreamReader toReader = new StreamReader(filePath))
                {
                    // 行を読み込み終えるまで
                    while (!toReader.EndOfStream)
                    {
                        var line = toReader.ReadLine();

                        // Blank lines and lines that start with '#' are skipped.
                        if (!(string.IsNullOrWhiteSpace(line) || line[0] == '#'))
                        {
                            string dataWarn = string.Empty;
                            var areaInfo = lineToAreaInfo(line, out dataWarn);

                            if (areaInfo != null)
                            {
                                // An unknown dataset name only adds a warning. When a name
                                // repeats, the first row is kept and each later one adds a
                                // warning.
                                if (!storage.CellDictionary.ContainsKey(areaInfo.DataSetName))
                                {
                                    warnList.Add(string.Format(MaintenanceString.DatasetNameNotFound, areaInfo.DataSetName));
                                }
                                else if (storage.AreaDictionary.ContainsKey(areaInfo.DataSetName))
                                {
                                    warnList.Add(string.Format(MaintenanceString.DatasetNameDuplicate, areaInfo.DataSetName));
                                }
                                else
                                {
                                    storage.AreaDictionary.Add(areaInfo.DataSetName, areaInfo);
                                }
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
                // An I/O failure stops the read. Areas already added stay in storage, and false is
                // returned.
                warnList.Add(string.Format(MaintenanceString.OccuredException, ex.Message));
                return false;
            }

            return true;
        }

    }
}
