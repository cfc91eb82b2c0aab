/*
 * Button with the Selectable style switched off in both constructors, so a click leaves keyboard
 * focus on whichever control already had it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CellSelect.Datas;
using CellSelect.Business;

namespace CellSelect.CellSelectUserControl
{
    /// <summary>
    /// ボタンをクリックしてもフォーカスが変わらないボタン
    /// </summary>
    public class NoFocusedButton : Button
    {
        public NoFocusedButton()
        {
            //Focusを受け取らない
            this.SetStyle(ControlStyles.Selectable, false);
        }

        public NoFocusedButton(IContainer container)
        {
            // Adding to the container lets the container dispose this button along with its other
            // components.
            container.Add(this);

            //Focusを受け取らない
            this.SetStyle(ControlStyles.Selectable, false);
        }
    }
}
