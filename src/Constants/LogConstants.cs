/*
 * Lists result-code strings: OK, NotExist, Pack, Quad and Permit, each spelled as its own value.
 */
namespace CellSelect.Constants
{
    public static class LogConstants
    {
        public const string RESULT_OK = "OK";
        public const string RESULT_NOT_EXIST = "NotExist";
        public const string RESULT_PACK = "Pack";
        public const string RESULT_QUAD = "Quad";
        public const string RESULT_PERMIT = "Permit";
    }
}
