/*
 * Checks the data-file readers by writing small Shift_JIS files to temporary paths, pointing a
 * reader subclass at each one, and asserting what ends up in a Storage and in the warning list.
 * Each test builds its own Storage and warning list. The read helper runs ReadFile and also
 * requires that success and an empty error message go together. The last test reads the readers'
 * own files in an order where the cell and pack readers come before the harbour-cell reader, which
 * the third test shows depends on them.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CellSelect.Business;
using CellSelect.Datas;
using CellSelect.Readers;
using CellSelect.Util;
using Xunit;

namespace CellSelect.Tests
{
    public class ReaderTests
    {
        // The readers read fixed folders; these subclasses point them at a file the test makes.
        class SetEnvFileReader : SetEnvReader { public string Path; protected override string getFilePath(string f) { return Path; } }
        class HarborDataFileReader : HarborDataReader { public string Path; protected override string getFilePath(string f) { return Path; } }
        class HarborCellFileReader : HarborCellReader { public string Path; protected override string getFilePath(string f) { return Path; } }
        class CountryFileReader : CountryReader { public string Path; protected override string getFilePath(string f) { return Path; } }
        class RegionListFileReader : RegionListReader { public string Path; protected override string getFilePath(string f) { return Path; } }
        class ChartDataFileReader : ChartDataReader { public string Path; protected override string getFilePath(string f) { return Path; } }

        /// <summary>
        /// Writes the lines as Shift_JIS to a new temp file and returns its path. GetEncoding
        /// throws if that code page is not available on the runtime.
        /// </summary>
        static string write(params string[] lines)
        {
            var path = System.IO.Path.GetTempFileName();
            File.WriteAllLines(path, lines, Encoding.GetEncoding("shift_jis"));
            return path;
        }

        /// <summary>
        /// Runs ReadFile and asserts that true comes with an empty error message and false with a
        /// non-empty one, so every check on the return value also checks errMsg.
        /// </summary>
        static bool read(ReaderBase reader, Storage storage, List<string> warnList)
        {
            string errMsg;
            var result = reader.ReadFile(storage, warnList, out errMsg);
            Assert.Equal(result, errMsg == "");
            return result;
        }

        [Fact]
        public void SetEnvReader_ReadsKeyValuesAndFailsOnAMissingFile()
        {
            var storage = new Storage();
            var warnList = new List<string>();
            // The comment line and the blank line are skipped, the two-field row becomes one
            // entry, and the one-field row BAD adds nothing, so exactly one key remains.
            Assert.True(read(new SetEnvFileReader { Path = write("# c", "", "UPDATE_FILENAME,update_{0}.zip", "BAD") }, storage, warnList));
            Assert.Equal("update_{0}.zip", storage.SetEnvData["UPDATE_FILENAME"]);
            Assert.Single(storage.SetEnvData);
            // A missing file makes ReadFile return false, which by read also means a non-empty
            // error message.
            Assert.False(read(new SetEnvFileReader { Path = "/nonexistent/SetEnv.dat" }, storage, warnList));
        }

        [Fact]
        public void HarborDataReader_KeysByNoAndWarnsOnBadRows()
        {
            var storage = new Storage();
            var warnList = new List<string>();
            // Row 1 is valid, row 2 has too few fields and row 3 has a non-numeric longitude. The
            // two bad rows give two warnings while the read still succeeds, and the # header line
            // gives none.
            Assert.True(read(new HarborDataFileReader { Path = write(
                "# No,...", "1,横浜,ﾖｺﾊﾏ,YOKOHAMA,JP,東京湾,139.65,35.45,#000080,25000",
                "2,short", "3,東京,ﾄｳｷｮｳ,TOKYO,JP,東京湾,x,35.6,#000080,25000") }, storage, warnList));
            Assert.Equal("ﾖｺﾊﾏ", storage.HarborDataDictionary[1].ReadJ);
            Assert.Equal(35.45, storage.HarborDataDictionary[1].Lat);
            Assert.Equal(2, warnList.Count);
            // A second file with key 1 and no header line, read into the same storage, is expected
            // to fail the whole read.
            Assert.False(read(new HarborDataFileReader { Path = write("1,横浜,ﾖｺﾊﾏ,YOKOHAMA,JP,東京湾,139.65,35.45,#000080,25000") }, storage, warnList));
        }

        [Fact]
        public void HarborCellReader_DropsUnknownCellsWithAWarning()
        {
            var storage = new Storage();
            // Only JP5YKHM1 is known as a cell and JP4PACK0 as a pack, so the reader can tell them
            // from the unknown JP9NONE0.
            storage.CellDictionary.Add("JP5YKHM1", new CellOrderIndex { DataSetName = "JP5YKHM1" });
            storage.CellPackDictionary.Add("JP4PACK0", new CellPack { DataSetName = "JP4PACK0" });
            var warnList = new List<string>();
            // Harbour 2 lists two known names, one unknown name and two empty fields, and the
            // second row has a non-numeric key. The unknown name and the bad row each give one
            // warning, the empty fields give none, and the read still succeeds.
            Assert.True(read(new HarborCellFileReader { Path = write("2,横浜,0,JP5YKHM1,JP4PACK0,JP9NONE0,,", "x,bad,0") }, storage, warnList));
            Assert.Equal(new[] { "JP5YKHM1", "JP4PACK0" }, storage.HarborCellDictionary[2].CellList);
            Assert.Equal(2, warnList.Count);
            // The first warning names the dropped cell, so it comes from harbour 2 rather than
            // from the bad row.
            Assert.Contains("JP9NONE0", warnList[0]);
        }

        [Fact]
        public void CountryAndRegionReaders_KeepFileOrderAndSkipBadRows()
        {
            var storage = new Storage();
            var warnList = new List<string>();
            // The two-field JP row is skipped with one warning and the later full JP row is kept,
            // so the list keeps file order: US, then JP.
            Assert.True(read(new CountryFileReader { Path = write("US,米国,United States", "JP,日本", "JP,日本,Japan") }, storage, warnList));
            Assert.Equal(new[] { "US", "JP" }, storage.CountryList.Select(c => c.CountryNameShort));
            Assert.Equal("日本", storage.CountryList[1].CountryNameJapanese);
            // The second region row has a non-numeric third field and is skipped, which adds the
            // second warning counted below.
            Assert.True(read(new RegionListFileReader { Path = write("東京湾,Tokyo Bay,1", "相模湾,Sagami Bay,x") }, storage, warnList));
            Assert.Equal("Tokyo Bay", storage.RegionDictionary["東京湾"].RegionNameEnglish);
            Assert.Single(storage.RegionDictionary);
            Assert.Equal(2, warnList.Count);
        }

        [Fact]
        public void ShippedDataReadsWithoutWarnings()
        {
            // Sets up ResourceFileUtil in user mode with update info 1,1 before any reader below
            // looks up its own file path.
            ResourceFileUtil.Initialize(AppMode.User, new UpdateInfo(1, 1), null);
            var storage = new Storage();
            foreach (var reader in new ReaderBase[] { new CellOrderIndexReader(), new AreaTableReader(), new SetEnvReader(),
                new CellTitleReader(), new CellPackReader(), new HarborDataReader(), new HarborCellReader(), new ChartDataReader(),
                new ColorDefinesReader(), new CellPriceSpanReader(), new CellPriceReader(), new CountryReader(),
                new CellSizeReader(), new RegionListReader() })
            {
                var warnList = new List<string>();
                // The file name and the warnings go into the failure message, so a failure shows
                // which reader and which rows went wrong.
                Assert.True(read(reader, storage, warnList), reader.FileName + string.Join("|", warnList));
                Assert.True(warnList.Count == 0, reader.FileName + ": " + string.Join(" / ", warnList));
            }
            Assert.Equal(33, storage.CellDictionary.Count);
            Assert.Equal(33, storage.AreaDictionary.Count);
            Assert.Equal(3, storage.CellPackDictionary.Count);
            Assert.Equal(9, storage.HarborCellDictionary.Count);
            Assert.Equal(new[] { 3, 6, 12 }, storage.CellPriceSpanList);
            Assert.Equal(10, storage.Tax);
            // Charts across 0° and across 180° are taken; only a truly upset range is refused.
            var chartWarns = new List<string>();
            // Fields run min lat, min lon, max lat, max lon. Row 9000 spans -5 to 5 across 0°, row
            // 9001 runs from 170 to -170 across 180°, and row 9002 runs from 20 to 10; only 9002
            // is expected to give a warning.
            Assert.True(read(new ChartDataFileReader { Path = write("9000,0,M,M,1,50,-5,51,5", "9001,0,D,D,1,50,170,51,-170", "9002,0,U,U,1,50,20,51,10") }, storage, chartWarns));
            ChartData meridian = storage.ChartDataDictionary[ChartData.CreateKey("9000", 0)], dateline = storage.ChartDataDictionary[ChartData.CreateKey("9001", 0)];
            // The dateline chart is stored with its east edge raised by 360, so -170 becomes 190
            // and MinLon 170 stays below MaxLon 190. The meridian chart keeps -5 and 5 unchanged.
            Assert.Equal(new[] { -5.0, 5, 170, 190 }, new[] { meridian.MinLon, meridian.MaxLon, dateline.MinLon, dateline.MaxLon });
            Assert.Single(chartWarns);
        }
    }
}
