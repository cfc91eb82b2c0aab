/*
 * Loads the update information and then every data and environment file into Storage, stopping at
 * the first read that fails. The local update info is read first, and ResourceFileUtil is
 * initialized from it and the ProgramData update info before any reader runs. The readers then
 * fill storage in list order. Warnings a reader reports are written to a log file and opened in a
 * text editor, but only in maintenance mode.
 */
using CellSelect.Constants;
using CellSelect.Datas;
using CellSelect.Message;
using CellSelect.Readers;
using CellSelect.Util;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace CellSelect.Business
{
    public class EnvFileReadBusiness
    {
        /// <summary>
        /// Returns false at the first failure; both steps have already shown an error message by
        /// then.
        /// </summary>
        public bool ReadDataFiles(Storage storage, Status status)
        {
            if (!readUpdateInfo(storage, status.AppMode))
            {
                return false;
            }
            if (!readEnvFiles(storage, status.IsMaintenanceMode))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 環境ファイルを読み込む
        /// </summary>
        /// <param name="storage"></param>
        /// <param name="isMaintenance"></param>
        /// <returns></returns>
        private bool readEnvFiles(Storage storage, bool isMaintenance)
        {
            // Readers run in this order, and a failure stops the loop, so files later in the list
            // stay unread.
            var readerList = new List<ReaderBase>()
            {
                new CellOrderIndexReader(),
                new AreaTableReader(),
                new SetEnvReader(),
                new CellTitleReader(),
                new CellPackReader(),
                new HarborDataReader(),
                new HarborCellReader(),
                new ChartDataReader(),
                new ColorDefinesReader(),
                new CellPriceSpanReader(),
                new CellPriceReader(),
                new CountryReader(),
                new CellSizeReader(),
                new RegionListReader(),
                new UserEnvReader(),
                new UserCellPriceReader(),
            };
            return readEnvFile(readerList, storage, isMaintenance);
        }

        private bool readEnvFile(IList<ReaderBase> readerList, Storage storage, bool isMaintenance)
        {
            foreach (var reader in readerList)
            {
                // A new list for each reader keeps each log file limited to that reader's
                // warnings.
                var warnList = new List<string>();
                string errMsg = "";
                if (!reader.ReadFile(storage, warnList, out errMsg))
                {
                    // The message names the file that could not be read.
                    MessageBoxUtil.ShowError(errMsg);
                    return false;
                }

                // Outside maintenance mode the warnings are discarded.
                if (warnList.Count > 0 & isMaintenance)
                {
                    // 警告ログをファイルに出力
                    outputWarningFile(reader.FileName, warnList);
                }
            }
            return true;
        }

        private void outputWarningFile(string fileName, IList<string> warnList)
        {
            // 出力ファイル名
            string path = Path.Combine(LogFile.GetLogFolderPath(), fileName + ".log");
            // A StreamWriter given only a path replaces any existing log of the same name, so only
            // the latest warnings for that file are kept.
            StreamWriter sw = new StreamWriter(path);
            foreach (string text in warnList)
            {
                sw.WriteLine(text);
            }
            sw.Close();

            // 出力したファイルを起動
            Process.Start(LogFile.GetDefaultTextEditorExePath(), path);
        }

        /// <summary>
        /// UpdateInfo関連を読み込む
        /// </summary>
        /// <param name="storage"></param>
        /// <param name="appMode"></param>
        /// <returns></returns>
        private bool readUpdateInfo(Storage storage, AppMode appMode)
        {
            var updateInfoReader = new UpdateInfoReader();
            storage.LocalUpdateInfo = updateInfoReader.ReadLocalDataFile();
            // Only the local file is required; a null result stops startup with an error naming
            // the expected path.
            if (storage.LocalUpdateInfo == null)
            {
                // ローカル情報ファイルの読み込みエラーだったら
                MessageBoxUtil.ShowError(CommonStrings.MsgFileReadError + "\n" + ResourceFileUtil.GetLocalResourceFilePath(CellSelectConstants.FILE_NAME_UPDATE_INFO));
                return false;
            }
            // The ProgramData result is stored and passed on to Initialize as read.
            storage.ProgramDataUpdateInfo = updateInfoReader.ReadProgramDataFile();
            // ResourceFileUtilの初期化
            ResourceFileUtil.Initialize(appMode, storage.LocalUpdateInfo, storage.ProgramDataUpdateInfo);
            return true;
        }
    }
}
