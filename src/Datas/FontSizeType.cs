namespace CellSelect.Datas
{
    /// <summary>
    /// No explicit values: Middle is 0 and so the default, Large is 1.
    /// </summary>
    public enum FontSizeType
    {
        /// <summary>
        /// 標準
        /// </summary>
        Middle,

        /// <summary>
        /// 大
        /// </summary>
        Large
    }
}
