/*
 * Reads the APPVERSION and CELLVERSION lines of an UpdateInfo.dat file from either the
 * program-data folder or the local folder and builds an UpdateInfo from them. Both public methods
 * share readFile, which returns null whenever either version is missing, not positive, or the file
 * cannot be read or parsed.
 */
using System;
using System.IO;
using CellSelect.Datas;
using CellSelect.Util;

namespace CellSelect.Readers
{
    /// <summary>
    /// UpdateInfo.dat を読み込む
    /// </summary>
    public class UpdateInfoReader
    {
        private string _fileName = "UpdateInfo.dat";

        /// <summary>
        /// プログラムデータフォルダの UpdateInfo.dat を読み込む
        /// </summary>
        /// <returns></returns>
        public UpdateInfo ReadProgramDataFile()
        {
            // ダウンロード直後のものを再取得
            var filePath = Util.ResourceFileUtil.GetProgramDataUpdateInfoFilePath();

            return readFile(filePath);
        }

        /// <summary>
        /// ローカルデータフォルダの UpdateInfo.dat を読み込む
        /// </summary>
        /// <returns></returns>
        public UpdateInfo ReadLocalDataFile()
        {
            // ダウンロード直後のものを再取得
            var filePath = Util.ResourceFileUtil.GetLocalResourceFilePath(_fileName);

            return readFile(filePath);
        }

        private UpdateInfo readFile(string filePath)
        {
            try
            {
                int appVersion = 0, cellVersion = 0;

                using (StreamReader tr = new StreamReader(filePath))
                {
                    // 行を読み込み終えるまで
                    while (!tr.EndOfStream)
                    {
                        // A line with no comma gives a single column. If its key matches,
                        // columns[1] throws and readFile returns null. Other keys and blank lines
                        // are ignored, and a repeated key keeps its last value.
                        var columns = tr.ReadLine().Split(new char[] { ',' });

                        if (columns[0].Equals("APPVERSION"))
                            appVersion = int.Parse(columns[1]);
                        else if (columns[0].Equals("CELLVERSION"))
                            cellVersion = int.Parse(columns[1]);
                    }
                }

                // For example "APPVERSION,3" and "CELLVERSION,12" give UpdateInfo(3, 12). A zero
                // or negative value for either gives null.
                if (cellVersion > 0 && appVersion > 0)
                {
                    return new UpdateInfo(appVersion, cellVersion);
                }
            }
            catch (Exception)
            {

            }
            // Reached after any exception as well, so the caller only has to check for null.
            return null;
        }
    }
}
