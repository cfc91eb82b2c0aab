using System;
using System.IO;
using CellSelect.Constants;
using CellSelect.Datas;

namespace CellSelect.Util
{
    /// <summary>
    /// リソースファイルのパスを解決する。
    /// インストールフォルダの Resources と、更新でダウンロードしたプログラムデータ側の Resources
    /// （%ProgramData%\CellSelect\Resources）のどちらを使うかを UpdateInfo で決める。
    /// </summary>
    public static class ResourceFileUtil
    {
        /// <summary>
        /// プログラムデータ側のリソースを使うか（Storage.CellVersion と同じ規則）
        /// </summary>
        private static bool _useProgramData = false;

        /// <summary>
        /// プログラムデータ側の更新情報があるか
        /// </summary>
        private static bool _hasProgramData = false;

        /// <summary>
        /// 初期化。プログラムデータ側はアプリのバージョンがローカルと同じときだけ使う
        /// </summary>
        public static void Initialize(AppMode appMode, UpdateInfo localUpdateInfo, UpdateInfo programDataUpdateInfo)
        {
            _hasProgramData = programDataUpdateInfo != null;
            _useProgramData = _hasProgramData && localUpdateInfo != null
                && programDataUpdateInfo.AppVersion == localUpdateInfo.AppVersion;
        }

        /// <summary>
        /// インストールフォルダの Resources 内のファイルパス
        /// </summary>
        public static string GetLocalResourceFilePath(string fileName)
        {
            return Path.Combine(getInstallFolderPath(), CellSelectConstants.FOLDER_PATH_RESOURCE, fileName);
        }

        /// <summary>
        /// 更新ファイルの展開先（%ProgramData%\CellSelect）
        /// </summary>
        public static string GetProgramDataFolderPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                CellSelectConstants.FOLDER_PATH_CELLSELECT);
        }

        /// <summary>
        /// プログラムデータ側の Resources フォルダ
        /// </summary>
        public static string GetProgramDataResourceFolderPath()
        {
            return Path.Combine(GetProgramDataFolderPath(), CellSelectConstants.FOLDER_PATH_RESOURCE);
        }

        /// <summary>
        /// プログラムデータ側の UpdateInfo.dat
        /// </summary>
        public static string GetProgramDataUpdateInfoFilePath()
        {
            return Path.Combine(GetProgramDataResourceFolderPath(), CellSelectConstants.FILE_NAME_UPDATE_INFO);
        }

        /// <summary>
        /// Resources 内の設定ファイル（SetEnv.dat など）のパス
        /// </summary>
        public static string GetResourceFilePath(string fileName, bool ignoreVersionCheck)
        {
            return Path.Combine(getResourceFolderPath(ignoreVersionCheck), fileName);
        }

        /// <summary>
        /// Resources\Data 内のデータファイルのパス
        /// </summary>
        public static string GetResourceDataFilePath(string fileName, bool ignoreVersionCheck)
        {
            return Path.Combine(getResourceFolderPath(ignoreVersionCheck), CellSelectConstants.FOLDER_PATH_DATA, fileName);
        }

        /// <summary>
        /// ユーザーごとのフォルダ（%LOCALAPPDATA%\CellSelect）内のファイルパス
        /// </summary>
        public static string GetLocalAppCellSelectPath(string fileName)
        {
            // The folder is made here, as LogFile does, so the import report can be written on a first run.
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                CellSelectConstants.FOLDER_PATH_CELLSELECT);
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, fileName);
        }

        /// <summary>
        /// ignoreVersionCheck のときはバージョンを見ずに、プログラムデータ側があればそれを使う
        /// </summary>
        private static string getResourceFolderPath(bool ignoreVersionCheck)
        {
            if (_useProgramData || (ignoreVersionCheck && _hasProgramData))
            {
                return GetProgramDataResourceFolderPath();
            }
            return Path.Combine(getInstallFolderPath(), CellSelectConstants.FOLDER_PATH_RESOURCE);
        }

        /// <summary>
        /// インストールフォルダ（実行ファイルのフォルダ）
        /// </summary>
        private static string getInstallFolderPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
