/*
 * Fetches one tile image by replacing {z}, {x} and {y} in the URL template with the zoom and tile
 * indices, downloading the whole response and decoding it as a Bitmap; download or decode errors
 * reach the caller.
 */
using System.Drawing;
using System.IO;
using System.Net;
using DotSpatial.Topology;

namespace CellSelect.BaseLayer.Tiling
{
    /// <summary>
    /// URL テンプレート（{z}/{x}/{y}）からタイル画像を取得する。
    /// 失敗時の例外は TileManager が nodata 画像に置き換える。
    /// </summary>
    internal class ServiceProvider
    {
        private readonly string _urlTemplate;

        public ServiceProvider(string urlTemplate)
        {
            _urlTemplate = urlTemplate;
        }

        public virtual Bitmap GetBitmap(int x, int y, Envelope envelope, int zoom)
        {
            string url = _urlTemplate.Replace("{z}", zoom.ToString()).Replace("{x}", x.ToString()).Replace("{y}", y.ToString());
            using (var client = new WebClient())
            {
                return new Bitmap(new MemoryStream(client.DownloadData(url)));
            }
        }
    }
}
