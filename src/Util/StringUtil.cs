/*
 * Normalizes search text. Kana.ToHankaku first makes full-width ASCII half-width. Each full-width
 * katakana in U+30A1..U+30F6 is then replaced by its half-width form from a table indexed by
 * code-point offset. The listed kana punctuation is swapped one for one, and the result is
 * upper-cased.
 */
using System.Text;
using CellSelect.Util.Kanaxs;

namespace CellSelect.Util
{
    public static partial class StringUtil
    {
        /// <summary>
        /// 全角カタカナ（ァ U+30A1 ～ ヶ U+30F6）に対応する半角カタカナ
        /// </summary>
        private static readonly string[] HANKAKU_KATAKANA = (
            "ｧ ｱ ｨ ｲ ｩ ｳ ｪ ｴ ｫ ｵ ｶ ｶﾞ ｷ ｷﾞ ｸ ｸﾞ ｹ ｹﾞ ｺ ｺﾞ ｻ ｻﾞ ｼ ｼﾞ ｽ ｽﾞ ｾ ｾﾞ ｿ ｿﾞ " +
            "ﾀ ﾀﾞ ﾁ ﾁﾞ ｯ ﾂ ﾂﾞ ﾃ ﾃﾞ ﾄ ﾄﾞ ﾅ ﾆ ﾇ ﾈ ﾉ ﾊ ﾊﾞ ﾊﾟ ﾋ ﾋﾞ ﾋﾟ ﾌ ﾌﾞ ﾌﾟ ﾍ ﾍﾞ ﾍﾟ ﾎ ﾎﾞ ﾎﾟ " +
            "ﾏ ﾐ ﾑ ﾒ ﾓ ｬ ﾔ ｭ ﾕ ｮ ﾖ ﾗ ﾘ ﾙ ﾚ ﾛ ﾜ ﾜ ｲ ｴ ｦ ﾝ ｳﾞ ｶ ｹ").Split(' ');

        /// <summary>
        /// 全角の記号で半角カタカナに対応するもの
        /// </summary>
        private const string ZENKAKU_KANA_SYMBOLS = "。「」、・ー゛゜";
        /// <summary>
        /// Must keep the same length and order as ZENKAKU_KANA_SYMBOLS, because a character's index
        /// in that string picks its replacement here.
        /// </summary>
        private const string HANKAKU_KANA_SYMBOLS = "｡｢｣､･ｰﾞﾟ";

        /// <summary>
        /// 検索キーワードの正規化。全角英数字は半角に、全角カタカナは半角カタカナにして大文字にする
        /// （港名の読みは半角カタカナで格納されている）
        /// </summary>
        public static string ToHankakuUpperCase(string s)
        {
            // Null and empty input both give an empty string, not null.
            if (string.IsNullOrEmpty(s)) return string.Empty;
            var sb = new StringBuilder(s.Length);
            foreach (var c in Kana.ToHankaku(s))
            {
                int symbol = ZENKAKU_KANA_SYMBOLS.IndexOf(c);
                // The table index is the offset from U+30A1, so the table needs an entry for each
                // of the 86 code points through U+30F6. For example, 'ガ' (U+30AC) is offset 11 and
                // becomes the two characters ｶﾞ.
                if (c >= '\u30A1' && c <= '\u30F6')
                    sb.Append(HANKAKU_KATAKANA[c - '\u30A1']);
                else if (symbol >= 0)
                    sb.Append(HANKAKU_KANA_SYMBOLS[symbol]);
                else
                    sb.Append(c);
            }
            // ToUpper runs last and uses the current culture. It affects the Latin letters that
            // ToHankaku produced, so 'ａｂｃ' ends as "ABC".
            return sb.ToString().ToUpper();
        }
    }
}
