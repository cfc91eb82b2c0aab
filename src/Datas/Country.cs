/*
 * Picks a country name in the current UI language from its short, Japanese and English forms.
 */
using System.Threading;

namespace CellSelect.Datas
{
    public class Country
    {
        public string CountryNameShort { get; set; }
        public string CountryNameJapanese { get; set; }
        public string CountryNameEnglish { get; set; }

        public string GetCountryName()
        {
            // Only the exact culture name "en" selects English; any other culture, including
            // "en-US", returns the Japanese name.
            if (Thread.CurrentThread.CurrentUICulture.Name == "en")
            {
                return this.CountryNameEnglish;
            }
            else
            {
                return this.CountryNameJapanese;
            }

        }
    }
}
