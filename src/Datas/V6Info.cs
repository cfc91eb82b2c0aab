/*
 * Models chart cell metadata keyed by dataset name. CellBase works out a cell's level and
 * two-letter country code from DataSetName on first read and caches them. The subclasses add
 * coverage coordinates, edition and date, pack membership, sizes and bilingual titles. CellPack
 * takes its country from its first inner dataset name instead of its own. Both title-bearing
 * classes pick English or Japanese text from the current UI culture.
 */
using System;
using System.Collections.Generic;

namespace CellSelect.Datas
{
    public class AreaTable : CellBase
    {
        public List<DotSpatial.Topology.Coordinate[]> AreaCoordList { get; set; }

        public AreaTable()
        {
            AreaCoordList = new List<DotSpatial.Topology.Coordinate[]>();
        }
    }
    public abstract class CellBase
    {
        public string DataSetName { get; set; }

        /// <summary>
        /// Cache for Level; null until the first read.
        /// </summary>
        private int? _level;
        public virtual int Level
        {
            get
            {
                if(!_level.HasValue)
                {
                    // Level is the single digit at index 2 of the name, so a name whose third
                    // character is '4' gives 4. Names shorter than three characters throw from
                    // Substring, and a non-digit there throws from int.Parse. A successful result
                    // is cached and not recomputed even if DataSetName changes later.
                    _level = int.Parse(DataSetName.Substring(2, 1));
                }
                return _level.Value;
            }
        }

        /// <summary>
        /// Cached country code, shared with CellPack, which fills it from its inner names instead.
        /// </summary>
        protected string _country;
        public virtual string Country
        {
            get
            {
                if(_country==null)
                {
                    // Names under two characters yield "" without caching, so the check runs again
                    // on every read until the name is long enough.
                    if(DataSetName.Length>=2)
                    {
                        _country = DataSetName.Substring(0, 2);
                    }
                    else
                    {
                        return "";
                    }
                }
                return _country;
            }
        }

    }

    public class CellOrderIndex:CellBase
    {
        // 参照日付
        public DateTime IssueDateLastUpdate { get; set; }
        //編集
        public int Edition { get; set; }
        //セルカバレージ
        public Range Range { get; set; }

        public Range OrginalRange { get; set; }
    }
    public class CellPack: CellBase
	{
        public override string Country
        {
            get
            {
                // Unlike the base getter, an empty cached value counts as unset and is recomputed.
                if(!string.IsNullOrEmpty(_country))
                {
                    return _country;
                }
                // Takes the first two characters of the first inner name. With an empty list or a
                // one-character first name nothing is cached, and the result is whatever _country
                // already holds, which may be null.
                if(InnerDatasetNameList.Count > 0)
                {
                    var firstCell = InnerDatasetNameList[0];
                    if (firstCell.Length >= 2)
                    {
                        _country = firstCell.Substring(0, 2);
                    }
                }

                return _country;
            }
        }
        public CellType CellType { get; set; }
        public List<string> InnerDatasetNameList { get; set; }
	}

    public class CellPriceInfo
    {
        public CellPriceInfo()
        {
            CellPrices = new List<int>();
        }
        public int Order { get; set; }
        public string TitleJ { get; set; }
        public string TitleE { get; set; }
        public int InstitutionFlag { get; set; }
        public int UpdatePriceFlag { get; set; }
        public int SetPriceFlag { get; set; }

		public string CellSize { get; set; }
        public IList<int> CellPrices { get; set; }

        public string GetTitle()
        {
            // Only a culture named exactly "en" selects English; "en-US" or any other name returns
            // the Japanese title.
            if(System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "en")
            {
                return TitleE;
            }
            return TitleJ;
        }
    }
    public class CellPriceCountry
    {
        public CellPriceCountry()
        {
            CellPriceList = new List<CellPriceInfo>();
        }

        public string CountryName { get; set; }

        public IList<CellPriceInfo> CellPriceList { get; set; }
    }
	
    public class CellSize : CellBase
    {
        public string CellSizeInfo { get; set; }
    }

    public class CellTitle: CellBase
	{
		public string TitleJ { get; set; }
		public string TitleE { get; set; }
        
        public string GetTitle()
        {
            // Same culture rule as CellPriceInfo.GetTitle: exactly "en" gives TitleE, everything
            // else gives TitleJ.
            if(System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "en")
            {
                return TitleE;
            }
            return TitleJ;
        }
	}

	
}
