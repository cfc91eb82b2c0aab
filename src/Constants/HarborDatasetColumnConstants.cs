/*
 * Holds column-name strings for harbor data: number, name, the ReadJ and ReadE fields, and region.
 */
namespace CellSelect.Constants
{
    public static class HarborDatasetColumnConstants
    {
        public const string HARBOR_NO = "No";
        public const string HARBOR_NAME = "Name";
        public const string HARBOR_READ_J = "ReadJ";
        public const string HARBOR_READ_E = "ReadE";
        public const string REGION = "Region";
    }
}
