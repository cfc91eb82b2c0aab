/*
 * Changes the font size of one control, or of each control in an array, by giving it a new Font
 * with the same family and style.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CellSelect.Util
{
    public static class ControlUtil
    {
        /// <summary>
        /// コントロールのフォントサイズを変更する（子コントロールには及ばない）
        /// </summary>
        public static void ChangeFontSize(Control control, int fontSize)
        {
            // This Font constructor measures the size in points, whatever unit the old font used.
            control.Font = new Font(control.Font.FontFamily, fontSize, control.Font.Style);
        }

        /// <summary>
        /// 各コントロールのフォントサイズを変更する
        /// </summary>
        public static void ChangeFontSize(Control[] controls, int fontSize)
        {
            foreach (var control in controls)
            {
                ChangeFontSize(control, fontSize);
            }
        }
    }
}
