/*
 * Gathers the settable state of a cell layer: the application and operation modes, a dictionary of
 * display cells keyed by string, and per-layer visibility flags. It also holds the area and
 * purchased-cell visibility, and lists of cell names for the current, purchased, selected,
 * harbor-chart and cart cells, as well as the searched cells.
 */
using System.Collections.Generic;

namespace CellSelect.Datas
{
    public interface ICellLayerStatus
    {
        AppMode AppMode { get; set; }
        OperationMode OperationMode { get; set; }
        IDictionary<string, DisplayCellBase> CellDict { get; set; }
        IList<bool> LayerVisibleList { get; set; }
        bool AreaVisible { get; set; }
        bool PurchasedCellVisible { get; set; }
        string CountryNameByListSelectMode { get; set; }
        IList<string> CurrentCellList { get; set; }
        IList<string> PurchasedCellList { get; set; }
        IList<string> SelectedCellList { get; set; }
        IList<string> SelectedHarborChartCellList { get; set; }
        IList<string> CartCellList { get; set; }
        IList<DisplayCellBase> SearchedCellList { get; set; }
    }
}
