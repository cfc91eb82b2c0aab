/*
 * Loads UserEnv.dat from the local app folder into Storage.UserEnvData using the key,value parser
 * in EnvReaderBase.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CellSelect.Datas;

namespace CellSelect.Readers
{
    public class UserEnvReader : EnvReaderBase
    {
        public UserEnvReader()
            : base("UserEnv.dat")
        {
        }

        protected override bool readFile(Storage storage, string filePath, IList<string> warnList)
        {
            try
            {
                var sr = new StreamReader(filePath);

                storage.UserEnvData = streamToEnvData(sr, warnList);

                sr.Close();
            }
            catch (Exception)
            {

            }

            // Always reports success. If the file is missing or fails to read, UserEnvData keeps
            // its previous value.
            return true;
        }

        protected override string getFilePath(string fileName)
        {
            return Util.ResourceFileUtil.GetLocalAppCellSelectPath(fileName);
        }
    }
}
