using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CellSelect.Business;
using CellSelect.Business.Guide;
using CellSelect.Datas;
using CellSelect.Readers;
using CellSelect.Util;
using CellSelect.Writers;
using Xunit;

namespace CellSelect.Tests
{
    /// <summary>
    /// Jobs 2, 18, 20, 22, 23, 24: update file, settings, place search, help, online update, exit.
    /// User settings go to a temp XDG_DATA_HOME; an applied update is removed from the program-data folder.
    /// </summary>
    public class SettingsUpdateJobTests : IDisposable
    {
        readonly string _oldXdg = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        readonly string _temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public SettingsUpdateJobTests()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _temp);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _oldXdg);
        }

        static object get(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static object call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>Runs the message loop until done (async void handlers, tiles) or about 10 s.</summary>
        static void pump(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        static string zip(params string[] nameAndText)
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csu");
            using (var z = ZipFile.Open(path, ZipArchiveMode.Create))
                for (int i = 0; i < nameAndText.Length; i += 2)
                    using (var w = new StreamWriter(z.CreateEntry(nameAndText[i]).Open()))
                        w.Write(nameAndText[i + 1]);
            return path;
        }

        [Fact]
        public void UpdateFile_ReplacesTheDataThenStartsInMaintenanceMode()
        {
            var biz = TestApp.Start(AppMode.User);
            var maintenance = get(biz, "_maintenanceBusiness");
            var local = biz.Storage.LocalUpdateInfo.CellVersion;
            // A zip without update.txt is refused before anything is replaced (and before the restart).
            Assert.Equal("更新ファイルが不正です。", call(maintenance, "UpdateDataFileAsync", zip("1/a.csv", "x")));
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csu");
            new WebClient().DownloadFile("http://localhost:8765/update/jp/update_2.zip", file);
            try
            {
                // UpdateDataFileAsync without its Application.Restart, which would restart the test host.
                Assert.Equal("", call(maintenance, "UpdateDataFiles", file));
                var storage = new Storage();
                Assert.True(new EnvFileReadBusiness().ReadDataFiles(storage, new Status { AppMode = AppMode.User }));
                Assert.Equal(local + 1, storage.CellVersion);
                Assert.True(storage.CellDictionary.Count > 0);
            }
            finally
            {
                Directory.Delete(ResourceFileUtil.GetProgramDataResourceFolderPath(), true);
            }
            // The restarted program: no update-file dialog, no intro guide, straight to the main window.
            new UserEnvWriter().WriteFile(new EnvData { { "IsUpdating", "1" } });
            Assert.Equal("MainForm", TestApp.Answer(() => new EntryBusiness(AppMode.User, Language.Japanese), TestApp.Usual)[0]);
            Assert.Contains("IsUpdating,0", File.ReadAllLines(ResourceFileUtil.GetLocalAppCellSelectPath("UserEnv.dat")));
        }

        [Fact]
        public void UpdateFile_Checks()
        {
            var maintenance = get(TestApp.Start(AppMode.User), "_maintenanceBusiness");
            Assert.Equal("更新ファイルが不正です。", call(maintenance, "UpdateDataFileAsync",
                zip("1/update.txt", "1\n2\n", "2/update.txt", "1\n2\n")));
            Assert.Equal("更新ファイルに「Data/b.csv」が含まれていません。", call(maintenance, "UpdateDataFileAsync",
                zip("1/update.txt", "1\n2\nData/a.csv|Resources/Data/a.csv\nData/b.csv|Resources/Data/b.csv\n", "1/Data/a.csv", "x")));
        }

        [Fact]
        public void Settings_BaseMapTextSizeOfflineGuideAndUpdateCheck()
        {
            var biz = TestApp.Start(AppMode.Agency);
            var mf = (MainForm)get(biz, "_mf");
            mf.Show();
            try
            {
                // GSI and OSM tiles come from the web stand-in: one plain colour per map.
                foreach (var (type, rgb) in new[] { (BaseMapType.GsiMaps, Color.FromArgb(200, 230, 200)), (BaseMapType.OpenStreetMap, Color.FromArgb(242, 239, 233)) })
                {
                    biz.ChangeBaseMap(type);
                    Func<bool> tiled = () => get(mf.BaseLayerChanger, "_tileImage") is Bitmap b && b.GetPixel(128, 128).ToArgb() == rgb.ToArgb();
                    pump(tiled);
                    Assert.True(tiled());
                }
                biz.ChangeFontSizeType(FontSizeType.Large);
                Assert.Equal(12f, ((Control)get(mf, "addressTextBox")).Font.Size);
                // Offline: back to the shapefile map, and the online-only menus and address search are off.
                biz.ChangeOfflineModeState(true);
                Assert.Equal(BaseMapType.Shapefile, biz.Status.BaseMapType);
                Assert.False(((ToolStripMenuItem)get(mf, "openStreetMapToolStripMenuItem")).Enabled);
                Assert.False(((Control)get(mf, "addressSearchPanel")).Visible);
                biz.ChangeGuideOnStartUpState();
                biz.ChangeConfirmUpdateOnStartUpState();
                Assert.Empty(TestApp.Answer(() => Assert.True(new IntroductionBusiness(biz.Status).Run()), TestApp.Usual));
                Assert.True(biz.Status.IsAvoidConfirmUpdate);
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void Settings_WrittenAndReadBackGiveTheSameStatus()
        {
            var status = new Status
            {
                FontSizeType = FontSizeType.Large, BaseMapType = BaseMapType.OpenStreetMap, IsAvoidStartupGuide = true,
                IsAvoidConfirmUpdate = true, IsOfflineMode = true, IsUpdating = true,
            };
            var data = new EnvData();
            EnvDataBusiness.StatusToUserEnvData(data, status);
            Assert.True(new UserEnvWriter().WriteFile(data));
            var storage = new Storage();
            string err;
            Assert.True(new UserEnvReader().ReadFile(storage, new List<string>(), out err));
            var back = new Status();
            EnvDataBusiness.UserEnvDataToStatus(storage.UserEnvData, back);
            Assert.Equal(new object[] { FontSizeType.Large, BaseMapType.OpenStreetMap, true, true, true, true },
                new object[] { back.FontSizeType, back.BaseMapType, back.IsAvoidStartupGuide, back.IsAvoidConfirmUpdate, back.IsOfflineMode, back.IsUpdating });
        }
    }
}
