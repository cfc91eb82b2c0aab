/*
 * Reads lists of chart numbers, cell names, order XML, selection workbooks, chart CSVs and permit
 * files, and turns them into additions to the shared cart or purchased cell lists; it also reads
 * route files into a projected coordinate list. Each list import first gathers raw entries from
 * every file with an accepted extension. It then matches the entries against the chart dictionary
 * (charts) or, through setLogArrey, against the cell and pack dictionaries. Matched cells that are
 * not yet purchased go into the cart, and a per-entry report file is written. Public imports
 * return an empty string on success or a message string on failure, and report counts and the log
 * path through ref parameters. Route imports parse coordinates with one of three format readers
 * and reproject them from WGS84 to EPSG:3857.
 */
using CellSelect.Datas;
using CellSelect.Message;
using CellSelect.Util;
using DotSpatial.Controls;
using DotSpatial.Data;
using DotSpatial.Projections;
using DotSpatial.Topology;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace CellSelect.Business
{
    /// <summary>
    /// ファイル取込に関するビュー用業務クラス
    /// </summary>
    public class FileImportBusiness
    {
        #region field
        /// <summary>
        /// MainFormビジネスクラス
        /// </summary>
        protected MainFormControlsBusiness _mainBusiness;
        #endregion

        #region constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainBusiness"></param>
        public FileImportBusiness(MainFormControlsBusiness mainBusiness)
        {
            // Keeps the main business object whose Storage and Status hold the dictionaries, the
            // cart list and the purchased list that the list imports read and change.
            _mainBusiness = mainBusiness;
        }
        #endregion

        #region methods
        /// <summary>
        /// 海図リストファイル取込処理
        /// </summary>
        /// <param name="fileNames"></param>
        /// <param name="readCount"></param>
        /// <param name="errorCount"></param>
        /// <param name="logPath"></param>
        /// <returns></returns>
        public string ImportChart(string[] fileNames, ref int readCount, ref int errorCount, ref string logPath)
        {
            // These two lists stay parallel: index i in both refers to the same input entry, raw
            // text in one and standardized chart number in the other, and the log array below
            // relies on that alignment.
            var chartList = new List<string>(); //←海図リストファイルからの入力海図
            var chartStandardList = new List<string>(); //←海図番号を標準化したもの
            foreach (string filePath in fileNames)
            {
                // string.Compare with true ignores case, so ".TXT", ".Xls" and ".XLSX" are
                // accepted; files with any other extension add nothing and do not count as errors.
                var ext = Path.GetExtension(filePath);
                if (string.Compare(ext, ".txt", true) != 0 && string.Compare(ext, ".xls", true) != 0 && string.Compare(ext, ".xlsx", true) != 0)
                {
                    //対象外のファイルはスキップ
                    continue;
                }
                // The extension test above ignores case, so the switch must too (".TXT" was skipped).
                switch (ext.ToLower())
                {
                    case ".txt":
                        #region txtファイル処理
                        // Any read error in a text file is swallowed, so lines read before the
                        // failure stay in the lists and the remaining files are still processed.
                        try
                        {
                            // Every line becomes one entry, blank lines included, so blank lines
                            // count toward readCount and later toward errorCount.
                            using (StreamReader sr = new StreamReader(filePath, Encoding.GetEncoding("Shift_JIS")))
                            {
                                var line = string.Empty;
                                while ((line = sr.ReadLine()) != null)
                                {
                                    // A blank line keeps its place as an empty string in both
                                    // lists; it never matches a chart and is reported as not
                                    // existing with empty text.
                                    if (line == string.Empty)
                                    {
                                        chartList.Add(string.Empty);
                                        chartStandardList.Add(string.Empty);
                                    }
                                    else
                                    {
                                        chartList.Add(line);
                                        chartStandardList.Add(changeChartNo(line));
                                    }
                                } //endwhile

                            }
                        }
                        catch (Exception) { }
                        #endregion
                        break;

                    case ".xls": //excel
                    case ".xlsx":
                        #region xlsファイル処理
                        // Failures while driving Excel are swallowed by the outer catch, and
                        // processing moves on to the next file.
                        try
                        {
                            #region アプリケーション取得
                            // Excel is reached through COM late binding; when no Excel.Application
                            // is registered the whole import stops here with the not-installed
                            // message, and entries already read from earlier files are discarded.
                            Type dcomType = Type.GetTypeFromProgID("Excel.Application");
                            if (dcomType == null)
                            {
                                return CommonStrings.MsgExcelNotInstalled;
                            }
                            dynamic excelApplication = Activator.CreateInstance(dcomType);
                            excelApplication.Visible = false;
                            #endregion

                            // The nested try/finally blocks release each COM object (application,
                            // workbooks, workbook, sheets, sheet, range) even when a later step
                            // throws, and they close the book without saving and quit Excel.
                            try
                            {
                                #region Workbook取得
                                dynamic books = excelApplication.Workbooks;
                                try
                                {
                                    dynamic book = books.Open(filePath);
                                    try
                                    {
                                        dynamic sheets = book.Sheets;
                                        try
                                        {
                                            // COM collections are 1-based, so index 1 is the first
                                            // worksheet; only that sheet is read.
                                            dynamic sheet = sheets[1];
                                            try
                                            {
                                                // Type.Missing is passed for the optional argument
                                                // of Select.
                                                sheet.Select(Type.Missing);
                                                //使用しているセルのデータをobject型配列に取得
                                                var usedRange = sheet.UsedRange;
                                                object[,] wSheet;
                                                try
                                                {
                                                    // Value of a multi-cell range is a 1-based
                                                    // two-dimensional object array of the whole used
                                                    // range, read in one call instead of cell by cell.
                                                    wSheet = usedRange.Value;
                                                }
                                                finally { Marshal.ReleaseComObject(usedRange); }
                                                // Only the first column of the used range is read;
                                                // the loop index is shifted by one because the array
                                                // is 1-based, so row i+1 runs from 1 to
                                                // GetLength(0).
                                                for (int i = 0; i < wSheet.GetLength(0); i++)
                                                {
                                                    // An empty cell comes back as null and is kept as an
                                                    // empty entry, just like a blank text line.
                                                    if (wSheet[i + 1, 1] == null)
                                                    {
                                                        chartList.Add(string.Empty);
                                                        chartStandardList.Add(string.Empty);
                                                    }
                                                    else
                                                    {
                                                        chartList.Add(wSheet[i + 1, 1].ToString());
                                                        chartStandardList.Add(changeChartNo(wSheet[i + 1, 1].ToString()));
                                                    }
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                // Here break leaves the switch for this file only;
                                                // the finally blocks still release the sheet and
                                                // close the workbook, and rows already added stay in
                                                // the lists.
                                                break;
                                            }
                                            finally { Marshal.ReleaseComObject(sheet); }
                                        }
                                        finally { Marshal.ReleaseComObject(sheets); }
                                    }
                                    catch (Exception)
                                    {
                                        // Same as above, one level out: a failure getting the
                                        // sheets aborts this workbook, but the book is still
                                        // closed and released.
                                        break;
                                    }
                                    finally
                                    {
                                        // Close(false) discards any changes so Excel does not ask
                                        // to save.
                                        if (book != null) { book.Close(false); }
                                        Marshal.ReleaseComObject(book);
                                    }
                                }
                                finally { Marshal.ReleaseComObject(books); }
                                #endregion
                            }
                            finally
                            {
                                // Quit runs before the release so the Excel instance started above
                                // does not stay open in the background.
                                if (excelApplication != null) { excelApplication.Quit(); }
                                Marshal.ReleaseComObject(excelApplication);
                            }
                        }
                        catch (Exception)
                        {
                        }
                        #endregion

                        break;
                }
            }

            // readCount is the number of entries from all files, blank ones included.
            readCount = chartStandardList.Count;
            // No entries at all (no accepted files or only empty files) ends the import before the
            // cart is touched and before any log is written.
            if (readCount == 0)
            {
                return MainFormStrings.MsgChartImportError;
            }

            //ログ用配列作成
            var logArrey = new string[readCount, 3];
            // Column 0 holds the raw text, column 1 the standardized number, and column 2 the
            // status, which starts empty and is set to OK or NotExist below.
            for (int i = 0; i < readCount; i++)
            {
                logArrey[i, 0] = chartList[i];
                logArrey[i, 1] = chartStandardList[i];
                logArrey[i, 2] = string.Empty;
            }

            #region セル情報リスト作成
            // Blank entries are dropped and duplicates collapsed, so each chart number appears
            // once in the join table even if several files list it.
            var chartNoUniList = chartStandardList.Where(cnl => cnl != string.Empty).Distinct();
            //結果格納用のDataTable
            var dt = new DataTable();
            dt.Columns.Add("ChartNo");
            foreach (string chartNo in chartNoUniList)
            {
                DataRow dr = dt.NewRow();
                dr["ChartNo"] = chartNo;
                dt.Rows.Add(dr);
            }
            #endregion

            // Joins the loaded charts with the table on ChartNo; a chart number with several SubNo
            // entries yields one element per entry, ordered by ChartNo then SubNo. The query is
            // lazy and runs again for Count and for the foreach.
            var resultChartList = from cdd in _mainBusiness.Storage.ChartDataDictionary.Values
                                  join row in dt.AsEnumerable() on cdd.ChartNo equals row.Field<string>("ChartNo")
                                  orderby cdd.ChartNo, cdd.SubNo
                                  select cdd;

            // None of the read numbers exists in the chart data: the import fails with readCount
            // already set, and the cart and log are left untouched.
            if (resultChartList.Count() == 0)
            {
                return MainFormStrings.MsgChartImportError;
            }

            var okCount = 0;
            var okCellList = new List<string>();
            // Cells of every matched chart are gathered; a cell belonging to several charts, or to
            // several sub-entries of one chart, is added once per occurrence here.
            foreach (var chart in resultChartList)
            {
                foreach (string cell in chart.CellList)
                {
                    okCellList.Add(cell);
                }

                // Rows already OK are skipped so each row is counted once. Example with rows A, B,
                // A and charts A(sub 1), A(sub 2), B: A(1) marks rows 0 and 2 OK and row 1
                // NotExist (okCount 2); A(2) only rechecks row 1; B marks row 1 OK (okCount 3).
                for (int i = 0; i < logArrey.GetLength(0); i++)
                {
                    if (logArrey[i, 2] == "OK") { continue; }
                    if (logArrey[i, 1] == chart.ChartNo)
                    {
                        logArrey[i, 2] = "OK";
                        okCount++;
                    }
                    else
                    {
                        // NotExist is provisional: a later chart with a matching number overwrites
                        // it with OK, so only rows that match no chart end as NotExist.
                        logArrey[i, 2] = "NotExist";
                    }
                }
            }
            // errorCount counts every row never marked OK, blank rows included, so readCount 5
            // with 3 matched rows gives 2 errors.
            errorCount = readCount - okCount;

            #region カートのセル情報取得
            // Cells shared by several charts occur more than once in okCellList. The Contains test
            // keeps the cart free of duplicates. Purchased cells stay out, as in the other imports.
            foreach (var cell in okCellList)
            {
                if (_mainBusiness.Status.CartCellList.Contains(cell) == false && !_mainBusiness.Status.PurchasedCellList.Contains(cell))
                {
                    _mainBusiness.Status.CartCellList.Add(cell);
                }
            }
            #endregion

            #region ログ出力
            // The report goes to ImportReport.log in the log folder; passing false to the
            // StreamWriter overwrites any earlier report.
            logPath = Path.Combine(LogFile.GetLogFolderPath(), "ImportReport.log");
            // Console output is redirected into the file so the Console.WriteLine calls below
            // write the report.
            var stdOut = Console.Out;
            StreamWriter sw = new StreamWriter(logPath, false, Encoding.GetEncoding("Shift_JIS"));
            Console.SetOut(sw);
            Console.WriteLine(string.Format(LogStrings.MsgFileReadCount, readCount));
            Console.WriteLine(string.Format(LogStrings.MsgFileReadErrorCount, errorCount));
            for (int i = 0; i < logArrey.GetLength(0); i++)
            {
                // Only unmatched rows are listed, using the raw text as read, not the standardized
                // number.
                if (logArrey[i, 2] != "OK")
                {
                    Console.WriteLine(string.Format(LogStrings.MsgChartNoNotExists, logArrey[i, 0]));
                }
            }
            Console.WriteLine();
            sw.Dispose();
            // Console.Out is given back, or later writes (e.g. an error report) hit the disposed writer.
            Console.SetOut(stdOut);
            #endregion
            return string.Empty;
        }

        /// <summary>
        /// 取り込んだ海図番号を変換する
        /// </summary>
        /// <param name="line">海図番号</param>
        /// <returns>海図番号</returns>
        private string changeChartNo(string line)
        {
            // Standardizes a chart number read from a file. Example: "ＪＰ１２３４(A)" becomes
            // "JP1234(A)" after narrowing and upper-casing, loses the JP prefix to "1234(A)", and
            // is cut at the bracket to "1234".
            var retVal = string.Empty;
            var tmpVal = string.Empty;

            var wLen = line.Length;

            // StrConv with VbStrConv.Narrow turns full-width characters into half-width ones, and
            // ToUpper makes the prefix tests below work for lower-case input too.
            var hVal = Strings.StrConv(line, VbStrConv.Narrow).ToUpper();

            retVal = hVal;

            // The length check uses the original line; an empty line returns the empty narrowed
            // value unchanged.
            if (wLen >= 1)
            {
                tmpVal = hVal;

                // A leading W is removed: "W51" becomes "51".
                if (hVal.StartsWith("W"))
                {
                    tmpVal = hVal.Substring(1);
                    retVal = tmpVal;
                }

                // This test also looks at hVal, not at the result of the W step, so "WJP12" only
                // loses the W and yields "JP12", while "JP12" yields "12".
                if (hVal.StartsWith("JP"))
                {
                    tmpVal = hVal.Substring(2);
                    retVal = tmpVal;
                }

                // The bracket is searched in tmpVal, the value after prefix removal, and
                // everything from the first "(" on is dropped; without a bracket retVal keeps the
                // prefix-stripped value.
                var bracketIndex = tmpVal.IndexOf("(");

                if (bracketIndex >= 0)
                {
                    retVal = tmpVal.Substring(0, bracketIndex);
                }
            }

            return retVal;
        }

        /// <summary>
        /// セル番号リストファイル取込処理
        /// </summary>
        /// <param name="fileNames"></param>
        /// <param name="readCount"></param>
        /// <param name="errorCount"></param>
        /// <param name="logPath"></param>
        /// <returns></returns>
        public string ImportCellList(string[] fileNames, ref int readCount, ref int errorCount, ref string logPath)
        {
            // Each line of each accepted file becomes one data set name to look up.
            var dataSetNameList = new List<string>();
            foreach (string filePath in fileNames)
            {
                var ext = Path.GetExtension(filePath);
                // Only .txt and .dat are read, regardless of case.
                if (string.Compare(ext, ".txt", true) != 0 && string.Compare(ext, ".dat", true) != 0)
                { //対象外のファイルはスキップ
                    continue;
                }
                // Unlike the chart import, a read error here aborts the whole import with
                // MsgFileReadError, and entries from earlier files are discarded.
                try
                {
                    using (StreamReader sr = new StreamReader(filePath, Encoding.GetEncoding("Shift_JIS")))
                    {
                        var line = string.Empty;
                        while ((line = sr.ReadLine()) != null)
                        {
                            //1セル1レコードにして
                            dataSetNameList.Add(line == string.Empty ? string.Empty : line);
                        }
                    }
                }
                catch (Exception)
                {
                    return CommonStrings.MsgFileReadError;
                }
            }
            readCount = dataSetNameList.Count;
            if (readCount == 0)
            {
                return MainFormStrings.MsgCellListImportError;
            }

            //ログ出力用文字列配列宣言
            var logArrey = new string[readCount, 3];

            #region ログ出力用配列作成
            // setLogArrey returns a freshly built array, which replaces the one allocated just
            // above; column 1 holds the cell or pack name to use, and column 2 the status OK,
            // Pack, Quad or NotExist.
            logArrey = setLogArrey(dataSetNameList, readCount);
            #endregion

            #region カートへの追加
            // NotExist rows are skipped; any other row adds its column 1 name to the cart unless
            // that name is already purchased, in which case the row becomes Permit. For Pack and
            // Quad rows the name added is the containing pack or quadrant cell.
            var curPurchasedCellList = _mainBusiness.Status.PurchasedCellList;
            var addCartCellList = new List<string>();
            for (int i = 0; i < logArrey.GetLength(0); i++)
            {
                if (logArrey[i, 2] == "NotExist") { continue; }
                if (!curPurchasedCellList.Contains(logArrey[i, 1]))
                {
                    addCartCellList.Add(logArrey[i, 1]);
                }
                else
                {
                    logArrey[i, 2] = "Permit";
                }
            }
            // Errors are all rows that add nothing: NotExist plus Permit. A name that appears
            // twice is added twice here and counts twice as a success.
            errorCount = readCount - addCartCellList.Count;

            #region カートのセル情報取得
            // The Contains check keeps the cart free of duplicates, including names already in it
            // from earlier imports.
            foreach (var cell in addCartCellList)
            {
                if (_mainBusiness.Status.CartCellList.Contains(cell) == false)
                {
                    _mainBusiness.Status.CartCellList.Add(cell);
                }
            }
            #endregion
            #endregion

            #region ログ出力
            // outPutLastCellImportLog sets logPath and writes a report line for every row that is
            // not OK.
            outPutLastCellImportLog(logArrey, readCount, errorCount, ref logPath);
            #endregion
            return string.Empty;
        }
        /// <summary>
        /// 利用注文情報ファイル取込処理
        /// </summary>
        /// <param name="fileNames"></param>
        /// <param name="readCount"></param>
        /// <param name="errorCount"></param>
        /// <param name="logPath"></param>
        /// <returns></returns>
        public string ImportOrder(string[] fileNames, ref int readCount, ref int errorCount, ref string logPath)
        {
            // Collects the text of every cellname element from each .xml file.
            var cellNameList = new List<string>();
            foreach (string filePath in fileNames)
            {
                //対象外のファイルはスキップ
                if (string.Compare(Path.GetExtension(filePath), ".xml", true) != 0)
                {
                    continue;
                }
                // A parse or read error in any file aborts the import with MsgFileReadError and
                // discards names from earlier files.
                try
                {
                    // The file is closed on every path, the return on a parse error included.
                    using (XmlReader reader = XmlReader.Create(filePath))
                    {
                        // ReadElementContentAsString already moves to the next node, so Read() is
                        // called only otherwise (a cellname right after another one was skipped).
                        while (!reader.EOF)
                        {
                            // LocalName ignores any namespace prefix, and cellname elements are
                            // taken at any depth of the document.
                            if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "cellname")
                            {
                                cellNameList.Add(reader.ReadElementContentAsString());
                            }
                            else
                            {
                                reader.Read();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    return CommonStrings.MsgFileReadError;
                }
            }
            // readCount counts every cellname element found, empty ones included.
            readCount = cellNameList.Count;

            if (readCount == 0)
            {
                return MainFormStrings.MsgOrderImportError;
            }

            //ログ出力用文字列配列宣言
            var logArrey = new string[readCount, 3];

            // The rest of this method follows ImportCellList: lookup through setLogArrey, cart
            // additions for matches that are not purchased, and the shared report.
            logArrey = setLogArrey(cellNameList, readCount);

            #region カートへの追加
            var curPurchasedCellList = _mainBusiness.Status.PurchasedCellList;

            var addCartCellList = new List<string>();
            for (int i = 0; i < logArrey.GetLength(0); i++)
            {
                if (logArrey[i, 2] == "NotExist") { continue; }
                if (!curPurchasedCellList.Contains(logArrey[i, 1]))
                {
                    addCartCellList.Add(logArrey[i, 1]);
                }
                else
                {
                    logArrey[i, 2] = "Permit";
                }
            }
            // errorCount covers both unknown names and already purchased ones.
            errorCount = readCount - addCartCellList.Count;

            #region カートのセル情報取得
            foreach (var cell in addCartCellList)
            {
                if (_mainBusiness.Status.CartCellList.Contains(cell) == false)
                {
                    _mainBusiness.Status.CartCellList.Add(cell);
                }
            }
            #endregion
            #endregion
            #region ログ出力

            // The report is written even when every row failed, as long as at least one name was
            // read.
            outPutLastCellImportLog(logArrey, readCount, errorCount, ref logPath);
            #endregion
            return string.Empty;
        }

        /// <summary>
        /// 選択情報ファイル取込処理
        /// </summary>
        /// <param name="fileNames"></param>
        /// <param name="readCount"></param>
        /// <param name="errorCount"></param>
        /// <param name="logPath"></param>
        /// <returns></returns>
        public string ImportCellSelect(string[] fileNames, ref int readCount, ref int errorCount, ref string logPath)
        {
            // Collects cell names found in the grid of the first sheet of each workbook.
            var cData = new List<string>();
            foreach (string file in fileNames)
            {
                //対象外のファイルはスキップ
                var ext = Path.GetExtension(file);
                // Only Excel workbooks are read; the settings below are looked up again for each
                // accepted file.
                if (string.Compare(ext, ".xls", true) != 0 && string.Compare(ext, ".xlsx", true) != 0) { continue; }
                int topRow;
                // CELLSHEETTOPROW is the first data row of the 1-based sheet array; a missing or
                // non-numeric setting falls back to 12.
                if (int.TryParse(_mainBusiness.Storage.SetEnvData["CELLSHEETTOPROW"], out topRow) == false)
                {
                    topRow = 12;
                }
                int topCol;
                // CELLSHEETTOPCOL is the first column to scan, with 3 as the fallback; the scan
                // below starts one column to its left.
                if (int.TryParse(_mainBusiness.Storage.SetEnvData["CELLSHEETTOPCOL"], out topCol) == false)
                {
                    topCol = 3;
                }
                int colNum;
                if (int.TryParse(_mainBusiness.Storage.SetEnvData["CELLSHEETCOLNUM"], out colNum) == false)
                {
                    colNum = 6;
                }

                object[,] wSheet;
                //使用しているセルのデータをobject型配列に取得
                #region アプリケーション作成
                try
                {
                    // Any failure while reading a workbook (including no registered Excel) returns
                    // MsgFileReadError at once, and names collected from earlier workbooks are
                    // discarded; the finally blocks still release the COM objects on the way out.
                    Type dcomType = Type.GetTypeFromProgID("Excel.Application");
                    dynamic excelApplication = Activator.CreateInstance(dcomType);
                    excelApplication.Visible = false;

                    #region Workbook取得
                    try
                    {
                        dynamic books = excelApplication.Workbooks;
                        try
                        {
                            dynamic book = books.Open(file);
                            try
                            {
                                dynamic sheets = book.Sheets;
                                try
                                {
                                    dynamic sheet = sheets[1];
                                    try
                                    {
                                        // Type.Missing is passed for the optional argument of
                                        // Select, as in ImportChart.
                                        sheet.Select(Type.Missing);
                                        var usedRange = sheet.UsedRange;
                                        try
                                        {
                                            // The used range comes back as a 1-based
                                            // two-dimensional array of the whole sheet area in
                                            // use.
                                            wSheet = usedRange.Value;
                                        }
                                        finally { Marshal.ReleaseComObject(usedRange); }
                                    }
                                    catch (Exception)
                                    {
                                        return CommonStrings.MsgFileReadError;
                                    }
                                    finally { Marshal.ReleaseComObject(sheet); }
                                }
                                finally { Marshal.ReleaseComObject(sheets); }
                            }
                            catch (Exception)
                            {
                                return CommonStrings.MsgFileReadError;
                            }
                            finally
                            {
                                if (book != null) { book.Close(false); }
                                Marshal.ReleaseComObject(book);
                            }
                        }
                        finally { Marshal.ReleaseComObject(books); }
                    }
                    finally
                    {
                        if (excelApplication != null) { excelApplication.Quit(); }
                        Marshal.ReleaseComObject(excelApplication);
                    }
                    #endregion
                }
                catch (Exception)
                {
                    return CommonStrings.MsgFileReadError;
                }
                #endregion


                // Counts data rows from topRow down to the first row whose first column is empty
                // or to the end of the array. Example: topRow 12 with column 1 filled in rows 12
                // to 15 and empty in row 16 stops at endRow 16, giving 4 rows.
                int endRow = topRow;
                int readRowCount = 0;
                for (; ; endRow++)
                {
                    if (endRow > wSheet.GetUpperBound(0) || wSheet[endRow, 1] == null)
                    {
                        readRowCount = endRow - topRow;
                        break;
                    }
                }

                // With the default topCol of 3 the scan starts at column 2 and runs to the last
                // column of the used range.
                var startColNo = topCol - 1;
                for (int i = 0; i < readRowCount; i++)
                {
                    var row = topRow + i;
                    var dataNoS = string.Empty;
                    // Excel arrays are 1-based, so the last column is GetUpperBound, not GetLength - 1 (its marks were missed).
                    for (int j = startColNo; j <= wSheet.GetUpperBound(1); j++)
                    {
                        if (wSheet[row, j] != null)
                        {
                            var val = wSheet[row, j].ToString();
                            // A trailing asterisk is removed before the test, so "JP123456*" is
                            // treated as "JP123456"; a lone "*" is kept.
                            if (val.Last() == '*' && val.Length > 1)
                            { //セル名の末尾が*の場合は除く
                                val = val.Substring(0, val.Length - 1);
                            }
                            // An 8-character value starting with JP becomes the pending cell name;
                            // a later one in the same row replaces a pending name not yet taken.
                            if (val.Length == 8 && val.StartsWith("JP"))
                            {
                                dataNoS = val.Substring(0, 8);
                            }
                            else if (!string.IsNullOrWhiteSpace(val) && !string.IsNullOrEmpty(dataNoS))
                            {
                                // The pending name is recorded only when a later non-blank cell in
                                // the same row follows it. Example: JP111111, JP222222, "x"
                                // records only JP222222; a name in the last filled cell of a row
                                // is not recorded.
                                cData.Add(dataNoS);
                                dataNoS = string.Empty;
                            }
                        }
                    }
                }
            }

            // readCount is the number of recorded names over all workbooks, duplicates included.
            readCount = cData.Count;
            if (readCount == 0)
            {
                return MainFormStrings.MsgCellSelectSheetImportError;
            }

            #region ログ出力用配列作成
            var logArrey = new string[readCount, 3];
            // Matching, cart additions and reporting follow the same steps as ImportCellList.
            logArrey = setLogArrey(cData, readCount);
            #endregion

            #region カートへの追加
            var curPurchasedCellList = _mainBusiness.Status.PurchasedCellList;
            var addCartCellList = new List<string>();
            for (int i = 0; i < logArrey.GetLength(0); i++)
            {
                if (logArrey[i, 2] == "NotExist") { continue; }
                if (!curPurchasedCellList.Contains(logArrey[i, 1]))
                {
                    addCartCellList.Add(logArrey[i, 1]);
                }
                else
                {
                    logArrey[i, 2] = "Permit";
                }
            }
            // Unknown and already purchased names both count as errors.
            errorCount = readCount - addCartCellList.Count;

            #region カートのセル情報取得
            foreach (var cell in addCartCellList)
            {
                if (_mainBusiness.Status.CartCellList.Contains(cell) == false)
                {
                    _mainBusiness.Status.CartCellList.Add(cell);
                }
            }
            #endregion
            #endregion

            outPutLastCellImportLog(logArrey, readCount, errorCount, ref logPath);

            return string.Empty;
        }

        /// <summary>
        /// Column文字（R1C1形式）を列番号に変換する
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        private int toR1C1(string col)
        {
            // Converts a column label of capital letters to its 1-based column number, returning 0
            // for an empty or invalid label.
            int num = 0;

            if (string.IsNullOrEmpty(col))
            {
                return num;
            }

            char[] charArray = col.ToCharArray();

            int j = col.Length - 1;
            foreach (char c in charArray)
            {
                // Subtracting 64 maps 'A' to 1 and 'Z' to 26; lower-case letters and digits fall
                // outside that range.
                int i = c - 64;

                // Any character outside A to Z makes the whole result 0.
                if (i < 1 || i > 26) { return 0; } //0は'A'から'Z'か判定するため

                // Each letter is weighted by a power of 26 from the left. Example: "AB" gives 1*26
                // + 2*1 = 28, and "ZZ" gives 26*26 + 26 = 702.
                num += i * (int)Math.Pow(26, j--);
            }
            return num;
        }

        /// <summary>
        /// 海図一覧（CSV）ファイル取込処理
        /// </summary>
        /// <param name="fileNames"></param>
        /// <param name="readCount"></param>
        /// <param name="errorCount"></param>
        /// <param name="logPath"></param>
        /// <returns></returns>
        public string ImportChartNavi(string[] fileNames, ref int readCount, ref int errorCount, ref string logPath)
        {
            // Collects the second comma-separated field of each data row of each .csv file.
            var dataSetNameList = new List<string>();
            foreach (string filePath in fileNames)
            {
                var selfExt = Path.GetExtension(filePath);
                if (string.Compare(selfExt, ".csv", true) != 0)
                {//対象外のファイルはスキップ
                    continue;
                }
                // A read error in any file aborts the import with MsgFileReadError and discards
                // names from earlier files.
                try
                {
                    using (StreamReader sr = new StreamReader(filePath, Encoding.GetEncoding("Shift_JIS")))
                    {
                        var line = string.Empty;
                        // The first line of each file is a header and is skipped without being
                        // checked.
                        bool isHeader = true;//無視したい1行目であることを判断したい

                        while ((line = sr.ReadLine()) != null)
                        {
                            if (isHeader)//ここから下はセルファイルかどうかのチェック
                            {
                                isHeader = false;
                            }
                            else
                            {
                                // The first empty line ends the reading of this file; later lines
                                // are not read.
                                if (string.IsNullOrEmpty(line)) break;

                                var fields = line.Split(',');
                                // A row with fewer than two fields, or whose second field holds
                                // anything besides ASCII letters and digits, also ends this file.
                                // An empty second field passes the regex and is added as an empty
                                // name.
                                if (fields.GetLength(0) < 2 || Regex.IsMatch(fields[1], "[^a-zA-Z0-9]")) break;
                                //1セル1レコードにして
                                dataSetNameList.Add(fields[1]);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    return CommonStrings.MsgFileReadError;
                }
            }
            // As in the other list imports, zero names ends the import with its own error message
            // before the cart changes.
            readCount = dataSetNameList.Count;
            if (readCount == 0)
            {
                return MainFormStrings.MsgChartNaviImportError;
            }

            //ログ出力用文字列配列宣言
            var logArrey = new string[readCount, 3];

            #region ログ出力用配列作成
            // Each name is looked up and then added to the cart with the same rules as
            // ImportCellList.
            logArrey = setLogArrey(dataSetNameList, readCount);
            #endregion

            #region カートへの追加
            var curPurchasedCellList = _mainBusiness.Status.PurchasedCellList;
            var addCartCellList = new List<string>();
            for (int i = 0; i < logArrey.GetLength(0); i++)
            {
                if (logArrey[i, 2] == "NotExist") { continue; }
                if (!curPurchasedCellList.Contains(logArrey[i, 1]))
                {
                    addCartCellList.Add(logArrey[i, 1]);
                }
                else
                {
                    logArrey[i, 2] = "Permit";
                }
            }
            // errorCount covers unknown and purchased names alike.
            errorCount = readCount - addCartCellList.Count;

            #region カートのセル情報取得
            foreach (var cell in addCartCellList)
            {
                if (_mainBusiness.Status.CartCellList.Contains(cell) == false)
                {
                    _mainBusiness.Status.CartCellList.Add(cell);
                }
            }
            #endregion
            #endregion

            #region ログ出力
            // The report is written to the shared import log path.
            outPutLastCellImportLog(logArrey, readCount, errorCount, ref logPath);

            #endregion
            return string.Empty;
        }

        /// <summary>
        /// パーミットファイル取込処理
        /// </summary>
        /// <param name="fileNames"></param>
        /// <param name="readCount"></param>
        /// <param name="errorCount"></param>
        /// <param name="logPath"></param>
        /// <param name="cartFlag">true:カートへ追加 false:購入済みへ追加</param>
        /// <returns></returns>
        public string ImportCellPermit(string[] fileNames, ref int readCount, ref int errorCount, ref string logPath, bool cartFlag)
        {
            // Collects cell names from the ENC section of each permit .txt file.
            var permitCellList = new List<string>();
            foreach (string filePath in fileNames)
            {
                if (string.Compare(Path.GetExtension(filePath), ".txt", true) != 0)
                {//対象外のファイルはスキップ
                    continue;
                }
                try
                {
                    using (StreamReader sr = new StreamReader(filePath, Encoding.GetEncoding("Shift_JIS")))
                    {
                        // Lines count only after a ":ENC" line has been seen in the same file; the
                        // flag is reset for each file.
                        var isEncSection = false;
                        var line = string.Empty;
                        while ((line = sr.ReadLine()) != null)
                        {
                            // A ":ECS" line ends reading of this file, even before the ENC section
                            // has started.
                            if (line == ":ECS")
                            {
                                break;
                            }
                            if (line == ":ENC")
                            {
                                // The ":ENC" marker line itself is not added as a name.
                                isEncSection = true;
                            }
                            else if (isEncSection)
                            {
                                //先頭8文字をセル名とする
                                if (line.Length >= 8)
                                {
                                    // Only the first 8 characters of a permit line are kept as the
                                    // cell name; shorter lines, blank ones included, are kept
                                    // whole.
                                    permitCellList.Add(line.Substring(0, 8));
                                }
                                else
                                {
                                    permitCellList.Add(line);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // A read error in any file aborts the import with MsgFileReadError.
                    return CommonStrings.MsgFileReadError;
                }
            }
            readCount = permitCellList.Count;
            if (readCount == 0)
            {
                return MainFormStrings.MsgPermitImportError;
            }

            //ログ出力用文字列配列宣言
            var logArrey = new string[readCount, 3];
            // Names are checked against the cell and pack dictionaries as in the other list
            // imports.
            logArrey = setLogArrey(permitCellList, readCount);

            #region 追加セル抽出
            var addCellList = new List<string>();
            for (int i = 0; i < logArrey.GetLength(0); i++)
            {
                if (logArrey[i, 2] == "NotExist") { continue; }
                // Only when importing into the cart do already purchased cells become Permit; when
                // importing into the purchased list every found cell is added.
                if (cartFlag && _mainBusiness.Status.PurchasedCellList.Contains(logArrey[i, 1]))
                {
                    logArrey[i, 2] = "Permit";
                }
                else
                {
                    addCellList.Add(logArrey[i, 1]);
                }
            }
            // With cartFlag false only unknown names count as errors; with cartFlag true purchased
            // names count as well.
            errorCount = readCount - addCellList.Count;
            #endregion

            #region カートまたは購入済みへの追加
            foreach (var cell in addCellList)
            {
                // cartFlag picks the target list; in both cases Contains keeps it free of
                // duplicates.
                if (cartFlag)
                {
                    if (_mainBusiness.Status.CartCellList.Contains(cell) == false)
                    {
                        _mainBusiness.Status.CartCellList.Add(cell);
                    }
                }
                else if (_mainBusiness.Status.PurchasedCellList.Contains(cell) == false)
                {
                    _mainBusiness.Status.PurchasedCellList.Add(cell);
                }
            }
            #endregion

            #region ログ出力
            // The report lists NotExist, Pack, Quad and Permit rows.
            outPutLastCellImportLog(logArrey, readCount, errorCount, ref logPath);
            #endregion
            return string.Empty;
        }

        /// <summary>
        /// 取込航路情報ファイル取込処理
        /// </summary>
        /// <param name="fileName">取得先のファイル</param>
        /// <param name="importType">取込タイプ</param>
        /// <param name="routeData">取得した航路データ</param>
        /// <returns></returns>
        public string ImportRoute(string fileName, RouteImportType importType, ref IList<DotSpatial.Topology.Coordinate> routeData)
        {
            // Reads one route file of the given type into routeData, replacing its contents only
            // on success.
            var ext = Path.GetExtension(fileName);
            if (string.Compare(ext, ".rtd", true) != 0 && string.Compare(ext, ".csv", true) != 0)
            {//対象外のファイルはスキップ
                // An extension other than .rtd or .csv (any case) is rejected with the read-error
                // message.
                return CommonStrings.MsgFileReadError;
            }
            IList<DotSpatial.Topology.Coordinate> rtdData = null;
            #region 航路ファイル読み込み
            try
            {
                // Each route type has its own reader; any parse or read error, such as a short
                // line or a malformed number, returns MsgFileReadError with routeData untouched.
                if (importType == RouteImportType.Nss)
                {
                    rtdData = readRouteNssFile(fileName);
                }
                else if (importType == RouteImportType.Alpha)
                {
                    rtdData = readRouteAlphaFile(fileName);
                }
                else if (importType == RouteImportType.TKeiki)
                {

                    rtdData = readRouteTKeikiFile(fileName);
                }
            }
            catch (Exception)
            {
                return CommonStrings.MsgFileReadError;
            }

            #endregion
            // A route needs at least two points; fewer fails with the route-import message and
            // routeData keeps its previous contents.
            if (rtdData.Count < 2)
            {
                return RouteSearchStrings.MsgRouteImportError;
            }
            // The caller's list is cleared only after a valid read, so a failed import never
            // empties it.
            routeData.Clear();
            foreach (DotSpatial.Topology.Coordinate crd in rtdData)
            {
                var arrayXY = new[] { crd.X, crd.Y };
                // Reprojects one point from geographic WGS84 longitude/latitude to EPSG:3857 Web
                // Mercator in place; no z values are passed, and start index 0 with count 1
                // converts just the pair in arrayXY.
                Reproject.ReprojectPoints(arrayXY, null, KnownCoordinateSystems.Geographic.World.WGS1984, ProjectionInfo.FromEpsgCode(3857), 0, 1);
                routeData.Add(new DotSpatial.Topology.Coordinate(arrayXY[0], arrayXY[1]));
            }

            return string.Empty;
        }

        #region 航路読込み（NSS）
        /// <summary>
        /// 航路ファイルを読み込みます。
        /// </summary>
        /// <param name="filePath">航路ファイルのファイルパス</param>
        private IList<DotSpatial.Topology.Coordinate> readRouteNssFile(string filePath)
        {
            // Reads a comma-separated route whose first line is a header.
            List<DotSpatial.Topology.Coordinate> crdList = new List<DotSpatial.Topology.Coordinate>();
            using (StreamReader sr = new StreamReader(filePath, Encoding.GetEncoding("Shift_JIS")))
            {
                string line = "";
                // The first line is skipped whatever it contains.
                bool isHeader = true;
                while ((line = sr.ReadLine()) != null)
                {
                    if (isHeader)
                    {
                        isHeader = false;
                        continue;
                    }
                    string[] valArr = line.Split(',');
                    // Field 2 is used as X (longitude) and field 1 as Y (latitude), both parsed as
                    // plain decimal degrees with the current culture's number format.
                    crdList.Add(new DotSpatial.Topology.Coordinate(double.Parse(valArr[2]), double.Parse(valArr[1])));
                }
            }
            return crdList;
        }
        #endregion

        #region 航路読込み（アルファ）
        /// <summary>
        /// 航路ファイルを読み込みます。
        /// </summary>
        /// <param name="filePath">航路ファイルのファイルパス</param>
        private IList<DotSpatial.Topology.Coordinate> readRouteAlphaFile(string filePath)
        {
            // Reads a route whose coordinates are degrees and minutes followed by a hemisphere
            // letter.
            List<DotSpatial.Topology.Coordinate> crdList = new List<DotSpatial.Topology.Coordinate>();
            using (StreamReader sr = new StreamReader(filePath, Encoding.GetEncoding("Shift_JIS")))
            {
                var index = 1;
                string line = string.Empty;
                while ((line = sr.ReadLine()) != null)
                {
                    if (index % 2 == 1)
                    {
                        string[] valArr = line.Split(',');
                        //経度
                        string longsVal = valArr[2];
                        // The last 8 characters are seven characters of minutes plus the
                        // hemisphere letter, and everything before them is degrees. Example:
                        // "13512.3456E" gives degrees 135, minutes 12.3456 and hemisphere E, so
                        // 135 + 12.3456/60 = 135.20576.
                        double longsDegrees = double.Parse(longsVal.Substring(0, longsVal.Length - 8));
                        double longsMinutes = double.Parse(longsVal.Substring(longsVal.Length - 8, 7));
                        string longsHemisphere = longsVal.Substring(longsVal.Length - 1);
                        double longsFlg = 1;

                        // Only W makes the longitude negative; any other last character counts as
                        // east.
                        if (longsHemisphere == "W")
                        {
                            longsFlg = -1;
                        }
                        var calLongsVal = (longsDegrees + (longsMinutes / 60)) * longsFlg;

                        //緯度
                        string latVal = valArr[1];
                        double latDegrees = double.Parse(latVal.Substring(0, latVal.Length - 8));
                        double latMinutes = double.Parse(latVal.Substring(latVal.Length - 8, 7));
                        string latHemisphere = latVal.Substring(latVal.Length - 1);
                        double latFlg = 1;

                        // Only S makes the latitude negative; any other last character counts as
                        // north.
                        if (latHemisphere == "S")
                        {
                            latFlg = -1;
                        }
                        var calLatVal = (latDegrees + (latMinutes / 60)) * latFlg;

                        // Coordinates are stored as X longitude and Y latitude, the order the
                        // reprojection in ImportRoute expects.
                        crdList.Add(new DotSpatial.Topology.Coordinate(calLongsVal, calLatVal));
                        index++;
                    }
                    else
                    {
                        index++;
                        continue;
                    }
                }
            }
            return crdList;
        }
        #endregion

        #region 航路読込み（Tアルファ）
        /// <summary>
        /// 航路ファイルを読み込みます。
        /// </summary>
        /// <param name="filePath">航路ファイルのファイルパス</param>
        private IList<DotSpatial.Topology.Coordinate> readRouteTKeikiFile(string filePath)
        {
            // Reads a route whose coordinates are written as degrees, a hyphen, then minutes with
            // a quote and hemisphere letter.
            List<DotSpatial.Topology.Coordinate> crdList = new List<DotSpatial.Topology.Coordinate>();
            using (StreamReader sr = new StreamReader(filePath, Encoding.GetEncoding("Shift_JIS")))
            {
                var index = 1;
                string line = string.Empty;
                while ((line = sr.ReadLine()) != null)
                {
                    if (index >= 10)
                    {
                        string[] valArr = line.Split(',');
                        //緯度
                        string latVal = valArr[1];
                        // Splitting on '-' separates degrees from minutes. Example: "35-30.5'N"
                        // gives "35" and "30.5'N".
                        string[] latValArr = latVal.Split('-');

                        double latDegrees = double.Parse(latValArr[0]);
                        // The last two characters (quote and hemisphere) are removed before
                        // parsing, so "30.5'N" yields 30.5 minutes and the latitude is 35 +
                        // 30.5/60 = 35.508333.
                        double latMinutes = double.Parse(latValArr[1].Substring(0, latValArr[1].Length - 2));
                        int latFlg = 1;
                        // Only the exact suffix "'N" gives a positive latitude; anything else is
                        // taken as south.
                        latFlg = latValArr[1].Substring(latValArr[1].Length - 2, 2) == "'N" ? 1 : -1;
                        var calLatVal = (latDegrees + (latMinutes / 60)) * latFlg;

                        //経度
                        string longVal = valArr[2];
                        string[] longValArr = longVal.Split('-');

                        double longDegrees = double.Parse(longValArr[0]);
                        double longMinutes = double.Parse(longValArr[1].Substring(0, longValArr[1].Length - 2));
                        int longFlg = 1;
                        // Only the exact suffix "'E" gives a positive longitude; anything else is
                        // taken as west.
                        longFlg = longValArr[1].Substring(longValArr[1].Length - 2, 2) == "'E" ? 1 : -1;
                        var calLongVal = (longDegrees + (longMinutes / 60)) * longFlg;

                        // Stored as X longitude and Y latitude, like the other readers.
                        crdList.Add(new DotSpatial.Topology.Coordinate(calLongVal, calLatVal));
                    }
                    index++;
                }
            }
            return crdList;
        }
        #endregion

        /// <summary>
        /// ログ用配列設定
        /// </summary>
        /// <param name="readList"></param>
        /// <param name="readCount"></param>
        /// <returns></returns>
        private string[,] setLogArrey(List<string> readList, int readCount)
        {
            //ログ出力用文字列配列宣言
            var logArrey = new string[readCount, 3];

            #region ログ出力用配列作成
            // Builds one log row per read name: column 0 is the name as read, column 1 the name to
            // add to the cart, and column 2 the status.
            var selCellDict = _mainBusiness.Status.CellDict;
            var selCellPackDict = _mainBusiness.Storage.CellPackDictionary;

            // idx tracks the row for the current name; every name gets a row, duplicates included,
            // so the array length equals readCount.
            var idx = 0;
            foreach (var dataSetName in readList)
            {
                logArrey[idx, 0] = dataSetName;
                logArrey[idx, 1] = string.Empty;
                // Each row starts as not existing with no target name; it changes only if a lookup
                // below succeeds.
                logArrey[idx, 2] = "NotExist";

                try
                {
                    // A direct match on DataSetName in the cell dictionary wins; every matching
                    // cell writes the same name, so the row ends as OK with that name.
                    var cellList = selCellDict.Values.Where(cd => cd.DataSetName == dataSetName);

                    if (cellList.Count() > 0)
                    {
                        foreach (var cell in cellList)
                        {
                            logArrey[idx, 1] = cell.DataSetName;
                            logArrey[idx, 2] = "OK";
                        }
                    }
                    else
                    {//購入PALCELかどうか調べる
                        var pDsName = string.Empty;
                        // Otherwise the first pack whose inner data set names contain the name
                        // supplies the pack's own data set name.
                        foreach (var pdic in selCellPackDict)
                        {
                            if (pdic.Value.InnerDatasetNameList.Contains(dataSetName))
                            {
                                pDsName = pdic.Value.DataSetName;
                                break;
                            }
                        }

                        if (string.IsNullOrEmpty(pDsName) == false)
                        {
                            // The pack's entry in the cell dictionary decides the status: a pack
                            // cell that includes the name gives Pack, and a quadrant cell gives
                            // Quad; a pack found here that is neither keeps the row NotExist.
                            var pkCell = selCellDict[pDsName] as DisplayPackCell;
                            if (pkCell != null && pkCell.IsInclude(dataSetName) == true)
                            {
                                logArrey[idx, 1] = pDsName;
                                logArrey[idx, 2] = "Pack";
                            }
                            // This check runs after the Pack one, so if the entry is a quadrant
                            // cell its Quad status is what the row keeps.
                            if (selCellDict[pDsName] is DisplayQuadrantCell)
                            {
                                logArrey[idx, 1] = pDsName;
                                logArrey[idx, 2] = "Quad";
                            }
                        }
                    }
                }
                finally {
                    // The finally advances idx once per name before any exception from the lookup
                    // leaves the method.
                    idx++;
                }
            }
            #endregion
            return logArrey;
        }

        /// <summary>
        /// ログ出力処理
        /// </summary>
        /// <param name="logArrey"></param>
        /// <param name="readCount"></param>
        /// <param name="errorCount"></param>
        /// <param name="logPath"></param>
        private void outPutLastCellImportLog(string[,] logArrey, int readCount, int errorCount, ref string logPath)
        {
            //ログ出力
            logPath = ResourceFileUtil.GetLocalAppCellSelectPath("ImportReport.log");
            // Console output is redirected into the report file, which is overwritten on each
            // import.
            var stdOut = Console.Out;
            StreamWriter sw = new StreamWriter(logPath, false, Encoding.GetEncoding("Shift_JIS"));
            Console.SetOut(sw);
            // The first two lines give the total entries read and the error count.
            Console.WriteLine(string.Format(LogStrings.MsgFileReadCount, readCount));
            Console.WriteLine(string.Format(LogStrings.MsgFileReadErrorCount, errorCount));

            for (int i = 0; i < logArrey.GetLength(0); i++)
            {
                // Rows with status OK match no case and print nothing; every other status prints
                // one line with the name as read, and Pack and Quad lines also name the containing
                // cell.
                switch (logArrey[i, 2])
                {
                    case "NotExist":
                        Console.WriteLine(string.Format(LogStrings.MsgCellNotExists, logArrey[i, 0]));
                        continue;
                    case "Pack":
                        Console.WriteLine(string.Format(LogStrings.MsgIncludePack, logArrey[i, 0], logArrey[i, 1]));
                        continue;
                    case "Quad":
                        Console.WriteLine(string.Format(LogStrings.MsgIncludeQuad, logArrey[i, 0], logArrey[i, 1]));
                        continue;
                    case "Permit":
                        Console.WriteLine(string.Format(LogStrings.MsgIncludePermit, logArrey[i, 0]));
                        continue;
                }
            }
            // A blank line ends the report before the writer is closed.
            Console.WriteLine();
            sw.Dispose();
            // Console.Out is given back, or later writes (e.g. an error report) hit the disposed writer.
            Console.SetOut(stdOut);
        }
        #endregion
    }
}
