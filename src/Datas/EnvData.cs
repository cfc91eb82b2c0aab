using System.Collections.Generic;

namespace CellSelect.Datas
{
    /// <summary>
    /// 環境設定
    /// </summary>
    public class EnvData : Dictionary<string, string>
    {

    }
}
