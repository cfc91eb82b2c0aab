/*
 * One harbour's display record: number, name with Japanese and English readings, country, region,
 * longitude/latitude position, label colour and a scale value.
 */
using System.Drawing;

namespace CellSelect.Datas
{
    public class HarborData
    {
        public int No { get; set; }
        public string Name { get; set; }
        public string ReadJ { get; set; }
        public string ReadE { get; set; }
        public string Country { get; set; }
        public string Region { get; set; }
        public double Lon { get; set; }
        public double Lat { get; set; }
        public Color LabelColor { get; set; }
        public int Scale { get; set; }

    }
}
