/*
 * Links a harbour's number, name and flag with the list of cell names attached to it.
 */
using System.Collections.Generic;

namespace CellSelect.Datas
{
    public class HarborCell
    {
        public int No { get; set; }
        public string Name { get; set; }
        public int Flag { get; set; }

        public IList<string> CellList { get; set; }
    }
}
