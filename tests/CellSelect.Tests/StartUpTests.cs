/*
 * Runs the whole program start-up for two mode and language pairs inside a temporary user folder
 * with the web stub running, answering each window through TestApp.Answer. After start-up returns,
 * it checks that the main window appeared, that the cart button text and the default UI culture
 * follow the chosen language, and that the FontSizeType setting written beforehand is in the
 * settings file again.
 */
using System;
using System.Globalization;
using System.IO;
using CellSelect.Business;
using CellSelect.Datas;
using Xunit;

namespace CellSelect.Tests
{
    public class StartUpTests
    {
        [Theory]
        [InlineData(AppMode.User, Language.Japanese)]
        [InlineData(AppMode.Sales, Language.English)]
        public void StartUp_ShowsTheMainWindowAndSavesTheUserSettingsOnExit(AppMode appMode, Language language)
        {
            using (var user = new TestApp.TempUserFolder())
            {
                var temp = user.Path;
                // The settings are read back and saved again; the online check (after the main window, in
                // every mode but Sales) is switched off so that no question comes after the exit.
                Directory.CreateDirectory(Path.Combine(temp, "CellSelect"));
                File.WriteAllLines(Path.Combine(temp, "CellSelect", "UserEnv.dat"), new[] { "AvoidConfirmUpdate,1", "FontSizeType,L" });
                WebStub.EnsureStarted();
                string cartButton = null;
                var seen = TestApp.Answer(() => new EntryBusiness(appMode, language), f =>
                {
                    if (f is MainForm)
                        cartButton = f.Controls.Find("cartConfirmButton", true)[0].Text;
                    return TestApp.Usual(f);
                });
                Assert.Contains("MainForm", seen);
                Assert.Equal(language == Language.English ? "View cart" : "カートを確認", cartButton);
                Assert.Equal(language == Language.English ? "en" : "ja", CultureInfo.DefaultThreadCurrentUICulture.Name);
                Assert.Contains("FontSizeType,L", File.ReadAllLines(Path.Combine(temp, "CellSelect", "UserEnv.dat")));
            }
        }
    }
}
