/*
 * Wrappers over MessageBox.Show that fix the caption and choose the buttons and icon for each kind
 * of message. Each returns the DialogResult of the button the user chose.
 */
using System.Windows.Forms;

namespace CellSelect.Util
{
    /// <summary>
    /// メッセージボックス表示（キャプションは製品名）
    /// </summary>
    public static class MessageBoxUtil
    {
        /// <summary>
        /// Shared caption for every dialog shown here.
        /// </summary>
        private const string CAPTION = "CellSelect";

        public static DialogResult Show(string message)
        {
            // Offers only an OK button, so the result carries no choice.
            return MessageBox.Show(message, CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowError(string message)
        {
            return MessageBox.Show(message, CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowWarning(string message)
        {
            return MessageBox.Show(message, CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowYesNo(string message)
        {
            // Only Yes and No are offered, so callers test for DialogResult.Yes or No.
            return MessageBox.Show(message, CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult ShowYesNoCancel(string message)
        {
            // Can return Yes, No or Cancel; Cancel also results when the dialog is closed with Esc
            // or the close box.
            return MessageBox.Show(message, CAPTION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        public static DialogResult ShowOKCancel(string message)
        {
            // Returns OK or Cancel; closing the dialog gives Cancel.
            return MessageBox.Show(message, CAPTION, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }
    }
}
