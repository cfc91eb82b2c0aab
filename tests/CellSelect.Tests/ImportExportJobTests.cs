/*
 * Tests that importing chart, cell-list, order, chart-navi and permit files fills the cart, and
 * that exporting the cart writes files that can be read back. Each test starts the app in Agency
 * mode and writes input files in Shift_JIS into a temporary user folder. The `import` helper
 * resets the counters and runs one `FileImportBusiness` method. It requires an empty result string
 * and returns the text of the log file whose path the import method set. Permit imports with a
 * false flag fill the purchased list, and later imports then count purchased cells as errors.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using CellSelect.Business;
using CellSelect.Datas;
using Xunit;

namespace CellSelect.Tests
{
    public class ImportExportJobTests : IDisposable
    {
        /// <summary>
        /// Temporary user folder, deleted in `Dispose`; every test file and export is written under
        /// its path.
        /// </summary>
        readonly TestApp.TempUserFolder _user = new TestApp.TempUserFolder();
        readonly string _temp;
        readonly MainFormControlsBusiness _main;
        /// <summary>
        /// Passed by ref to each import method: `_read` and `_errors` receive the counts, and
        /// `_log` receives the path of the log file that `import` reads back.
        /// </summary>
        int _read, _errors;
        string _log;

        public ImportExportJobTests()
        {
            _temp = _user.Path;
            _main = TestApp.Start(AppMode.Agency);
        }

        public void Dispose()
        {
            _user.Dispose();
        }

        /// <summary>
        /// The import methods take an array of paths, so the one written file is returned as a
        /// single-element array.
        /// </summary>
        string[] file(string name, params string[] lines)
        {
            var path = Path.Combine(_temp, name);
            File.WriteAllLines(path, lines, Encoding.GetEncoding("Shift_JIS"));
            return new[] { path };
        }

        /// <summary>
        /// Counters are zeroed first because the import methods receive them by ref, so each
        /// assertion sees only this run's counts.
        /// </summary>
        string import(Func<FileImportBusiness, string> run)
        {
            _read = _errors = 0;
            var result = run(new FileImportBusiness(_main));
            Assert.Equal(string.Empty, result);
            return File.ReadAllText(_log, Encoding.GetEncoding("Shift_JIS"));
        }

        [Fact]
        public void FileImport_EachKindPutsItsCellsInTheCartAndReportsTheRest()
        {
            var cart = _main.Status.CartCellList;
            var chart = _main.Storage.ChartDataDictionary.Values.First();
            // Full-width prefix and a bracket are normalised; a blank line and an unknown number are errors.
            var log = import(b => b.ImportChart(file("charts.TXT", "ＪＰ" + chart.ChartNo + "(A)", "", "9999"), ref _read, ref _errors, ref _log));
            // Three lines are read, the chart line plus the blank and "9999", and the last two are
            // the errors.
            Assert.Equal(new[] { 3, 2 }, new[] { _read, _errors });
            Assert.Contains("9999", log);
            Assert.True(chart.CellList.All(cart.Contains));

            // A pack member goes in as its pack; an unknown name and a repeated name.
            log = import(b => b.ImportCellList(file("cells.dat", "JP5TKYO1", "JP4KEIY1", "XX000000", "JP5TKYO1"), ref _read, ref _errors, ref _log));
            // The repeated JP5TKYO1 counts as read but not as an error, and the cart still holds
            // it only once.
            Assert.Equal(new[] { 4, 1 }, new[] { _read, _errors });
            Assert.Contains("XX000000", log);
            Assert.Contains("JP4PACK0", cart);
            Assert.Single(cart, "JP5TKYO1");

            import(b => b.ImportOrder(file("order.xml", "<order><licenseid>L</licenseid><cellname>JP3TKWQ2</cellname><cellname>ZZ999999</cellname></order>"), ref _read, ref _errors, ref _log));
            // Only ZZ999999 is an error. Importing JP3TKWQ2 is expected to leave JP3TKWQ0 in the
            // cart.
            Assert.Equal(new[] { 2, 1 }, new[] { _read, _errors });
            Assert.Contains("JP3TKWQ0", cart);

            // Reading stops at the first line whose name is not letters and digits.
            import(b => b.ImportChartNavi(file("navi.csv", "No,Name", "1,JP5YKHM1", "2,bad-name", "3,JP6CHBA1"), ref _read, ref _errors, ref _log));
            // The "No,Name" header is not counted as read, so only the JP5YKHM1 line counts before
            // the bad name stops reading.
            Assert.Equal(new[] { 1, 0 }, new[] { _read, _errors });
            Assert.Contains("JP5YKHM1", cart);
            Assert.DoesNotContain("JP6CHBA1", cart);

            import(b => b.ImportCellPermit(file("permit.txt", ":DATE 20261201", ":ENC", "JP2TKYB020271231ABC", "QQ12345620271231ABC", ":ECS", "JP6TKYO120271231ABC"), ref _read, ref _errors, ref _log, true));
            // Only the two lines under `:ENC` are counted. The cell name is the first eight
            // characters, so JP2TKYB0 goes in, the QQ line is the error, and the line under `:ECS`
            // is not read.
            Assert.Equal(new[] { 2, 1 }, new[] { _read, _errors });
            Assert.Contains("JP2TKYB0", cart);
            Assert.DoesNotContain("JP6TKYO1", cart);

            // A file of another kind is skipped, so nothing is read.
            Assert.NotEqual(string.Empty, new FileImportBusiness(_main).ImportCellList(file("cells.csv", "JP5CHBA1"), ref _read, ref _errors, ref _log));
            Assert.DoesNotContain("JP5CHBA1", cart);
        }

        [Fact]
        public void PurchasedCellsFromPermits_AreKeptOutOfTheCartByLaterImports()
        {
            var permit = file("permit.txt", ":ENC", "JP2TKYB020271231ABC", "JP5KWSK120271231ABC", ":ECS");
            import(b => b.ImportCellPermit(permit, ref _read, ref _errors, ref _log, false));
            // With the last argument false, the permit cells go to `PurchasedCellList` in file
            // order instead of the cart.
            Assert.Equal(new[] { "JP2TKYB0", "JP5KWSK1" }, _main.Status.PurchasedCellList);
            Assert.Empty(_main.Status.CartCellList);

            var log = import(b => b.ImportCellList(file("cells.txt", "JP2TKYB0", "JP5CHBA1"), ref _read, ref _errors, ref _log));
            // JP2TKYB0 is already purchased, so it is the one error and is named in the log, while
            // JP5CHBA1 goes into the cart.
            Assert.Equal(new[] { 2, 1 }, new[] { _read, _errors });
            Assert.Contains("JP2TKYB0", log);
            import(b => b.ImportCellPermit(permit, ref _read, ref _errors, ref _log, true));
            // With the flag true, both permit cells are errors because both are purchased, so the
            // cart keeps only JP5CHBA1.
            Assert.Equal(new[] { 2, 2 }, new[] { _read, _errors });
            Assert.Equal(new[] { "JP5CHBA1" }, _main.Status.CartCellList);

            var chart = _main.Storage.ChartDataDictionary.Values.First(c => c.CellList.Contains("JP2TKYB0"));
            import(b => b.ImportChart(file("charts.txt", "JP" + chart.ChartNo), ref _read, ref _errors, ref _log));
            Assert.DoesNotContain("JP2TKYB0", _main.Status.CartCellList);
            Assert.Equal(chart.CellList.Count, _main.Status.CartCellList.Count);
        }

        [Fact]
        public void FileExport_CellListReadsBackAsTheSameCartAndTheEstimateGetsCsv()
        {
            var cart = _main.Status.CartCellList;
            foreach (var c in new[] { "JP4PACK0", "JP3TKWQ0", "JP5TKYO1" }) cart.Add(c);
            var export = new FileExportBusiness(_main);
            var path = Path.Combine(_temp, "list.txt");
            Assert.Equal(string.Empty, export.ExportCellList(path));
            // Exporting to a .csv path is expected to fail with a non-empty message, while the
            // .txt export above succeeds.
            Assert.NotEqual(string.Empty, export.ExportCellList(Path.Combine(_temp, "list.csv")));
            // The exported list is expected to write a pack as its member cells, so JP4PACK0 in
            // the cart shows up here as JP4KEIY2.
            Assert.Contains("JP4KEIY2", File.ReadAllLines(path));

            // Both lists are sorted before comparing because the import need not rebuild the cart
            // in the same order.
            var before = cart.OrderBy(c => c).ToList();
            cart.Clear();
            import(b => b.ImportCellList(new[] { path }, ref _read, ref _errors, ref _log));
            Assert.Equal(before, cart.OrderBy(c => c));

            // The path is given without an extension, and the estimate is expected at that path
            // with ".csv" added, in Shift_JIS.
            Assert.Equal(string.Empty, export.ExportEstimation(Path.Combine(_temp, "est")));
            Assert.Contains(File.ReadAllLines(Path.Combine(_temp, "est.csv"), Encoding.GetEncoding("Shift_JIS")), l => l.Contains("JP5TKYO1"));
        }
    }
}
