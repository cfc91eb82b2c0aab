/*
 * Reads a user-supplied text file (Shift-JIS) of chart numbers and normalises each line into a
 * bare chart number. ReadTxtFile skips blank and '#' lines and passes each remaining line to
 * lineToChartNo. lineToChartNo round-trips the text through Shift-JIS bytes, applies
 * Kana.ToHankaku, upper-cases it, then drops a leading W or JP and anything from the first '(' on.
 * Unlike the storage readers, it returns a plain list and collects no warnings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CellSelect.Util.Kanaxs;

namespace CellSelect.Readers
{
    /// <summary>
    /// チャートNoファイル読み込みクラス
    /// </summary>
    public class ChartNoReader
    {
        // テキスト読み込み
        public bool ReadTxtFile(string filePath, out IList<string> chartNoList)
        {
            // The list is created before the read, so on failure the caller still gets the numbers
            // collected before the error.
            chartNoList = new List<string>();

            // Any exception gives false with no message. A line that fails conversion is skipped
            // silently, and the read goes on.
            try
            {
                // ファイル読み込み
                // The file is closed on every path, a failed read included.
                using (StreamReader openFile = new StreamReader(filePath, Encoding.GetEncoding("shift_jis")))
                {
                    // csv 格納変数
                    string strCsvLine = "";

                    // ファイルが読み込めない行になるまで
                    while (!openFile.EndOfStream)
                    {
                        // csv ファイル 1行取得
                        strCsvLine = openFile.ReadLine();

                        // 空行でない かつ #始まりでない
                        if (!string.IsNullOrWhiteSpace(strCsvLine) && strCsvLine[0] != '#')
                        {
                            // チャートNo
                            string strChartNo = "";

                            // チャートNo取得
                            if (lineToChartNo(strCsvLine, out strChartNo))
                            {
                                // csv データ 格納
                                chartNoList.Add(strChartNo);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // 例外発生時処理
                return false;
            }

            // 正常終了
            return true;
        }

        // エクセル読み込み
        public bool ReadExcelFile(string filePath, out IList<string> chartNoList)
        {
            chartNoList = new List<string>();
            return true;
        }

        /// <summary>
        /// ユーザーが入力した文字を チャートNo へ変更
        /// </summary>
        /// <param name="line">ユーザー入力文字列</param>
        /// <param name="chartNo">チャートNo</param>
        public bool lineToChartNo(string line, out string chartNo)
        {
            // When conversion fails, the caller gets an empty string together with false.
            chartNo = "";

            // The string is encoded to UTF-8 bytes, converted to Shift-JIS bytes and decoded
            // again. Characters Shift-JIS cannot represent are replaced according to the
            // encoding's fallback, so only Shift-JIS text reaches the later steps.
            try
            {
                // ファイルの文字コード UTF-8
                var utf8 = Encoding.UTF8;
                // 文字列の文字コード shift_jis
                Encoding shiftJis = Encoding.GetEncoding("shift_jis");

                // UTF-8文字列をBYTEデータに
                var utf8Bytes = utf8.GetBytes(line);
                // UTF-8からShift-JIS文字列のBYTEデータに変換
                var shiftJisBytes = Encoding.Convert(utf8, shiftJis, utf8Bytes);
                // Shift-JIS文字列のBYTEデータを文字列に変換
                string shiftJisText = shiftJis.GetString(shiftJisBytes);

                //全角英数字を半角英数字へ変換
                string strChartNo = Kana.ToHankaku(shiftJisText);
                //小文字を大文字へ変換
                strChartNo = strChartNo.ToUpper();

                // チャード番号から頭文字(JP,W)を削除
                strChartNo = removeHeader(strChartNo);
                // カッコ以降を削除
                strChartNo = removeKakko(strChartNo);

                // 文字列を格納
                chartNo = strChartNo;
                // 正常終了
                return true;
            }
            catch (Exception ex)
            {
                // 例外発生時処理
                return false;    //コンバート失敗
            }
        }

        /// <summary>
        /// チャートNoのヘッダ部( W or JP )を削除する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string removeHeader(string data)
        {
            string strValue = data;

            // "W123" becomes "123" and "JP1065" becomes "1065". "JP" on its own is kept, because
            // the second test needs more than two characters. An empty string makes data[0] throw,
            // and lineToChartNo's catch returns false.
            if (data[0] == 'W')
            {
                strValue = data.Substring(1);
            }
            else if ((data.Length > 2) && (data.Substring(0, 2) == "JP"))
            {
                strValue = data.Substring(2);
            }

            return strValue;
        }

        /// <summary>
        /// チャートNoの最初の '(' 以降を削除する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string removeKakko(string data)
        {
            string strValue = data;

            int intPos = data.IndexOf('(');

            // "1065(A)" becomes "1065". A '(' at index 0 is not removed, because the test needs a
            // position above zero.
            if (intPos > 0)
            {
                strValue = data.Substring(0, intPos);
            }

            return strValue;
        }
    }

}
