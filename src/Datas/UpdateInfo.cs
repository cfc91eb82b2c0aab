/*
 * Holds an application version number and a cell-data version number, set either through the
 * two-argument constructor or directly through the setters.
 */
namespace CellSelect.Datas
{
    public class UpdateInfo
    {
        public UpdateInfo() { }

        public UpdateInfo(int appVersion, int cellVersion)
        {
            AppVersion = appVersion;
            CellVersion = cellVersion;
        }

        public int AppVersion { get; set; }
        public int CellVersion { get; set; }
    }
}
