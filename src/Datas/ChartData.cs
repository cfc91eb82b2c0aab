/*
 * Holds one chart record: its number and sub-number, Japanese and English titles, a zoom value, a
 * lat/lon bounding box and a list of cell names. CreateKey joins number and sub-number with a
 * hyphen, so "A1" with sub-number 2 gives "A1-2", and GetKey applies this to the instance.
 * GetExtent passes longitude as X and latitude as Y.
 */
using DotSpatial.Data;
using System.Collections.Generic;
using System.Threading;

namespace CellSelect.Datas
{
    public class ChartData
    {
        public static string CreateKey(ChartData chartData)
        {
            return CreateKey(chartData.ChartNo, chartData.SubNo);
        }

        public static string CreateKey(string chartNo, int subNo)
        {
            return chartNo + "-" + subNo;
        }
        public string GetKey()
        {
            return CreateKey(this);
        }
        public string ChartNo { get; set; }
        public int SubNo { get; set; }
        public string TitleJ { get; set; }
        public string TitleE { get; set; }
        public double Zoom { get; set; }
        public double MinLat { get; set; }
        public double MinLon { get; set; }
        public double MaxLat { get; set; }
        public double MaxLon { get; set; }

        public IList<string> CellList { get; set; }

        public Extent GetExtent()
        {
            return new Extent(MinLon, MinLat, MaxLon, MaxLat);
        }
        public string Title
        {
            get
            {
                // Only the exact culture name "ja" selects the Japanese title; "ja-JP" and every
                // other culture fall back to TitleE.
                if (Thread.CurrentThread.CurrentUICulture.Name.Equals("ja"))
                {
                    return this.TitleJ;
                }
                else
                {
                    return this.TitleE;
                }
            }

        }
    }
}
