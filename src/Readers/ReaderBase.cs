/*
 * Base for the readers of the data files loaded at start-up. ReadFile resolves the path through
 * getFilePath, which by default asks ResourceFileUtil for the Resources\Data file, and then calls
 * the derived readFile. A false result or an exception from readFile becomes a failure whose
 * errMsg names the path. ReadLocalFile skips that wrapping and reads the install-folder copy
 * directly.
 */
using System;
using System.Collections.Generic;
using CellSelect.Datas;
using CellSelect.Message;

namespace CellSelect.Readers
{
    /// <summary>
    /// 起動時に読むデータファイルの読込みの基底クラス
    /// </summary>
    public abstract class ReaderBase
    {
        /// <summary>
        /// 読み込むファイル名（パスなし）
        /// </summary>
        protected string _fileName;

        /// <summary>
        /// true ならバージョンを見ずにプログラムデータ側のファイルを読む
        /// </summary>
        protected bool _ignoreVersionCheck = false;

        /// <summary>
        /// 派生クラスが new で隠す既定ファイル名
        /// </summary>
        protected const string DEFAULT_READ_FILE_PATH = "";

        public ReaderBase(string fileName)
        {
            _fileName = fileName;
        }

        /// <summary>
        /// ファイル名（パスなし）。警告ログのファイル名に使う
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
        }

        /// <summary>
        /// getFilePath で決めたファイルを読む。失敗したら errMsg にファイル名入りのメッセージを返す。
        /// ファイルの有無は readFile が判断する
        /// </summary>
        public bool ReadFile(Storage storage, IList<string> warnList, out string errMsg)
        {
            errMsg = string.Empty;
            // The path is resolved before the try, so an exception from getFilePath reaches the
            // caller instead of becoming a warning.
            var filePath = getFilePath(_fileName);
            bool result;
            try
            {
                result = readFile(storage, filePath, warnList);
            }
            catch (Exception ex)
            {
                // An exception counts the same as a false return: its message is added to warnList
                // and errMsg is filled below.
                warnList.Add(string.Format(MaintenanceString.OccuredException, ex.Message));
                result = false;
            }

            if (!result)
            {
                // errMsg is the read-error text, a newline, then the full resolved path.
                errMsg = CommonStrings.MsgFileReadError + "\n" + filePath;
            }
            return result;
        }

        /// <summary>
        /// インストールフォルダのデータファイルを読む
        /// </summary>
        public virtual bool ReadLocalFile(Storage storage, IList<string> warnList)
        {
            var filePath = Util.ResourceFileUtil.GetLocalResourceFilePath(
                System.IO.Path.Combine(Constants.CellSelectConstants.FOLDER_PATH_DATA, _fileName));

            // Unlike ReadFile, exceptions from readFile are not caught here and no errMsg is
            // produced. The path is the install folder's Resources folder, then the data folder,
            // then the file name.
            return readFile(storage, filePath, warnList);
        }

        /// <summary>
        /// 既定は Resources\Data のファイル（プログラムデータ側かどうかは ResourceFileUtil が決める）
        /// </summary>
        protected virtual string getFilePath(string fileName)
        {
            return Util.ResourceFileUtil.GetResourceDataFilePath(fileName, _ignoreVersionCheck);
        }

        /// <summary>
        /// Derived readers fill storage from filePath and either return false or throw to signal
        /// failure; warnList collects per-line problems.
        /// </summary>
        protected abstract bool readFile(Storage storage, string filePath, IList<string> warnList);
    }
}
