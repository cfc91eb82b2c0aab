/*
 * Lists two languages, with Japanese as the zero value.
 */
namespace CellSelect.Datas
{
    public enum Language
    {
        Japanese,
        English
    }
}
