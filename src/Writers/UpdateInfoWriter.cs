/*
 * Writes the program-data UpdateInfo.dat as two "key,value" lines, the app version and then the
 * cell version. The folder is created first and any existing file is overwritten; any exception
 * gives false.
 */
using System;
using System.IO;
using CellSelect.Constants;
using CellSelect.Datas;
using CellSelect.Util;

namespace CellSelect.Writers
{
    /// <summary>
    /// プログラムデータ側の UpdateInfo.dat を書き込む。UpdateInfoReader.ReadProgramDataFile が読む
    /// </summary>
    public class UpdateInfoWriter
    {
        /// <summary>
        /// 書き込みに失敗したら false
        /// </summary>
        public bool WriteProgramDataFile(UpdateInfo info)
        {
            try
            {
                var filePath = ResourceFileUtil.GetProgramDataUpdateInfoFilePath();
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));

                // Append is false, so the file is replaced, not extended.
                using (var sw = new StreamWriter(filePath, false))
                {
                    sw.WriteLine(CellSelectConstants.UPDATE_APP_VERSION + "," + info.AppVersion);
                    sw.WriteLine(CellSelectConstants.UPDATE_CELL_VERSION + "," + info.CellVersion);
                }
            }
            catch (Exception)
            {
                // Exceptions are swallowed, so callers learn of a failure only from the false
                // result.
                return false;
            }
            return true;
        }
    }
}
