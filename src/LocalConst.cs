/*
 * Declares one shared double constant, MAX_DEGREE, for use elsewhere in the program.
 */
namespace CellSelect
{
    public static class LocalConst
    {
        public const double MAX_DEGREE = 20037508.342789244;
    }
}
