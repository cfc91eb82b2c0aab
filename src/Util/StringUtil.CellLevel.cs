/*
 * Turns a level number into display text, with one CommonStrings entry for each level from 1
 * through 6.
 */
using CellSelect.Message;

namespace CellSelect.Util
{
    public static partial class StringUtil
    {
        /// <summary>
        /// 規格（1～6）の表示名
        /// </summary>
        public static string GetCellLevel(int level)
        {
            switch (level)
            {
                case 1: return CommonStrings.CellLevel1;
                case 2: return CommonStrings.CellLevel2;
                case 3: return CommonStrings.CellLevel3;
                case 4: return CommonStrings.CellLevel4;
                case 5: return CommonStrings.CellLevel5;
                case 6: return CommonStrings.CellLevel6;
                // Any other level, such as 0 or 7, is shown as its plain number ("0", "7") instead
                // of failing.
                default: return level.ToString();
            }
        }
    }
}
