/*
 * Checks a server for a newer application or cell-data version and, once the user confirms, either
 * downloads and launches an installer or downloads a data ZIP and swaps it into the program-data
 * folder. ExecuteUpdate compares the server's version pair with Storage and picks one path. Both
 * paths share the temp work folder from createWorkFolder and build download URLs from
 * Storage.SetEnvData templates. The data path runs in a fixed order: validate the extracted ZIP,
 * back up resources, clear and refill the data folder, record the new versions, delete the
 * extraction, save user settings and restart. Helpers return an error string, empty meaning
 * success, and callers stop at the first non-empty one.
 */
using CellSelect.Datas;
using CellSelect.Message;
using CellSelect.Util;
using CellSelect.Writers;
using DotSpatial.Data;
using DotSpatial.Topology;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CellSelect.Business
{
    /// <summary>
    /// アプリケーション用

    /// ビジネスクラス

    /// メンテナンス

    /// </summary>
    class MaintenanceBussiness
    {
        /// <summary>
        /// Shared state for every step: Storage supplies the local versions and the SetEnvData
        /// settings, and Status supplies the language and AppMode plus the IsUpdating flag set
        /// before exit or restart.
        /// </summary>
        private MainFormControlsBusiness _mainBusiness;

        /// <summary>
        /// FormMainで使用するビジネスクラスを指定するコンストラクタ

        /// </summary>
        /// <param name="business">FormMainで使用するビジネスクラス</param>
        public MaintenanceBussiness(MainFormControlsBusiness business)
        {
            _mainBusiness = business;
        }

        /// <summary>
        /// 更新処理メソッド

        /// </summary>
        public async void ExecuteUpdate()
        {
            Storage storage = _mainBusiness.Storage;
            string errMsg = string.Empty;
            Tuple<int, int> ver;

            try
            {
                // Item1 is the server's application version and Item2 its cell-data version, as
                // the comparisons below use them.
                ver = await NetAccessBusiness.GetUpdateDataVersion(storage.CellDataUrl);
            }
            catch (Exception ex)
            {
                // A failed version check ends the update silently, with no message shown.
                return;
            }

            // An application update takes priority over a data update. With server (5, 12) and
            // local app 4, the installer path runs even if data 12 is also newer. With local app 5
            // and data 11, the data path runs. Equal or older versions on both sides do nothing.
            if (ver.Item1 > storage.AppVersion)
            {
                if (MessageBoxUtil.ShowYesNo(string.Format(
                    UpdateStrings.MsgConfirmUpdateApp,
                    storage.AppVersion,
                    ver.Item1)) == DialogResult.No)
                {
                    return;
                }

                // On success the application exits inside this call, so a non-empty errMsg is the
                // only result that matters afterwards.
                errMsg = await UpdateApplicationAsync(ver.Item1, ver.Item2);
            }
            else if (ver.Item2 > storage.CellVersion)
            {
                if (MessageBoxUtil.ShowYesNo(string.Format(
                    UpdateStrings.MsgConfirmUpdateData,
                    storage.CellVersion,
                    ver.Item2)) == DialogResult.No)
                {
                    return;
                }

                // On success this call restarts the application; a failure comes back as a
                // message.
                errMsg = await UpdateDataAsync(ver.Item1, ver.Item2);
            }
            else
            {
                return;
            }

            // Only a failure reaches this check with text; the user cancelling or having no newer
            // version returned earlier.
            if (!string.IsNullOrEmpty(errMsg))
            {
                MessageBoxUtil.ShowError(errMsg);
                return;
            }
        }

        /// <summary>
        /// API更新メソッド

        /// </summary>
        /// <param name="appVersion">更新バージョン</param>
        /// <param name="cellVersion">更新セルデータバージョン</param>
        private async Task<string> UpdateApplicationAsync(int appVersion, int cellVersion)
        {
            try
            {
                string workPath;
                // The work folder is emptied or created first, so the ZIP and its Update subfolder
                // start from a clean folder.
                string errMsg = createWorkFolder(out workPath);
                if (!string.IsNullOrEmpty(errMsg))
                {
                    return errMsg;
                }

                // アップデートプログラムのファイルをダウンロードしZIPファイルを作成
                string update_filename = GetInstallerFileName(cellVersion);

                string zipPath = Path.Combine(workPath, update_filename);

                // The file name comes from a per-mode template formatted with the cell version,
                // and GetUrl puts the language-specific base URL in front of it.
                errMsg = await NetAccessBusiness.downloadFile(GetUrl(update_filename), zipPath);
                if (!string.IsNullOrEmpty(errMsg))
                {
                    return errMsg;
                }

                // ZIPファイルを解凍する
                string updatePath = Path.Combine(
                    Path.GetDirectoryName(zipPath), "Update");
                // ExtractToDirectory throws if a file it would write already exists; emptying the
                // work folder beforehand avoids that on a repeat update.
                ZipFile.ExtractToDirectory(zipPath, updatePath);
                // The extracted installer is started as a separate process before the application
                // exits, so it runs after this process ends.
                Process.Start(Path.Combine(updatePath, "Install_CellSelect.exe"));

                // アプリケーションを終了
                _mainBusiness.Status.IsUpdating = true;
                // IsUpdating is set first so the status reflects an update in progress while the
                // application shuts down.
                Application.Exit();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return string.Empty;
        }

        /// <summary>
        /// データ更新メソッド

        /// </summary>
        /// <param name="appVersion">更新バージョン</param>
        /// <param name="cellVersion">更新セルデータバージョン</param>
        private async Task<string> UpdateDataAsync(int appVersion, int cellVersion)
        {
            try
            {
                string workPath;
                string errMsg = createWorkFolder(out workPath);
                if (!string.IsNullOrEmpty(errMsg))
                {
                    return errMsg;
                }

                // データファイルをダウンロードしZIPファイルを作成
                string update_filename = getUpdateFileName(cellVersion);
                string zipPath = Path.Combine(workPath, update_filename);

                // Data updates use the single UPDATE_FILENAME template and do not depend on the
                // mode or language, unlike the installer name.
                errMsg = await NetAccessBusiness.downloadFile(GetUrl(update_filename), zipPath);
                if (!string.IsNullOrEmpty(errMsg))
                {
                    return errMsg;
                }

                // データファイルを更新 (its error is returned, so a failed update is reported)
                return UpdateDataFileAsync(zipPath);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return string.Empty;
        }

        /// <summary>
        /// データ更新メソッド

        /// </summary>
        /// <param name="updateFilePath">更新ファイルのパス</param>
        public string UpdateDataFileAsync(
            string updateFilePath)
        {
            // ファイルを入れ替える
            string errMsg = UpdateDataFiles(updateFilePath);
            // On failure the application keeps running; IsUpdating is not set and no restart
            // happens.
            if (!string.IsNullOrEmpty(errMsg))
            {
                return errMsg;
            }

            // 更新していたら状態を残す
            _mainBusiness.Status.IsUpdating = true;

            // アプリケーションを再起動
            saveUserEnvData();
            // User settings are saved right before the restart so they survive it; IsUpdating is
            // set before that save.
            Application.Restart();

            return string.Empty;
        }

        /// <summary>
        /// 作業用フォルダ作成メソッド

        /// </summary>
        /// <param name="folderPath">アップデート用作業フォルダパスを受け取る変数</param>
        private string createWorkFolder(
            out string folderPath)
        {
            // The work folder is a fixed CellSelect folder under the user's temp path, shared by
            // both update paths.
            folderPath = Path.Combine(Path.GetTempPath(), "CellSelect");

            // 作業用の一時フォルダが存在しない場合はフォルダを作成
            if (Directory.Exists(folderPath))
            {
                // An existing folder is kept and only its contents are deleted, so it still exists
                // when this returns.
                return deleteFileAndFolder(folderPath, false);
            }

            try
            {
                Directory.CreateDirectory(folderPath);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return string.Empty;
        }

        /// <summary>
        /// フォルダ削除メソッド

        /// </summary>
        /// <param name="path">削除するフォルダパス</param>
        /// <param name="isDeleteRoot">
        /// 指定したフォルダを削除するかどうか

        /// Falseだと中身のみ削除する。
        /// </param>
        private string deleteFileAndFolder(
            string path,
            bool isDeleteRoot = true)
        {
            try
            {
                foreach (string s in Directory.EnumerateFiles(path))
                {
                    // Read-only files are set back to Normal first, because File.Delete fails on a
                    // read-only file.
                    File.SetAttributes(s, FileAttributes.Normal);
                    File.Delete(s);
                }

                foreach (string s in Directory.EnumerateDirectories(path))
                {
                    // Subfolders are removed recursively, which leaves the root empty for the
                    // non-recursive delete below.
                    Directory.Delete(s, true);
                }

                // With isDeleteRoot false the folder itself stays; createWorkFolder and
                // ReplaceDataFiles rely on that to reuse it.
                if (isDeleteRoot)
                {
                    Directory.Delete(path);
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return string.Empty;
        }

        /// <summary>
        /// データ入れ替えメソッド

        /// </summary>
        /// <param name="path">更新データファイル(ZIP)のパス</param>
        private string UpdateDataFiles(string path)
        {
            // 更新データファイルが正しいかどうか確認
            string extractPath;
            // The order matters: the ZIP is checked before anything is touched, and the backup is
            // taken before ReplaceDataFiles empties the data folder, so a bad ZIP leaves the
            // current data as it is.
            string errMsg = ValidateUpdateDataFile(path, out extractPath);
            if (!string.IsNullOrEmpty(errMsg))
            {
                return errMsg;
            }

            // 現在のリソースファイルをバックアップに退避
            errMsg = backupResourceFiles();
            if (!string.IsNullOrEmpty(errMsg))
            {
                return errMsg;
            }

            // リソースファイル入れ替え
            errMsg = ReplaceDataFiles(extractPath);
            if (!string.IsNullOrEmpty(errMsg))
            {
                return errMsg;
            }

            // 展開したファイルを削除
            errMsg = deleteFileAndFolder(extractPath);
            if (!string.IsNullOrEmpty(errMsg))
            {
                return errMsg;
            }

            return string.Empty;
        }

        /// <summary>
        /// 更新データファイル確認メソッド

        /// </summary>
        /// <param name="zipPath">更新データファイル(ZIP)のパス</param>
        private string ValidateUpdateDataFile(
            string zipPath,
            out string extractPath)
        {
            extractPath = string.Empty;

            try
            {
                // Each validation extracts into a new random temp folder. UpdateDataFiles deletes
                // it only after a successful replace, and ReplaceDataFiles reads from this same
                // extraction.
                extractPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                ZipFile.ExtractToDirectory(zipPath, extractPath);

                // フォルダは1階層になっていなければならない
                if (Directory.EnumerateDirectories(extractPath).Count() != 1)
                {
                    return UpdateStrings.MsgInvalidFile;
                }

                string versionPath = Directory.EnumerateDirectories(extractPath).Single();

                // update.txtは存在しなければならない
                string updateFilePath = Path.Combine(versionPath, "update.txt");
                if (!File.Exists(updateFilePath))
                {
                    return UpdateStrings.MsgInvalidFile;
                }

                // update.txtにあるDataファイルがすべて存在しなければならない
                foreach (string s in File.ReadLines(updateFilePath)
                    .Skip(2)
                    .Select(s => s.Split('|')[0]))
                {
                    // Lines after the first two read as source|destination. Only the source part
                    // is checked here, relative to the version folder. A line "a.dat|Res/a.dat"
                    // requires versionPath\a.dat to exist.
                    if (!File.Exists(Path.Combine(versionPath, s)))
                    {
                        return string.Format(UpdateStrings.MsgNotIncludedFile, s);
                    }
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return string.Empty;
        }

        /// <summary>
        /// リソースファイル入れ替えメソッド

        /// </summary>
        /// <param name="path">更新ファイルのパス</param>
        private string ReplaceDataFiles(string path)
        {
            // 入れ替え先のフォルダを取得
            string dataPath = ResourceFileUtil.GetProgramDataFolderPath();

            // 入れ替え先のフォルダの中のファイルとフォルダを削除（初めての更新ではまだフォルダがない）
            string errMsg = Directory.Exists(dataPath) ? deleteFileAndFolder(dataPath, false) : string.Empty;
            // ReplaceDataFiles empties the data folder but keeps the folder itself. When the
            // folder does not exist yet, there is nothing to delete, and the copy loop creates the
            // folders it needs.
            if (!string.IsNullOrEmpty(errMsg))
            {
                return errMsg;
            }

            try
            {
                // update.txtファイルから情報を読み取り
                string versionPath = Directory.EnumerateDirectories(path).Single();
                string[] lines = File.ReadAllLines(
                    Path.Combine(versionPath, "update.txt"));

                // 展開先のフォルダにファイルをコピー
                foreach (string s in lines.Skip(2))
                {
                    // A line without a '|' part makes fileInfo[1] throw, and the outer catch
                    // returns that exception's message.
                    string[] fileInfo = s.Split('|');
                    // The destination is relative to the program-data folder. A destination such
                    // as "Res/a.dat" creates the Res subfolder below if needed.
                    string dest = Path.Combine(dataPath, fileInfo[1]);

                    if (!Directory.Exists(Path.GetDirectoryName(dest)))
                    {
                        try
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(dest));
                        }
                        catch (Exception ex)
                        {
                            return ex.Message;
                        }
                    }

                    // Copying does not overwrite. The folder was just emptied, so only two lines
                    // naming the same destination make it throw.
                    File.Copy(Path.Combine(versionPath, fileInfo[0]), dest);
                }

                // The first two lines of update.txt must be integers: the new application version,
                // then the new cell version. They are written out as the new UpdateInfo only after
                // every file has been copied.
                int appVersion = int.Parse(lines[0]);
                int cellVersion = int.Parse(lines[1]);
                UpdateInfoWriter writer = new UpdateInfoWriter();
                writer.WriteProgramDataFile(new UpdateInfo(appVersion, cellVersion));
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return string.Empty;
        }

        /// <summary>
        /// 更新Info退避メソッド

        /// </summary>
        private string backupResourceFiles()
        {
            // 入れ替え前リソースフォルダのパスを取得
            string sourcePath = ResourceFileUtil.GetProgramDataResourceFolderPath();

            // リソースフォルダに更新Infoがない場合
            if (!File.Exists(Path.Combine(sourcePath, "UpdateInfo.dat")))
            {
                //退避させなくてよい
                return string.Empty;
            }

            // バックアップ先のフォルダを取得
            int cellVersion = _mainBusiness.Storage.CellVersion;
            // The backup folder is named after the cell version being replaced. With CellVersion
            // 11 it is LocalApplicationData\CellSelect\Backup11.
            string destPath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "CellSelect",
                "Backup" + cellVersion.ToString());
            try
            {
                Directory.CreateDirectory(destPath);
                copyFileAndFolder(sourcePath, destPath);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return string.Empty;
        }

        /// <summary>
        /// ファイル及びフォルダのコピーメソッド

        /// </summary>
        /// <param name="sourcePath">コピー元パス</param>
        /// <param name="destPath">コピー先パス</param>
        private void copyFileAndFolder(
            string sourcePath,
            string destPath)
        {
            // Recursive copy that recreates each subfolder of sourcePath under destPath.
            // Exceptions are not caught here; backupResourceFiles catches them and returns the
            // message.
            foreach (string s in Directory.EnumerateFiles(sourcePath))
            {
                // A backup of the same cell version left by an earlier update is overwritten.
                File.Copy(s, Path.Combine(destPath, Path.GetFileName(s)), true);
            }

            foreach (string s in Directory.EnumerateDirectories(sourcePath))
            {
                string newDestPath = Path.Combine(destPath, Path.GetFileName(s));
                Directory.CreateDirectory(newDestPath);
                copyFileAndFolder(s, newDestPath);
            }
        }

        /// <summary>
        /// インストーラーファイル名用制御文字列取得メソッド

        /// </summary>
        public string GetInstallerFileName(int cellVersion)
        {
            // The outer key is Status.IsEnglishMode and the inner key is AppMode. Each value is a
            // SetEnvData key whose template yields the installer ZIP name. Association mode uses
            // the JP template in both languages.
            Dictionary<bool, Dictionary<AppMode, string>> fileName = new Dictionary<bool, Dictionary<AppMode, string>>
            {
                {
                    true, new Dictionary<AppMode, string>
                    {
                        { AppMode.User, "INSTALLER_EN_USER_FILENAME"  },
                        { AppMode.Agency, "INSTALLER_EN_AGENCY_FILENAME" },
                        { AppMode.Assosiation, "INSTALLER_JP_ASSOCIATION_FILENAME" },
                        // Sales has no installer of its own; like its manual (OpenManualFile), it takes the agency one
                        { AppMode.Sales, "INSTALLER_EN_AGENCY_FILENAME" }
                    }
                },
                {
                    false,new Dictionary<AppMode, string>
                    {
                        { AppMode.User, "INSTALLER_JP_USER_FILENAME" },
                        { AppMode.Agency, "INSTALLER_JP_AGENCY_FILENAME" },
                        { AppMode.Assosiation, "INSTALLER_JP_ASSOCIATION_FILENAME"},
                        // Sales has no installer of its own; like its manual (OpenManualFile), it takes the agency one
                        { AppMode.Sales, "INSTALLER_JP_AGENCY_FILENAME" }
                    }
                },
            };
            Status status = _mainBusiness.Status;

            // With a template such as "setup_{0}.zip" and cellVersion 12, the result is
            // "setup_12.zip". A mode or key missing from either dictionary throws
            // KeyNotFoundException.
            return string.Format(
                _mainBusiness.Storage.SetEnvData[fileName[status.IsEnglishMode][status.AppMode]],
                cellVersion);
        }

        /// <summary>
        /// アップデートデータファイル名用制御文字列取得メソッド

        /// </summary>
        private string getUpdateFileName(int cellVersion)
        {
            // The UPDATE_FILENAME template is formatted with the target cell version; it does not
            // depend on language or mode.
            return string.Format(_mainBusiness.Storage.SetEnvData["UPDATE_FILENAME"], cellVersion);
        }

        /// <summary>
        /// データファイルURL取得メソッド

        /// </summary>
        public string GetUrl(string fileName)
        {
            StringBuilder sb = new StringBuilder();

            // The base URL depends on the language: CELLDATAURL_EN in English mode and
            // CELLDATAURL_JP otherwise. With base "B" and file "u.zip" the result is "B/u.zip".
            if (_mainBusiness.Status.IsEnglishMode)
            {
                sb.Append(_mainBusiness.Storage.SetEnvData["CELLDATAURL_EN"]);
            }
            else
            {
                sb.Append(_mainBusiness.Storage.SetEnvData["CELLDATAURL_JP"]);
            }

            sb.Append("/");
            sb.Append(fileName);
            return sb.ToString();
        }

        /// <summary>
        /// ユーザー環境保存メソッド

        /// </summary>
        private void saveUserEnvData()
        {
            EnvData envData = new EnvData();
            // The current Status is copied into a new EnvData, and UserEnvWriter writes it out
            // before the restart.
            EnvDataBusiness.StatusToUserEnvData(envData, _mainBusiness.Status);

            UserEnvWriter writer = new UserEnvWriter();
            writer.WriteFile(envData);
        }
    }
}
