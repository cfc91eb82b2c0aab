/*
 * Tests the update-file, settings, place-search, help, online-update and exit jobs against a
 * started application. Private fields and methods are reached with get and call. Dialogs are
 * answered through TestApp.Answer, and async void work is waited for by pump, which keeps the
 * message loop running. Tiles, search results and update files are fetched over HTTP, so those
 * tests need a server that answers. Each instance owns a temporary user folder that Dispose
 * removes after the test.
 */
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
        /// <summary>
        /// xUnit builds a new instance for each test and calls Dispose after it, so every test gets
        /// its own user folder.
        /// </summary>
        readonly TestApp.TempUserFolder _user = new TestApp.TempUserFolder();
        readonly string _temp;

        public SettingsUpdateJobTests()
        {
            // The folder path is kept because the installer download saves into it.
            _temp = _user.Path;
        }

        public void Dispose()
        {
            _user.Dispose();
        }

        static object get(object o, string name)
        {
            // Looks up an instance field by exact name on the runtime type, public or not. A
            // missing name makes GetField return null, so the GetValue call throws.
            return o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static object call(object o, string name, params object[] args)
        {
            // Invokes an instance method by name, public or not. The name must not be overloaded,
            // otherwise GetMethod throws AmbiguousMatchException.
            return o.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>Runs the message loop until done (async void handlers, tiles) or about 10 s.</summary>
        static void pump(Func<bool> done, int max = 200)
        {
            // Each pass handles pending window messages and then sleeps 50 ms, so the default 200
            // passes last about 10 s. The loop stops early once done is true and returns silently
            // on timeout, so callers must assert afterwards.
            for (int i = 0; i < max && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>Runs an async void job and answers the forms it opens until count of them were seen.</summary>
        static List<string> answer(Action job, int count, params Func<Form, DialogResult>[] answers)
        {
            // Each answer is wrapped to count the forms it handles. The job then waits until count
            // forms were seen; with count 0 it waits 40 passes, about 2 s, so any unexpected form
            // still has time to appear.
            int n = 0;
            return TestApp.Answer(() => { job(); pump(() => count > 0 && n >= count, count == 0 ? 40 : 200); },
                answers.Select(a => (Func<Form, DialogResult>)(f => { n++; return a(f); })).ToArray());
        }

        static string zip(params string[] nameAndText)
        {
            // Builds a .csu zip from name/text pairs: even indexes are entry names and odd ones
            // their contents. An odd argument count throws on the last pair.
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
            // The current cell version is kept so the check after the update can expect exactly
            // one more.
            var local = biz.Storage.LocalUpdateInfo.CellVersion;
            // A zip without update.txt is refused before anything is replaced (and before the restart).
            Assert.Equal("更新ファイルが不正です。", call(maintenance, "UpdateDataFileAsync", zip("1/a.csv", "x")));
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csu");
            new WebClient().DownloadFile("http://localhost:8765/update/jp/update_2.zip", file);
            // As on a new machine, the program-data folder isn't there before the first update.
            var programData = ResourceFileUtil.GetProgramDataFolderPath();
            // Deleting the program-data folder before and after the update makes the first update
            // create it, and leaves no applied data for other tests.
            Action removeProgramData = () => { if (Directory.Exists(programData)) Directory.Delete(programData, true); };
            removeProgramData();
            try
            {
                // UpdateDataFileAsync without its Application.Restart, which would restart the test host.
                // Applied three times: the second backs up this cell version's data, the third finds that backup there.
                for (int i = 0; i < 3; i++)
                    Assert.Equal("", call(maintenance, "UpdateDataFiles", file));
                var storage = new Storage();
                // A new Storage reads the data files again from disk, so the version checked is
                // what the update wrote.
                Assert.True(new EnvFileReadBusiness().ReadDataFiles(storage, new Status { AppMode = AppMode.User }));
                Assert.Equal(local + 1, storage.CellVersion);
                Assert.True(storage.CellDictionary.Count > 0);
            }
            finally
            {
                removeProgramData();
            }
            // The restarted program: no update-file dialog, no intro guide, straight to the main window.
            // (The start-up online check is switched off: its dialog could come after the window closed.)
            new UserEnvWriter().WriteFile(new EnvData { { "IsUpdating", "1" }, { "AvoidConfirmUpdate", "1" } });
            Assert.Equal("MainForm", TestApp.Answer(() => new EntryBusiness(AppMode.User, Language.Japanese), TestApp.Usual)[0]);
            // After the start, the user settings file holds IsUpdating,0.
            Assert.Contains("IsUpdating,0", File.ReadAllLines(ResourceFileUtil.GetLocalAppCellSelectPath("UserEnv.dat")));
        }

        [Fact]
        public void UpdateFile_Checks()
        {
            var maintenance = get(TestApp.Start(AppMode.User), "_maintenanceBusiness");
            // A zip with update.txt under two folders, 1 and 2, is expected to be refused as
            // invalid.
            Assert.Equal("更新ファイルが不正です。", call(maintenance, "UpdateDataFileAsync",
                zip("1/update.txt", "1\n2\n", "2/update.txt", "1\n2\n")));
            // After its first two lines, update.txt lists a.csv and b.csv, but the zip holds only
            // 1/Data/a.csv, so the message names the missing Data/b.csv.
            Assert.Equal("更新ファイルに「Data/b.csv」が含まれていません。", call(maintenance, "UpdateDataFileAsync",
                zip("1/update.txt", "1\n2\nData/a.csv|Resources/Data/a.csv\nData/b.csv|Resources/Data/b.csv\n", "1/Data/a.csv", "x")));
        }

        [Fact]
        public void Settings_BaseMapTextSizeOfflineGuideAndUpdateCheck()
        {
            var biz = TestApp.Start(AppMode.Agency);
            var mf = (MainForm)get(biz, "_mf");
            // The main form is shown so its controls exist and the base layer can draw; the
            // finally block disposes it.
            mf.Show();
            try
            {
                // GSI and OSM tiles come from the web stand-in: one plain colour per map.
                foreach (var (type, rgb) in new[] { (BaseMapType.GsiMaps, Color.FromArgb(200, 230, 200)), (BaseMapType.OpenStreetMap, Color.FromArgb(242, 239, 233)) })
                {
                    biz.ChangeBaseMap(type);
                    // pump waits until the centre pixel (128,128) of the tile image has the map's
                    // colour. The assertion after it fails if about 10 s pass first.
                    Func<bool> tiled = () => get(mf.BaseLayerChanger, "_tileImage") is Bitmap b && b.GetPixel(128, 128).ToArgb() == rgb.ToArgb();
                    pump(tiled);
                    Assert.True(tiled());
                }
                biz.ChangeFontSizeType(FontSizeType.Large);
                // The large text size sets the address box font to 12 points.
                Assert.Equal(12f, ((Control)get(mf, "addressTextBox")).Font.Size);
                // Offline: back to the shapefile map, and the online-only menus and address search are off.
                biz.ChangeOfflineModeState(true);
                Assert.Equal(BaseMapType.Shapefile, biz.Status.BaseMapType);
                Assert.False(((ToolStripMenuItem)get(mf, "openStreetMapToolStripMenuItem")).Enabled);
                Assert.False(((Control)get(mf, "addressSearchPanel")).Visible);
                // After these two changes, the introduction opens no form and IsAvoidConfirmUpdate
                // is true.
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
            // Every bool is set to true, unlike its default, so a flag lost in the round trip
            // would show up in the comparison.
            var status = new Status
            {
                FontSizeType = FontSizeType.Large, BaseMapType = BaseMapType.OpenStreetMap, IsAvoidStartupGuide = true,
                IsAvoidConfirmUpdate = true, IsOfflineMode = true, IsUpdating = true,
            };
            var data = new EnvData();
            EnvDataBusiness.StatusToUserEnvData(data, status);
            // Writing and then reading the user settings file covers the writer, the reader and
            // both conversions in one pass.
            Assert.True(new UserEnvWriter().WriteFile(data));
            var storage = new Storage();
            string err;
            Assert.True(new UserEnvReader().ReadFile(storage, new List<string>(), out err));
            var back = new Status();
            EnvDataBusiness.UserEnvDataToStatus(storage.UserEnvData, back);
            Assert.Equal(new object[] { FontSizeType.Large, BaseMapType.OpenStreetMap, true, true, true, true },
                new object[] { back.FontSizeType, back.BaseMapType, back.IsAvoidStartupGuide, back.IsAvoidConfirmUpdate, back.IsOfflineMode, back.IsUpdating });
        }
        [Fact]
        public void PlaceSearch_ListsAddressesAndHarboursAndShowsThem()
        {
            var mf = (MainForm)get(TestApp.Start(AppMode.User), "_mf");
            mf.Show();
            try
            {
                var search = (Button)get(mf, "addressSearchButton");
                var grid = (DataGridView)get(mf, "addressListDataGridView");
                var map = (DotSpatial.Controls.Map)get(mf, "mapMain");
                // at checks that the view centre is within 1000 m of a point, using spherical Web
                // Mercator: x = lon·20037508.34/180 and y = ln(tan((90+lat)·π/360))·20037508.34/π.
                // For 139.65, 35.45 this gives about 15,545,800 m and 4,222,900 m.
                Func<double, double, bool> at = (lon, lat) => Math.Abs(map.ViewExtents.Center.X - lon * 20037508.34 / 180) < 1000
                    && Math.Abs(map.ViewExtents.Center.Y - Math.Log(Math.Tan((90 + lat) * Math.PI / 360)) * 20037508.34 / Math.PI) < 1000;
                // An empty word is not searched.
                search.PerformClick();
                // With the text box empty, the button lists nothing, so no wait is needed.
                Assert.Equal(0, grid.Rows.Count);
                ((TextBox)get(mf, "addressTextBox")).Text = "横浜";
                search.PerformClick();
                // The results arrive through the message loop; pump waits for the first row.
                pump(() => grid.Rows.Count > 0);
                // Each row joins its first two cells: an address row first, then a harbour row.
                Assert.Equal(new[] { "神奈川県横浜市住所", "横浜港名" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "" + r.Cells[1].Value));
                // A click on the address zooms to it; the show button pans to the harbour.
                call(mf, "addressListDataGridView_CellClick", grid, new DataGridViewCellEventArgs(0, 0));
                Assert.True(at(139.6380, 35.4437));
                grid.Rows[1].Selected = true;
                call(mf, "selectedAddressShowButton_Click", null, EventArgs.Empty);
                Assert.True(at(139.65, 35.45));
            }
            finally
            {
                mf.Dispose();
            }
        }

        [Fact]
        public void Help_GuidesReadThroughAndVersionInfo()
        {
            var biz = TestApp.Start(AppMode.Agency);
            var mf = (MainForm)get(biz, "_mf");
            var pages = new List<string>();
            // Presses Next while the button is visible, records the final page label, such as 5/5,
            // and closes with OK. It answers every guide form.
            Func<Form, DialogResult> readThrough = f =>
            {
                while (((Button)get(f, "NextButton")).Visible)
                    call(f, "NextButton_Click", null, EventArgs.Empty);
                pages.Add(((Label)get(f, "PagesLabel")).Text);
                return DialogResult.OK;
            };
            TestApp.Answer(() =>
            {
                Assert.True(new IntroductionBusiness(biz.Status).Run());
                biz.ShowGuide();
                foreach (var t in new[] { typeof(GuideMapSearchBusiness), typeof(GuideCellListSearchBusiness), typeof(GuideAreaSearchBusiness),
                    typeof(GuideRouteSearchBusiness), typeof(GuideHarborSearchBusiness), typeof(GuideChartSearchBusiness),
                    typeof(GuideCellListPutInBusiness), typeof(GuideCartBusiness) })
                    ((GuideBaseBusiness)Activator.CreateInstance(t, biz.Status, mf)).Run();
            }, readThrough);
            // Ten guides are read: the introduction, the one ShowGuide opens, and the eight
            // created above, each recorded by its last page.
            Assert.Equal(new[] { "5/5", "1/1", "4/4", "3/3", "6/6", "7/7", "6/6", "6/6", "4/4", "5/5" }, pages);
            var about = new List<string>();
            TestApp.Answer(() => new AboutBox(biz.Storage).ShowDialog(), f =>
            {
                about.Add(((Label)get(f, "AppVersionLabel")).Text + ((Label)get(f, "CellVersionLabel")).Text);
                return DialogResult.OK;
            });
            // The about box shows the program and data versions from Storage, each after its
            // label.
            Assert.Equal(new[] { "プログラム バージョン：" + biz.Storage.AppVersion + "データ バージョン：" + biz.Storage.CellVersion }, about);
            mf.Dispose();
        }

        [Fact]
        public void Update_OnlineCheckDataUpdateAndInstallerDownload()
        {
            var biz = TestApp.Start(AppMode.Agency);
            // ProgramDataUpdateInfo is cleared, and LocalUpdateInfo is set below, to fix the
            // versions each check starts from.
            biz.Storage.ProgramDataUpdateInfo = null;
            // Help ▸ Update ▸ Online update: the stand-in serves app 1, data 2.
            biz.Storage.LocalUpdateInfo = new UpdateInfo(1, 2);
            Assert.Equal(new[] { "お使いのバージョンは最新です。\n（データバージョン：2／最新：2）" }, answer(biz.ExecuteOnlineUpdate, 1, f => DialogResult.OK));
            // Older data: yes to the update; a file the server does not have is reported, not applied.
            biz.Storage.LocalUpdateInfo = new UpdateInfo(1, 1);
            // The update file name pattern points to a file the server does not have, so the
            // download after Yes gets a not-found reply.
            biz.Storage.SetEnvData["UPDATE_FILENAME"] = "nothing_{0}.zip";
            var seen = answer(biz.ExecuteOnlineUpdate, 2, f => DialogResult.Yes, f => DialogResult.OK);
            Assert.Equal("新しいセルデータがあります。（現在：1／最新：2）\n更新しますか？", seen[0]);
            Assert.Equal(2, seen.Count);
            Assert.Contains("404", seen[1]);  // the server's not-found, not the error page read as a zip
            // Help ▸ Update ▸ Installer download: the save dialog offers the installer's name; saved into a temp folder.
            Directory.CreateDirectory(_temp);
            Func<Control, IEnumerable<Control>> all = null;
            // Yields a control and all its descendants depth first. The variable is declared as
            // null first so the lambda can refer to itself.
            all = c => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(all));
            // The save dialog is answered by finding the combo box that holds a .zip name, putting
            // the temp folder in front of it and pressing Save. The second form is the completion
            // message.
            seen = answer(biz.downloadInstaller, 2, f =>
            {
                var name = all(f).OfType<ComboBox>().First(c => c.Text.EndsWith(".zip"));
                name.Text = Path.Combine(_temp, name.Text);
                all(f).OfType<Button>().First(b => b.Text == "Save").PerformClick();
                return DialogResult.OK;
            }, f => DialogResult.OK);
            Assert.Equal("ダウンロードが完了しました。", seen[1]);
            Assert.True(ZipFile.OpenRead(Path.Combine(_temp, "installer_jp_agency_2.zip")).Entries.Any(e => e.Name == "Install_CellSelect.exe"));
        }

        [Fact]
        public void OnlineUpdate_ComparesAppThenDataVersions()
        {
            var biz = TestApp.Start(AppMode.Agency);
            biz.Storage.ProgramDataUpdateInfo = null;
            biz.Storage.LocalUpdateInfo = new UpdateInfo(0, 5);
            // App version 0 is below the server's 1, so the app question comes first. Answering No
            // ends the check with that one question.
            Assert.Equal(new[] { "新しいバージョンのアプリケーションがあります。（現在：0／最新：1）\n更新しますか？" }, answer(biz.ExecuteOnlineUpdate, 1, f => DialogResult.No));
            // Newer local data than the server's: neither update is offered.
            biz.Storage.LocalUpdateInfo = new UpdateInfo(1, 3);
            // Count 0 makes answer wait about 2 s, and any form shown in that time would make the
            // list non-empty.
            Assert.Empty(answer(biz.ExecuteOnlineUpdate, 0, f => DialogResult.No));
        }

        [Fact]
        public void Exit_AsksFirstUnlessUpdating()
        {
            var biz = TestApp.Start(AppMode.Agency);
            var mf = (MainForm)get(biz, "_mf");
            mf.Show();
            // Calls the closing handler with a new event and answers its confirmation with the
            // given result. Returns true when the form would close.
            Func<DialogResult, bool> close = answer =>
            {
                var e = new FormClosingEventArgs(CloseReason.UserClosing, false);
                TestApp.Answer(() => call(mf, "MainForm_FormClosing", mf, e), f => answer);
                return !e.Cancel;
            };
            // A cancelled confirmation keeps the form open, and OK lets it close.
            Assert.False(close(DialogResult.Cancel));
            Assert.True(close(DialogResult.OK));
            // While an update is under way, closing goes ahead even when the answer given is
            // Cancel.
            biz.Status.IsUpdating = true;
            Assert.True(close(DialogResult.Cancel));
            mf.Dispose();
        }
    }
}
