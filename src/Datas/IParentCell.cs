/*
 * Lets a parent cell report whether it includes a given data set name.
 */
namespace CellSelect.Datas
{
    /// <summary>
    /// 親セル表示クラスのインタフェース
    /// </summary>
    interface IParentCell
    {
        bool IsInclude(string dataSetName);
    }
}
