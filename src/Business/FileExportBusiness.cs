/*
 * Writes the cart's selection out in four formats: a plain name list, an Excel sheet built from a
 * template, an estimation CSV, and an order XML. Each export builds its data the same way: the
 * cart cells are taken from the shared status and sorted by name, then expanded into a
 * de-duplicated list of child data-set names. The Excel export copies a template workbook to the
 * target path, reads the sheet's used values, marks each name found in that list with "X", writes
 * the header and table back, and saves. Every public method returns an empty string on success and
 * an error message otherwise, and never throws for write failures.
 */
using CellSelect.Message;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using CellSelect.Datas;
using System.Net.Sockets;
using System.Linq;
using System.Xml;
using CellSelect.Util;

namespace CellSelect.Business
{
    /// <summary>
    /// ファイル出力を管理するビジネスロジック
    /// </summary>
    public class FileExportBusiness
    {
        /// <summary>
        /// メインフォーム操作ビジネスロジック
        /// </summary>
        protected MainFormControlsBusiness _mainBusiness;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainBusiness">メインフォーム操作ビジネスロジック</param>
        public FileExportBusiness(MainFormControlsBusiness mainBusiness)
        {
            // Every export reads the status, license info and settings through this reference
            // without a null check, so it must be set before any export runs.
            _mainBusiness = mainBusiness;
        }

        /// <summary>
        /// セル一覧テキストファイル出力
        /// </summary>
        /// <param name="fileName">出力ファイル名</param>
        /// <returns>エラー時メッセージ</returns>
        public string ExportCellList(string fileName)
        {
            // 拡張子をチェックする。
            // The extension check ignores case, so ".TXT" is accepted. Any other extension returns
            // an error before anything is written.
            if (String.Compare(System.IO.Path.GetExtension(fileName), ".txt", true) != 0)
            {
                // 拡張子がtxt以外の場合
                return CommonStrings.MsgFileWriteError;
            }

            // カートにあるセルリストを作成。名称でソートしておく
            IList<DisplayCellBase> cartCellList = createCartCellList();
            // The file holds the expanded child names, not the cart cells themselves; an empty
            // cart produces an empty file.
            var childCellList = getChildCellList(cartCellList);

            try
            {
                // Append is false, so an existing file is overwritten. Each name goes on its own
                // line in Shift_JIS.
                using (System.IO.StreamWriter sw = 
                    new System.IO.StreamWriter(fileName, false, System.Text.Encoding.GetEncoding("Shift_JIS")))
                {
                    foreach (var cell in childCellList)
                    {
                        sw.WriteLine(cell);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is appended in parentheses so the caller can show the cause.
                return CommonStrings.MsgFileWriteError + "(" + ex.Message + ")";
            }

            // An empty string is how every export in this class signals success.
            return string.Empty;
        }

        /// <summary>
        /// セレレクト用Excelファイル出力
        /// </summary>
        /// <param name="fileName">出力ファイル名</param>
        /// <returns>エラー時メッセージ</returns>
        public string ExportCellSelect(string fileName)
        {
            // Excelがインストールされているかどうかチェックする
            Type ExcelType = Type.GetTypeFromProgID("Excel.Application");
            // Only the COM registration is checked here, so a null type means Excel cannot be
            // started at all.
            if (ExcelType == null)
            {
                return CommonStrings.MsgExcelNotInstalled;
            }

            // 拡張子をチェックする。
            if (String.Compare(System.IO.Path.GetExtension(fileName), ".xls", true) != 0)
            {
                // 拡張子がxls以外の場合
                return CommonStrings.MsgCellSelectFileWriteError;
            }

            // カートにあるセルリストを作成。子セルの名称リストを作成
            IList<DisplayCellBase> cartCellList = createCartCellList();
            var childCellList = getChildCellList(cartCellList);

            // セル配置設定を取得
            int licenseIDRow = this.getSetEnvValue("CELLSHEETLICENSEIDROW", 1);
            // Each position is a 1-based Excel row or column from the settings. The literal is
            // used when the stored value doesn't parse as an integer. With the defaults, the
            // header sits on row 1 and the name table starts at row 12, column 3, with six name
            // columns.
            int licenseIDTitleCol = this.getSetEnvValue("CELLSHEETLICENSEIDTITLECOL", 2);
            int licenseIDCol = this.getSetEnvValue("CELLSHEETLICENSEIDCOL", 6);
            int contractRow = this.getSetEnvValue("CELLSHEETCONTRACTROW", 1);
            int contractTitleCol = this.getSetEnvValue("CELLSHEETCONTRACTTITLECOL", 11);
            int contractCol = this.getSetEnvValue("CELLSHEETCONTRACTCOL", 13);
            int topRow = this.getSetEnvValue("CELLSHEETTOPROW", 12);
            int topCol = this.getSetEnvValue("CELLSHEETTOPCOL", 3);
            int colNum = this.getSetEnvValue("CELLSHEETCOLNUM", 6);

            // デフォルトを作成
            string srcFileName = "";
            // The template ships as a resource and is never opened directly; only the copy at the
            // target path is edited.
            srcFileName = ResourceFileUtil.GetResourceDataFilePath("cellselect.xls", false);

            // コピー元にファイルがない場合はエラー
            if (!System.IO.File.Exists(srcFileName))
            {
                return CommonStrings.MsgCellSelectFileWriteError;
            }

            // 同名ファイルがある場合、”*”付きのセルが書き込めないので、一度デフォルトをコピーして保存する
            try
            {
                // Overwrite is true, so any existing target is replaced by a fresh template before
                // Excel opens it.
                System.IO.File.Copy(srcFileName, fileName, true);
            }
            catch (Exception ex)
            {
                // The target is locked or can't be written.
                return CommonStrings.MsgCellSelectFileWriteError + "(" + ex.Message + ")";
            }

            // Excel is started hidden here. The outermost finally block quits it and releases it
            // on every path, including the early returns from the inner catch blocks.
            dynamic xlApp = Activator.CreateInstance(ExcelType);
            xlApp.Visible = false;
            try
            {
                dynamic xlBooks = xlApp.Workbooks;

                try
                {
                    // The copy is opened, not the template, so the template stays unchanged for
                    // the next export.
                    dynamic xlBook = xlBooks.Open(fileName);

                    try
                    {
                        dynamic xlCellSheets = xlBook.Sheets;

                        try
                        {
                            // 先頭のシートを取得
                            dynamic xlCellSheet = xlCellSheets[1];

                            try
                            {
                                try
                                {
                                    // Type.Missing fills the optional COM argument of Select.
                                    xlCellSheet.Select(Type.Missing);

                                    // テーブルに合わせたセルのadrsリストを作成
                                    object[,] values;
                                    dynamic usedRange = xlCellSheet.UsedRange;
                                    try
                                    {
                                        // The whole used range is read in one call into a 1-based
                                        // object array. Reading one COM cell at a time would cost
                                        // a cross-process call per cell.
                                        values = (object[,])(usedRange.Value);
                                    }
                                    finally
                                    {
                                        // The range object is released as soon as its values are
                                        // copied out, because only the array is used afterwards.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(usedRange);
                                    }

                                    // 行数を取得
                                    int adrsRowNum;
                                    // Rows are counted from topRow down to the first empty entry
                                    // in column 1 of the array. Example: if rows 12 to 20 are
                                    // filled and row 21 is empty, the loop breaks at i = 21 and
                                    // adrsRowNum = 9.
                                    for (int i = topRow; ; i++)
                                    {
                                        if (values[i, 1] == null)
                                        {
                                            adrsRowNum = i - topRow;
                                            break;
                                        }
                                    }

                                    // 二次元配列にセルがカートに含まれているかどうかマークしておく
                                    int adrsColNum = colNum * 2;
                                    // Each name column is paired with the mark column to its
                                    // right, so the table is colNum * 2 wide (12 with the
                                    // defaults). Array columns are read starting one left of
                                    // topCol, so with the defaults j = 0..11 reads array columns 2
                                    // through 13.
                                    int valueTopCol = topCol - 1;
                                    // The output array's size equals the target range, so it can
                                    // be assigned to that range in one call.
                                    string[,] outputValues = new string[adrsRowNum, adrsColNum];

                                    // セルのあるループ
                                    for (int i = 0; i < adrsRowNum; i++)
                                    {
                                        int valueRow = topRow + i;
                                        // 列方向のループ
                                        for (int j = 0; j < adrsColNum; j++)
                                        {
                                            int valueCol = valueTopCol + j;
                                            // Only the array is consulted here; the sheet itself
                                            // is not read again.
                                            var valueObj = values[valueRow, valueCol];
                                            if (valueObj != null)
                                            {
                                                // 該当ならリストに書き込む デフォルトはセルの名前が書き込まれている
                                                string val = valueObj.ToString();
                                                // The original text, including any trailing "*", is
                                                // what gets written back. Only the lookup below uses
                                                // the trimmed name.
                                                outputValues[i, j] = val;
                                                // A trailing "*" is dropped for the comparison. For
                                                // example, "ABC*" is looked up as "ABC".
                                                if (val.Substring(val.Length - 1, 1).Equals("*"))
                                                {
                                                    val = val.Substring(0, val.Length - 1);
                                                }

                                                // カートに名前があったら、マークを付ける
                                                if (childCellList.Contains(val))
                                                {
                                                    // On a match, the mark goes into the next column and
                                                    // j is advanced past it. The loop's own j++ then
                                                    // moves on to the next name column. Without a match,
                                                    // the next column is read from the sheet like any
                                                    // other value.
                                                    j++;
                                                    outputValues[i, j] = "X";
                                                }
                                            }
                                            else
                                            {
                                                // 該当がない場合は、空白を登録しておく
                                                outputValues[i, j] = string.Empty;
                                            }
                                        }
                                    }

                                    // 書き込みでき最終行を創出しておく
                                    int maxAdrsRow = topRow + adrsRowNum - 1;
                                    // With the defaults and 9 rows, maxAdrsRow = 12 + 9 - 1 = 20
                                    // and maxAdrsCol = 12 + 3 - 1 = 14, so the range spans rows 12
                                    // to 20 and columns 3 to 14.
                                    int maxAdrsCol = adrsColNum + topCol - 1;

                                    // ライセンスIDの列・行を指定し、ヘッダの必要項目入力
                                    dynamic xlCells = xlCellSheet.Cells;
                                    // The license header titles and values are written cell by
                                    // cell at the configured positions. Each cell object is kept
                                    // so it can be released in the finally block below.
                                    dynamic cellLicenseIDTitle = xlCells[licenseIDRow, licenseIDTitleCol];
                                    cellLicenseIDTitle.Value = CommonStrings.LicenseIDetc;
                                    dynamic cellLicenseID = xlCells[licenseIDRow, licenseIDCol];
                                    cellLicenseID.Value = _mainBusiness.Status.LicenseInfo.LicenseID;
                                    dynamic cellContractTitle = xlCells[contractRow, contractTitleCol];
                                    cellContractTitle.Value = CommonStrings.Contract;
                                    dynamic cellContract = xlCells[contractRow, contractCol];
                                    // The contract period is followed by a space and the month
                                    // unit here, unlike the CSV export, which joins them without a
                                    // space.
                                    cellContract.Value = _mainBusiness.Status.LicenseInfo.ContractPeriod + " " + CommonStrings.ContractMonth;

                                    // 開始範囲を指定
                                    dynamic cellBegin = xlCells[topRow, topCol];
                                    dynamic cellEnd = xlCells[maxAdrsRow, maxAdrsCol];
                                    // The range is built from its two corner cells, so its size
                                    // matches outputValues exactly.
                                    dynamic outputRange = xlCellSheet.Range[cellBegin, cellEnd];
                                    try
                                    {
                                        try
                                        {
                                            // Assigning a 2D array writes the whole table in one
                                            // call.
                                            outputRange.Value = outputValues;
                                            // The book must be saved here, because the finally
                                            // block closes it with changes discarded.
                                            xlBook.Save();
                                        }
                                        catch (Exception ex)
                                        {
                                            // Returning from here still runs every enclosing
                                            // finally block, so the COM objects are released, the
                                            // book is closed and Excel is quit.
                                            return CommonStrings.MsgCellSelectFileWriteError + "(" + ex.Message + ")";
                                        }
                                    }
                                    finally
                                    {
                                        // 範囲・ヘッダ開放
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(xlCells);
                                        // COM objects are released explicitly so the hidden Excel
                                        // process can exit once Quit is called.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(cellBegin);
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(cellEnd);
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(outputRange);
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(cellLicenseIDTitle);
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(cellLicenseID);
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(cellContractTitle);
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(cellContract);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Failures in selecting the sheet, reading values or writing
                                    // the header end up here, for example an index past the array
                                    // bounds.
                                    return CommonStrings.MsgCellSelectFileWriteError + "(" + ex.Message + ")";
                                }
                            }
                            finally
                            {
                                // Sheet解放
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(xlCellSheet);
                            }
                        }
                        finally
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(xlCellSheets);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors in reading the sheet collection are reported with the same
                        // message as write errors.
                        return CommonStrings.MsgCellSelectFileWriteError + "(" + ex.Message + ")";
                    }
                    finally
                    {
                        if (xlBook != null)
                        {
                            // Passing false closes without saving, so nothing is written after the
                            // explicit Save above.
                            xlBook.Close(false);
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(xlBook);
                    }
                }
                catch (Exception ex)
                {
                    // The workbook could not be opened (a locked or unreadable file).
                    return CommonStrings.MsgCellSelectFileWriteError + "(" + ex.Message + ")";
                }
                finally
                {
                    // The workbook collection is released before the application object.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(xlBooks);
                }
            }
            finally
            {
                if (xlApp != null)
                {
                    // Quit runs whether the export succeeded or failed, so no hidden Excel process
                    // remains from this call.
                    xlApp.Quit();
                }
                // The application is released last, after everything obtained from it has been
                // released.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(xlApp);
            }
            // This point is reached only when no catch block has returned an error.
            return string.Empty;
        }

        /// <summary>
        /// 見積もりファイル出力
        /// </summary>
        /// <param name="fileName">出力ファイル名</param>
        /// <returns>エラー時メッセージ</returns>
        public string ExportEstimation(string fileName)
        {
            // chkFile is the path actually written. It differs from fileName only when the
            // extension check appends ".csv".
            string chkFile = "";

            // 拡張子をチェックする。
            chkFile = fileName;
            // When the extension is not .csv, ".csv" is appended (it was "..csv"). For example, "a.txt" becomes
            // "a.txt.csv", and that path is the one written.
            if (String.Compare(System.IO.Path.GetExtension(chkFile), ".csv", true) != 0)
            {
                // 拡張子がcsv以外の場合
                chkFile += ".csv";
            }

            // The CSV starts with an output-date line, a contract-period line and a blank
            // separator line, followed by the estimation rows from the main business.
            List<string> outputList = new List<string>();
            // The date has a fixed yyyy/MM/dd format and uses the current local time.
            outputList.Add(CommonStrings.OutputDate + "," + DateTime.Now.ToString("yyyy/MM/dd"));
            outputList.Add(
                CommonStrings.Contract + "," +
                _mainBusiness.Status.LicenseInfo.ContractPeriod +
                CommonStrings.ContractMonth
                );
            outputList.Add(string.Empty);
            outputList.AddRange(_mainBusiness.GetEstimationData());

            try
            {
                // The file is overwritten, not appended, in Shift_JIS, just like the plain name
                // list.
                using (System.IO.StreamWriter sw = 
                    new System.IO.StreamWriter(chkFile, false, System.Text.Encoding.GetEncoding("Shift_JIS")))
                {
                    foreach (string line in outputList)
                    {
                        sw.WriteLine(line);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only write failures are caught. Building the list above runs outside this try
                // block.
                return CommonStrings.MsgFileWriteError + "(" + ex.Message + ")";
            }
            return string.Empty;
        }

        /// <summary>
        /// 発注情報ファイル出力
        /// </summary>
        /// <param name="fileName">出力ファイル名</param>
        /// <returns>エラー時メッセージ</returns>
        public string ExportOrder(string fileName)
        {
            string chkFile = "";

            // 拡張子をチェックする。
            chkFile = fileName;
            if (String.Compare(System.IO.Path.GetExtension(chkFile), ".xml", true) != 0)
            {
                // 拡張子がxml以外の場合
                chkFile += "..xml";
            }

            // カートにあるセルリストを作成。子セルの名称リストを作成
            IList<DisplayCellBase> cartCellList = createCartCellList();
            // The XML lists the same de-duplicated child names as the other exports.
            var childCellList = getChildCellList(cartCellList);

            try
            {
                // The document is built fully in memory before it is saved, so a failure while
                // building it leaves no partial file.
                XmlDocument xmlDocument = new XmlDocument();
                XmlDeclaration dec = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
                xmlDocument.AppendChild(dec);

                // The root element receives licenseid, then lterm, then one cellname element per
                // child name, in the list's order.
                XmlElement node = xmlDocument.CreateElement("order");

                XmlNode xmlLicense = xmlDocument.CreateNode(XmlNodeType.Element, "licenseid", string.Empty);
                xmlLicense.InnerText = _mainBusiness.Status.LicenseInfo.LicenseID;
                node.AppendChild(xmlLicense);

                XmlNode xmlLterm = xmlDocument.CreateNode(XmlNodeType.Element, "lterm", string.Empty);
                // The contract period is written as a bare number, with no month unit, unlike the
                // CSV and Excel exports.
                xmlLterm.InnerText = _mainBusiness.Status.LicenseInfo.ContractPeriod.ToString();
                node.AppendChild(xmlLterm);

                foreach(string name in childCellList)
                {
                    XmlNode xmlName = xmlDocument.CreateNode(XmlNodeType.Element, "cellname", string.Empty);
                    xmlName.InnerText = name;
                    node.AppendChild(xmlName);
                }

                // The root is appended after the declaration so that the declaration comes first
                // in the saved file.
                xmlDocument.AppendChild(node);
                // This call writes the file. Any exception from building or saving the document
                // returns the order-file error message.
                xmlDocument.Save(fileName);
            }
            catch (Exception ex)
            {
                return CommonStrings.MsgOrderFileWriteError + "(" + ex.Message + ")";
            }
            return string.Empty;
        }

        /// <summary>
        /// カートにあるセルリストを作成
        /// </summary>
        /// <returns></returns>
        private IList<DisplayCellBase> createCartCellList()
        {
            // Status is read once so that both the sort and the filter use the same dictionary and
            // cart list.
            Status status = _mainBusiness.Status;      
            // カートにあるセルリストを作成。名称でソートしておく
            return status.CellDict.Values.OrderBy(cell => cell.CellName)
                .Where(e => status.CartCellList.Contains(e.CellName)).ToList();
        }

        /// <summary>
        /// カートにあるセルの子セルリストを作成
        /// </summary>
        /// <param name="cartCellList">カートにあるセルのリスト</param>
        /// <returns>子セルリスト</returns>
        private List<string> getChildCellList(IList<DisplayCellBase> cartCellList)
        {
            // 子セルの名称リストを作成
            List<string> childCellList = new List<string>();
            // Each cart cell contributes its own list of data-set names. Cells that share children
            // add the same name more than once.
            foreach (DisplayCellBase cell in cartCellList)
            {
                // Names are gathered in the cart's sorted order before duplicates are removed.
                childCellList.AddRange(cell.GetDataSetNameForOrder());
            }

            // 子セルの重複を削除してリストを作成する
            return childCellList
                .Select((l) => { return l; })
                .Distinct().ToList();
        }

        /// <summary>
        /// セル情報を書き込む文字列分だけ取り出して値を取り出す
        /// </summary>
        /// <param name="key">検査対象文字列</param>
        /// <param name="defaultValue">デフォルト値</param>
        /// <returns>結果</returns>
        private int getSetEnvValue(string key, int defaultValue)
        {
            // The default is assigned first. A failed TryParse sets val to 0, so the default is
            // restored below.
            int val = defaultValue;
            // The stored setting is read as a string and must parse as a plain integer. A value
            // such as "12a" falls back to the default.
            if (!int.TryParse(_mainBusiness.Storage.SetEnvData[key], out val))
            {
                val = defaultValue;
            }

            // The result is used directly as an Excel coordinate, so zero or negative values
            // stored in the settings are passed on unchanged.
            return val;
        }
    }
}
