/*
 * Plain holder for a license ID, a contract period and an education flag.
 */
namespace CellSelect.Datas
{
    public class LicenseInfo
    {
        public string LicenseID { get; set; }
        public int ContractPeriod { get; set; }
        public bool Education { get; set; }
    }
}
