/*
 * Checks helpers and writers on their own: width and case folding of strings, how ResourceFileUtil
 * picks between the ProgramData and local resource folders from two UpdateInfo values, what
 * UserEnvWriter writes and when it reports failure, and the UpdateInfoWriter and UpdateInfoReader
 * round trip. Tests that touch real folders either redirect the user folder to a temp folder or
 * save the ProgramData update file first and put it back afterwards.
 */
using System;
using System.IO;
using CellSelect.Datas;
using CellSelect.Readers;
using CellSelect.Util;
using CellSelect.Writers;
using Xunit;

// ResourceFileUtil is static and the writers use fixed folders, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CellSelect.Tests
{
    public class UtilAndWriterTests
    {
        [Fact]
        public void ToHankakuUpperCase_MakesWideLettersDigitsAndKatakanaHalfWidth()
        {
            Assert.Equal("YOKOHAMA1", StringUtil.ToHankakuUpperCase("ＹＯＫＯｈａｍａ１"));
            // Full-width katakana become half-width, with a voiced mark split into its own
            // character (ヅ to ﾂﾞ, ポ to ﾎﾟ), and the full-width space becomes an ASCII space.
            Assert.Equal("ｷｻﾗﾂﾞ ﾎﾟｰﾄ", StringUtil.ToHankakuUpperCase("キサラヅ　ポート"));
            Assert.Equal("", StringUtil.ToHankakuUpperCase(null));
        }

        [Fact]
        public void ResourceFileUtil_UsesProgramDataOnlyForTheSameAppVersion()
        {
            var programData = ResourceFileUtil.GetProgramDataResourceFolderPath();
            var local = Path.GetDirectoryName(ResourceFileUtil.GetLocalResourceFilePath("SetEnv.dat"));

            // The app versions match (3 and 3), so both top-level files and files under Data
            // resolve to the ProgramData folder.
            ResourceFileUtil.Initialize(AppMode.User, new UpdateInfo(3, 5), new UpdateInfo(3, 7));
            Assert.Equal(Path.Combine(programData, "SetEnv.dat"), ResourceFileUtil.GetResourceFilePath("SetEnv.dat", false));
            Assert.Equal(Path.Combine(programData, "Data", "Country.csv"), ResourceFileUtil.GetResourceDataFilePath("Country.csv", false));

            // The app versions now differ (3 and 4), so lookups fall back to the local folder
            // unless the second argument is true, which forces ProgramData.
            ResourceFileUtil.Initialize(AppMode.User, new UpdateInfo(3, 5), new UpdateInfo(4, 7));
            Assert.Equal(Path.Combine(local, "SetEnv.dat"), ResourceFileUtil.GetResourceFilePath("SetEnv.dat", false));
            Assert.Equal(Path.Combine(programData, "SetEnv.dat"), ResourceFileUtil.GetResourceFilePath("SetEnv.dat", true));

            // A null second UpdateInfo is treated as not matching, so the Data file also resolves
            // locally.
            ResourceFileUtil.Initialize(AppMode.User, new UpdateInfo(3, 5), null);
            Assert.Equal(Path.Combine(local, "Data", "Country.csv"), ResourceFileUtil.GetResourceDataFilePath("Country.csv", false));
        }

        [Fact]
        public void UserEnvWriter_WritesKeyValueLinesAndFailsOnAnUnwritablePath()
        {
            using (var user = new TestApp.TempUserFolder())
            {
                var temp = user.Path;
                var data = new EnvData { { "FontSizeType", "L" }, { "IsUpdating", "1" } };
                Assert.True(new UserEnvWriter().WriteFile(data));
                Assert.Equal(new[] { "FontSizeType,L", "IsUpdating,1" },
                    File.ReadAllLines(Path.Combine(temp, "CellSelect", "UserEnv.dat")));

                File.Delete(Path.Combine(temp, "CellSelect", "UserEnv.dat"));
                // A directory now sits at the file's path, so the write cannot succeed and
                // WriteFile is expected to return false rather than throw.
                Directory.CreateDirectory(Path.Combine(temp, "CellSelect", "UserEnv.dat"));
                Assert.False(new UserEnvWriter().WriteFile(data));
            }
        }

        [Fact]
        public void UpdateInfoWriter_WritesWhatUpdateInfoReaderReadsAtTheBackupPath()
        {
            var path = ResourceFileUtil.GetProgramDataUpdateInfoFilePath();
            var saved = File.Exists(path) ? File.ReadAllBytes(path) : null;
            try
            {
                Assert.True(new UpdateInfoWriter().WriteProgramDataFile(new UpdateInfo(2, 9)));
                Assert.True(File.Exists(Path.Combine(ResourceFileUtil.GetProgramDataResourceFolderPath(), "UpdateInfo.dat")));
                var info = new UpdateInfoReader().ReadProgramDataFile();
                Assert.Equal(2, info.AppVersion);
                Assert.Equal(9, info.CellVersion);
            }
            finally
            {
                // Puts back the bytes that were there before the test, or removes the file if none
                // existed.
                if (saved != null) File.WriteAllBytes(path, saved); else File.Delete(path);
            }
        }
    }
}
