/*
 * Holds column-name strings for chart data: ChartNo, SubNo and Title.
 */
namespace CellSelect.Constants
{
    public static class ChartDatasetColumnConstants
    {
        public const string CHART_NO = "ChartNo";
        public const string SUB_NO = "SubNo";
        public const string TITLE = "Title";
    }
}
