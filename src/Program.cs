using System;
using CellSelect.Business;
using CellSelect.Datas;

namespace CellSelect
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント
        /// 引数: アプリケーションモード (User, Agency, Assosiation, Sales) と言語 (Japanese, English)
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            var appMode = args.Length > 0 ? (AppMode)Enum.Parse(typeof(AppMode), args[0], true) : AppMode.User;
            var language = args.Length > 1 ? (Language)Enum.Parse(typeof(Language), args[1], true) : Language.Japanese;
            new EntryBusiness(appMode, language);
        }
    }
}
