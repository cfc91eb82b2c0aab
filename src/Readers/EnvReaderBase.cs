/*
 * Shared base for key,value settings files. streamToEnvData turns each data line into one EnvData
 * entry. ReadLocalFile and getFilePath resolve the file through ResourceFileUtil, and subclasses
 * implement readFile to decide where the result is stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CellSelect.Datas;

namespace CellSelect.Readers
{
    /// <summary>
    /// Env設定ファイル系
    /// </summary>
    public abstract class EnvReaderBase : ReaderBase
    {
        public EnvReaderBase(string fileName)
            : base(fileName)
        {
        }
        protected EnvData streamToEnvData(StreamReader tr, IList<string> warnList)
        {
            var data = new EnvData();

            while (!tr.EndOfStream)
            {
                var line = tr.ReadLine();

                if (!(string.IsNullOrWhiteSpace(line) || line[0] == '#'))
                {
                    var columns = line.Split(new char[] { ',' });
                    // A line with no comma is skipped without a warning. Only the first two
                    // columns are used.
                    if (columns.Length >= 2)
                    {
                        data[columns[0]] = columns[1];
                    }
                }
            }
            return data;
        }

        public override bool ReadLocalFile(Storage storage, IList<string> warnList)
        {
            // The path comes from the local resource folder and not from getFilePath.
            var filePath = Util.ResourceFileUtil.GetLocalResourceFilePath(_fileName);

            return readFile(storage, filePath, warnList);
        }

        protected override string getFilePath(string fileName)
        {
            return Util.ResourceFileUtil.GetResourceFilePath(fileName, _ignoreVersionCheck);
        }
    }
}
