/*
 * Supplies the log folder under the user's CellSelect folder, creating it when missing. Finds the
 * executable registered for .txt files by reading the ProgID and then its open command from
 * HKEY_CLASSES_ROOT, falling back to notepad.exe.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace CellSelect.Util
{
    public static class LogFile
    {
        /// <summary>
        /// ログフォルダ（%LOCALAPPDATA%\CellSelect\Log）。なければ作成する
        /// </summary>
        public static string GetLogFolderPath()
        {
            var path = ResourceFileUtil.GetLocalAppCellSelectPath("Log");
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// .txt に関連付けられたエディタ。取得できなければメモ帳
        /// </summary>
        public static string GetDefaultTextEditorExePath()
        {
            try
            {
                // Both lookups read the key's default value; a missing key gives null and skips to
                // the fallback.
                var progId = Registry.ClassesRoot.OpenSubKey(".txt")?.GetValue("") as string;
                var command = progId == null ? null
                    : Registry.ClassesRoot.OpenSubKey(progId + @"\shell\open\command")?.GetValue("") as string;
                if (!string.IsNullOrEmpty(command))
                {
                    // "C:\...\editor.exe" "%1" の形から実行ファイル部分を取り出す
                    command = Environment.ExpandEnvironmentVariables(command).Trim();
                    // For a quoted command, the text between the first quote and the next is
                    // returned. Given "C:\x\ed.exe" "%1" this yields C:\x\ed.exe. Without a
                    // closing quote, Substring throws and the fallback is used.
                    if (command.StartsWith("\""))
                        return command.Substring(1, command.IndexOf('"', 1) - 1);
                    int space = command.IndexOf(' ');
                    // For an unquoted command, everything up to the first space is returned, so an
                    // unquoted path that contains a space is cut there.
                    return space < 0 ? command : command.Substring(0, space);
                }
            }
            catch (Exception)
            {
            }
            // Reached when a key or value is missing, the command is empty, or any exception
            // occurred.
            return "notepad.exe";
        }
    }
}
