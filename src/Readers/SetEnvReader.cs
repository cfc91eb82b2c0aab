/*
 * Opens SetEnv.dat with a StreamReader and stores the EnvData that the inherited streamToEnvData
 * builds from it in storage.SetEnvData, replacing the previous value.
 */
using System.Collections.Generic;
using System.IO;
using CellSelect.Datas;

namespace CellSelect.Readers
{
    /// <summary>
    /// SetEnv.dat（"key,value"）を Storage.SetEnvData に読み込む
    /// </summary>
    public class SetEnvReader : EnvReaderBase
    {
        public SetEnvReader()
            : base("SetEnv.dat")
        {
        }

        /// <summary>
        /// ファイルがなければ例外になり、ReadFile が false を返す
        /// </summary>
        protected override bool readFile(Storage storage, string filePath, IList<string> warnList)
        {
            // No encoding is given, so StreamReader's default applies: UTF-8, with byte-order-mark
            // detection.
            using (var sr = new StreamReader(filePath))
            {
                storage.SetEnvData = streamToEnvData(sr, warnList);
            }
            // Failures arrive only as exceptions, never as false.
            return true;
        }
    }
}
