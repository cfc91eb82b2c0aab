/*
 * Looks up an address keyword with a geocoding web service and turns each XML candidate into a
 * row, reads a two-number version file from an update server, and downloads a URL to a local file.
 * All three share one static HttpClient. The search and version calls let network and parse errors
 * reach the caller, while the download catches them and returns the message instead.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Text;
using System;
using System.IO;

namespace CellSelect.Business
{
    internal class NetAccessBusiness
    {
        private const string ADDRESS_SEARCH_BASE_URI = "http://geocode.csis.u-tokyo.ac.jp/cgi-bin/simple_geocode.cgi?addr=";
        private const string ADDRESS_SEARCH_OPTION_CHARSET = "&charset=UTF8";

        private const string ELEMENT_NAME_CANDIDATE = "candidate";
        private const string ELEMENT_NAME_ADDRESS = "address";
        private const string ELEMENT_NAME_LONGITUDE = "longitude";
        private const string ELEMENT_NAME_LATITUDE = "latitude";

        private const string FILE_NAME_VERSION_TXT = "VERSION.txt";

        /// <summary>
        /// One client is shared by the instance search method and both static methods instead of
        /// being created per request.
        /// </summary>
        private static HttpClient _httpClient = new HttpClient();

        public async Task<IEnumerable<object[]>> GetSearchAddressResultAsync(string keyword)
        {
            var sb = new StringBuilder();
            sb.Append(ADDRESS_SEARCH_BASE_URI);
            // Escaping keeps spaces, ampersands and non-ASCII characters in the keyword from
            // breaking the query string.
            sb.Append(Uri.EscapeDataString(keyword));
            sb.Append(ADDRESS_SEARCH_OPTION_CHARSET);

            var responseString = await _httpClient.GetStringAsync(sb.ToString());
            // The XML is parsed at once, but the element lookups run only when the caller
            // enumerates the rows. A candidate with no address, longitude or latitude element
            // therefore throws NullReferenceException at that later point. Slashes are removed
            // before sorting, so the order follows the displayed text.
            var orderedResult = XDocument.Parse(responseString)
                .Descendants(ELEMENT_NAME_CANDIDATE)
                .Select(c => new { c, address = c.Element(ELEMENT_NAME_ADDRESS).Value.Replace("/", "") })
                .OrderBy(c => (c.address));

            // Each row is address, a fixed label, then "longitude,latitude". For example, 139.7
            // and 35.6 give "139.7,35.6".
            return orderedResult.Select(c => new object[] {
                c.address,
                "住所",
                c.c.Element(ELEMENT_NAME_LONGITUDE).Value + "," + c.c.Element(ELEMENT_NAME_LATITUDE).Value,
            });
        }

        /// <summary>
        /// 更新データのバージョンを取得する
        /// </summary>
        public static async Task<Tuple<int, int>> GetUpdateDataVersion(string baseUri)
        {
            var sb = new StringBuilder();
            sb.Append(baseUri);
            sb.Append("/");
            sb.Append(FILE_NAME_VERSION_TXT);

            var response = await _httpClient.GetStringAsync(sb.ToString());
            // Blank lines are dropped, so "3\r\n5\r\n" yields (3, 5). Fewer than two lines throws
            // ArgumentOutOfRangeException, and a non-numeric line throws FormatException.
            var versions = response.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(i => int.Parse(i)).ToList();
            return new Tuple<int, int>(versions[0], versions[1]);
        }

        /// <summary>
        /// URLでファイルをダウンロードする
        /// </summary>
        /// <param name="url">ダウンロードURL</param>
        /// <param name="savePath">保存先パス</param>
        public static async Task<string> downloadFile(string url, string savePath)
        {
            try
            {
                HttpResponseMessage response = await _httpClient.GetAsync(url);
                // An error status (not found, server error) throws here, so no error page is saved
                // as the file and its message is returned.
                response.EnsureSuccessStatusCode();
                // File.Create replaces any existing file at savePath.
                using (var fileStream = File.Create(savePath))
                {
                    using (var stream = await response.Content.ReadAsStreamAsync())
                    {
                        stream.CopyTo(fileStream);
                        fileStream.Flush();
                    }
                }
            }
            catch (Exception ex)
            {
                // エラー文章を返す
                return ex.Message;
            }
            // エラーにならなかったら空文字を返す
            return string.Empty;
        }
    }
}
