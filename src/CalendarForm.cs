using System.Windows.Forms;

namespace CellSelect
{
    /// <summary>
    ///  有効期限を選ぶカレンダーフォーム（呼び出し側が monthCalendar の範囲を設定し、選択日を読む）
    /// </summary>
    public partial class CalendarForm : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalendarForm()
        {
            InitializeComponent();

            // The caller sets MinDate to DateTime.Now, time included. Mono's MonthCalendar throws
            // when that moves a selection of today, so the first selection is tomorrow.
            monthCalendar.SelectionStart = System.DateTime.Today.AddDays(1);
        }
    }
}
