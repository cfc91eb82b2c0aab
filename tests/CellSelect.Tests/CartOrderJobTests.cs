using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CellSelect.Business;
using CellSelect.CellSelectUserControl;
using CellSelect.Datas;
using CellSelect.Message;
using Xunit;

namespace CellSelect.Tests
{
    /// <summary>Jobs 12 (put-in panel), 13 (cart), 14 (order export), 17 (new/add order), 19 (price settings).</summary>
    public class CartOrderJobTests
    {
        static object F(object o, string name)
        {
            for (var t = o.GetType(); ; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null)
                    return f.GetValue(o);
            }
        }

        /// <summary>A click on owner's control: its OnClick runs the handlers the designer wired.</summary>
        static void Click(object owner, string name)
        {
            var c = F(owner, name);
            c.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(EventArgs) }, null).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>Answers a file dialog as a user does: types the path and presses Save/Open.</summary>
        static Func<Form, DialogResult> Type(string path)
        {
            return f =>
            {
                var dialog = F(f, "owner");
                ((ComboBox)F(dialog, "fileNameComboBox")).Text = path;
                Click(dialog, "openSaveButton");
                return DialogResult.OK;
            };
        }

        static DialogResult Yes(Form f) => DialogResult.Yes;
        static DialogResult OK(Form f) => DialogResult.OK;

        static MainFormControlsBusiness StartWithCart(AppMode appMode, params string[] cells)
        {
            var m = TestApp.Start(appMode);
            m.UpdateSearchedCellList(cells.ToList(), true);
            ((CellListPutInPanelBusiness)F(m, "_cellListPutInPanelBusiness")).AddToCart();
            return m;
        }

        static string Temp()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void PutInPanel_ListsFoundCells_FiltersByLevel_DeletesAndPutsTheTickedOnesInTheCart()
        {
            var m = TestApp.Start(AppMode.Agency);
            var mf = (MainForm)F(m, "_mf");
            var panel = (CellListPutInPanel)F(F(m, "_cellListPutInPanelBusiness"), "_panel");
            var grid = panel.cellListDataGridView;
            // Select-all on an empty list stays off.
            ((CheckBox)F(panel, "selectAllCellCheckBox")).Checked = true;
            Assert.False(((CheckBox)F(panel, "selectAllCellCheckBox")).Checked);

            m.UpdateSearchedCellList(new List<string> { "JP1TKY00", "JP2TKYB0", "JP5TKYO1", "JP5YKHM1", "JP4PACK0" }, true);
            Assert.Equal(5, grid.RowCount);
            Click(panel, "overViewCheckBox");
            Assert.Equal(new[] { "JP2TKYB0", "JP4PACK0", "JP5TKYO1", "JP5YKHM1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).OrderBy(s => s));

            grid.CurrentCell = grid[1, 0];   // as on screen, where the first row is current
            ((CheckBox)F(panel, "selectAllCellCheckBox")).Checked = false;
            Assert.Empty(m.Status.SelectedCellList);
            // Sorted by title the rows leave list order; the ticks and the delete follow the names shown.
            grid.Sort(grid.Columns[2], ListSortDirection.Descending);
            Func<string, DataGridViewRow> row = name => grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == name);
            row("JP2TKYB0").Cells[0].Value = true;
            row("JP5YKHM1").Cells[0].Value = true;
            row("JP5TKYO1").Selected = true;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
            Assert.DoesNotContain(m.Status.SearchedCellList, c => c.CellName == "JP5TKYO1");

            Click(panel, "putInCartButton");
            Assert.Equal(new[] { "JP2TKYB0", "JP5YKHM1" }, m.Status.CartCellList.OrderBy(s => s));
            Assert.Equal(new[] { "JP4PACK0" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
            // 12 months: 6000 (size B) + 3000, plus 10% tax.
            Assert.Equal("2", mf.cellCountOfCartLabel.Text);
            Assert.Equal("9,900", mf.cellPriceOfCartLabel.Text);
        }
    }
}
