/*
 * Writes each entry of an EnvData as a "key,value" line to UserEnv.dat in the user's CellSelect
 * folder, replacing the file; any exception gives false.
 */
using System;
using System.IO;
using CellSelect.Datas;
using CellSelect.Util;

namespace CellSelect.Writers
{
    /// <summary>
    /// UserEnv.dat（%LOCALAPPDATA%\CellSelect）を書き込む。UserEnvReader が読む "key,value" 形式
    /// </summary>
    public class UserEnvWriter
    {
        private const string FILE_NAME = "UserEnv.dat";

        /// <summary>
        /// 書き込みに失敗したら false
        /// </summary>
        public bool WriteFile(EnvData data)
        {
            try
            {
                var filePath = ResourceFileUtil.GetLocalAppCellSelectPath(FILE_NAME);
                // GetLocalAppCellSelectPath has already created this folder; CreateDirectory does
                // nothing when the folder exists.
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));

                using (var sw = new StreamWriter(filePath, false))
                {
                    foreach (var pair in data)
                    {
                        // Lines follow data's enumeration order, and nothing is escaped: each line
                        // is exactly the key, a comma and the value.
                        sw.WriteLine(pair.Key + "," + pair.Value);
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
