/*
 * Starts the application: picks the UI language, loads settings and data files into a shared
 * Storage and Status, then either applies a chosen user update file or opens the main window, and
 * finally saves the user settings. In User mode the user environment file is read first, so its
 * IsUpdating flag can switch to maintenance mode before the file dialog appears; cancelling the
 * dialog also switches to maintenance mode. Every step runs inside the constructor in a fixed
 * order, and a failed settings or data read returns before any window opens or settings are
 * written.
 */
using CellSelect.Business.Guide;
using CellSelect.Datas;
using CellSelect.Message;
using CellSelect.Readers;
using CellSelect.Util;
using CellSelect.Writers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace CellSelect.Business
{
    public class EntryBusiness
    {
        /// <summary>
        /// The culture is set before anything is shown, so message boxes and forms created later
        /// use the chosen language; any value other than English falls back to Japanese.
        /// </summary>
        public EntryBusiness(AppMode appMode, Language lang)
        {
            // UIの言語を設定する
            if (lang == Language.English)
            {
                CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("en");
            }
            else
            {
                CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("ja");
            }
            var storage = new Storage();
            var status = new Status();
            status.AppMode = appMode;

            if (appMode == AppMode.User)
            {
                // ユーザー環境ファイルの読み込み
                var userEnvReader = new UserEnvReader();
                string errMsg;
                // The empty warning list means warnings from this early read are dropped; the same
                // file is read again later by the full reader list.
                if (!userEnvReader.ReadFile(storage, new List<string>(), out errMsg))
                {
                    // 読み込みが失敗したら、アプリケーションを終了する
                    MessageBoxUtil.ShowError(errMsg);
                    System.Windows.Forms.Application.Exit();
                    // Exit() does not stop this constructor before the message loop, so return too.
                    return;
                }
                // ユーザーの環境ファイルからIsUpdatingの設定パラメータを取得する
                if (storage.UserEnvData.ContainsKey("IsUpdating") &&
                    storage.UserEnvData["IsUpdating"] == "1")
                {
                    // IsUpdatingがTrueだった場合、status.IsMaintenanceModeにTrueを設定する
                    status.IsMaintenanceMode = true;
                }
            }

            string filename = null;
            // Both conditions are checked again after the block above: outside User mode, or with
            // IsUpdating set to "1", no dialog is shown and filename stays null.
            if (status.AppMode == AppMode.User && !status.IsMaintenanceMode)
            {
                // ファイル選択ダイアログ
                var openFileDialog = new OpenFileDialog();
                openFileDialog.InitialDirectory = (Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                openFileDialog.RestoreDirectory = true;
                openFileDialog.Multiselect = false;
                openFileDialog.Filter = CommonStrings.FilterUpdateFile;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    filename = openFileDialog.FileName;
                }
                else
                {
                    // ダイアログをキャンセルされた時はメンテナンスモードとする
                    status.IsMaintenanceMode = true;
                }
                openFileDialog.Dispose();
            }

            // 各環境データ読み込み
            // （実際に読み込むデータはファイル名やアプリケーション運用状態によって変わる）
            // A failed read ends here (the reader showed the file), so no main window opens on
            // half-read data and the saved user settings are not overwritten.
            if (!readEnvFiles(storage, status))
            {
                return;
            }

            // 初回の場合はユーザー規約の確認frmを開いて条件を満たしている場合のみ
            // メインWindowを開きます。
            // 2回目以降はユーザー規約を読み込まないので、
            // 最初からメインWindowを開きます。
            formOpenBiz(storage, status, filename);

            // ステータス情報からユーザー環境ファイルを更新する
            writeUserEnvFiles(status);
        }

        /// <summary>
        /// ユーザー規約確認とメインWindow表示
        /// </summary>
        /// <param name="storage"></param>
        /// <param name="status"></param>
        /// <param name="filename">
        /// ユーザー更新ファイル(.csu)
        /// </param>
        private void formOpenBiz(Storage storage, Status status, string filename)
        {
            // The update branch hands this object to MaintenanceBussiness, and the other branch
            // runs it to show the main window.
            var controlsBiz = new MainFormControlsBusiness(storage, status);
            if (status.AppMode == AppMode.User && !status.IsMaintenanceMode)
            {
                // ユーザー更新ファイルを適用する
                var maintenanceBiz = new MaintenanceBussiness(controlsBiz);
                string errorMessage;
                errorMessage = maintenanceBiz.UpdateDataFileAsync(filename);
                // The returned string counts as an error only when it is not null or empty; this
                // branch never calls controlsBiz.Run itself.
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    MessageBoxUtil.ShowError(errorMessage);
                }
            }
            else
            {
                // ユーザー規約が確認されなかったら、起動せず直接return
                if (!status.IsUpdating)
                {
                    var biz = new IntroductionBusiness(status);
                    if (!biz.Run())
                    {
                        return;
                    }
                }
                // メンテ実施直後
                status.IsUpdating = false;
                controlsBiz.Run();
            }
        }

        /// <summary>
        /// The status is updated from UserEnvData only after every file has been read successfully.
        /// </summary>
        private bool readEnvFiles(Storage storage, Status status)
        {
            // データ読み込みを行うビジネスクラスのインスタンスを作成し
            // ファイル名や拡張子のパターンを元にデータを読み込む処理を実行する。
            var biz = new EnvFileReadBusiness();
            bool ret = biz.ReadDataFiles(storage, status);

            if (ret)
            {
                // ユーザー環境ファイルが正しく読み込めていたらステータス情報に反映する
                EnvDataBusiness.UserEnvDataToStatus(storage.UserEnvData, status);
            }
            return ret;
        }

        /// <summary>
        /// Builds a fresh EnvData from the status alone, not from storage.UserEnvData, so only what
        /// StatusToUserEnvData fills in is written.
        /// </summary>
        private bool writeUserEnvFiles(Status status)
        {
            var data = new EnvData();
            EnvDataBusiness.StatusToUserEnvData(data, status);
            var writer = new UserEnvWriter();
            return writer.WriteFile(data);
        }

    }
}
