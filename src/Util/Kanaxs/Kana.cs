/*
 * Converts full-width ASCII forms to their half-width equivalents by a fixed code offset; all
 * other characters pass through unchanged.
 */
using System.Text;

namespace CellSelect.Util.Kanaxs
{
    public static class Kana
    {
        /// <summary>
        /// 全角英数字・記号を半角英数字・記号へ変換（全角スペースは半角スペース）
        /// </summary>
        public static string ToHankaku(string str)
        {
            if (str == null) return null;
            var sb = new StringBuilder(str.Length);
            foreach (var c in str)
            {
                // U+FF01..U+FF5E lie 0xFEE0 above U+0021..U+007E. For example, full-width 'Ａ'
                // (U+FF21) minus 0xFEE0 gives 'A' (U+0041).
                if (c >= '\uFF01' && c <= '\uFF5E')
                    sb.Append((char)(c - 0xFEE0));
                else if (c == '\u3000')
                    sb.Append(' ');
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
