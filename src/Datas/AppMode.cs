namespace CellSelect.Datas
{
    /// <summary>
    /// アプリケーションモード
    /// </summary>
    public enum AppMode
    {
        /// <summary>
        /// 社団
        /// </summary>
        Assosiation = 0,

        /// <summary>
        /// 代理店
        /// </summary>
        Agency,

        /// <summary>
        /// ユーザ
        /// </summary>
        User,

        /// <summary>
        /// 販売
        /// </summary>
        Sales
    }
}
