/*
 * Holds the colour set used for each cell state, each as a list indexed by level - 1. Level-based
 * lists take the six base colours with a state-specific alpha, while the other lists repeat one
 * colour for every level. The setters allow a whole list to be replaced.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CellSelect.Constants;

namespace CellSelect.Datas
{
    /// <summary>
    /// 規格（1～6）ごとの表示色。インデックスは規格 - 1。
    /// 各リストは既定の6色で始まり、ColorDefines.csv にある分だけ上書きされる。
    /// </summary>
    public class ColorDefines
    {
        /// <summary>
        /// 規格ごとの既定の線色（概観～停泊）
        /// </summary>
        private static readonly Color[] LEVEL_COLORS =
        {
            Color.Purple, Color.Blue, Color.Green, Color.DarkOrange, Color.Red, Color.Magenta
        };

        /// <summary>
        /// Alpha sets how opaque each colour is: fills use 40 and outlines use 255, so level 1 is
        /// Purple at alpha 40 for the fill and fully opaque for the outline.
        /// </summary>
        public List<Color> DefaultFillList { get; set; } = levelColors(40);
        public List<Color> DefaultOutlineList { get; set; } = levelColors(255);
        public List<Color> PurchasedFillList { get; set; } = sameColors(Color.FromArgb(80, Color.Gray));
        public List<Color> PurchasedOutlineList { get; set; } = sameColors(Color.DimGray);
        public List<Color> InCartFillList { get; set; } = sameColors(Color.FromArgb(100, Color.Orange));
        public List<Color> InCartOutlineList { get; set; } = sameColors(Color.OrangeRed);
        public List<Color> CellCheckedFillList { get; set; } = sameColors(Color.FromArgb(100, Color.Yellow));
        public List<Color> CellCheckedOutlineList { get; set; } = sameColors(Color.Goldenrod);
        public List<Color> ClickedFillList { get; set; } = sameColors(Color.FromArgb(60, Color.Red));
        public List<Color> ClickedOutlineList { get; set; } = sameColors(Color.Red);
        public List<Color> AreaFillList { get; set; } = levelColors(30);
        public List<Color> AreaOutlineList { get; set; } = levelColors(120);
        public List<Color> ClickedAreaFillList { get; set; } = sameColors(Color.FromArgb(200, Color.Pink));
        /// <summary>
        /// A transparent outline means a clicked area is drawn with its fill only.
        /// </summary>
        public List<Color> ClickedAreaOutlineList { get; set; } = sameColors(Color.Transparent);
        public List<Color> OtherCheckedFillList { get; set; } = sameColors(Color.FromArgb(100, Color.LightGreen));
        public List<Color> OtherCheckedOutlineList { get; set; } = sameColors(Color.SeaGreen);

        /// <summary>
        /// Keeps each base colour's RGB and replaces its alpha, giving as many entries as
        /// LEVEL_COLORS.
        /// </summary>
        private static List<Color> levelColors(int alpha)
        {
            return LEVEL_COLORS.Select(c => Color.FromArgb(alpha, c)).ToList();
        }

        /// <summary>
        /// One entry per level up to CELL_LEVEL_MAX, all the same colour, so a lookup by level - 1
        /// works here as it does for the level-based lists.
        /// </summary>
        private static List<Color> sameColors(Color color)
        {
            return Enumerable.Repeat(color, CellSelectConstants.CELL_LEVEL_MAX).ToList();
        }
    }
}
