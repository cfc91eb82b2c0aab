/*
 * Drives the CellSelect windows the way a user would, using reflection: private fields are fetched
 * by name with F, buttons are pressed by running the control's protected OnClick, and dialogs are
 * answered through TestApp.Answer with functions that return a DialogResult or type a file path.
 * Every test starts its own app with TestApp.Start, either directly or through StartWithCart. Each
 * test then fills the searched list or the cart and checks Status, Storage, grid rows and label
 * texts. Files are written to folders from Temp, and Permit builds the permit files.
 */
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
        /// <summary>
        /// Searches the runtime type first and then each base type for an instance field of that
        /// name, public or not. If no type up to object has the field, the loop reaches a null type
        /// and GetField throws NullReferenceException.
        /// </summary>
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
            // OnClick is protected, so it is called through reflection with an empty EventArgs. No
            // mouse or focus events run before it.
            c.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(EventArgs) }, null).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>Answers a file dialog as a user does: types the path and presses Save/Open.</summary>
        static Func<Form, DialogResult> Type(string path)
        {
            return f =>
            {
                // The answer reads the form's owner field and looks up the file name box and the
                // Save/Open button on that object, not on the form itself.
                var dialog = F(f, "owner");
                ((ComboBox)F(dialog, "fileNameComboBox")).Text = path;
                // The typed path takes effect through this click. The OK returned below is only
                // the form's result.
                Click(dialog, "openSaveButton");
                return DialogResult.OK;
            };
        }

        /// <summary>
        /// Fixed answers for message boxes, passed to TestApp.Answer like any other answer
        /// function.
        /// </summary>
        static DialogResult Yes(Form f) => DialogResult.Yes;
        static DialogResult OK(Form f) => DialogResult.OK;

        /// <summary>
        /// Calls AddToCart on the put-in panel's business object rather than using the panel's tick
        /// boxes; the later tests show that the cart then holds all the given cells.
        /// </summary>
        static MainFormControlsBusiness StartWithCart(AppMode appMode, params string[] cells)
        {
            var m = TestApp.Start(appMode);
            m.UpdateSearchedCellList(cells.ToList(), true);
            ((CellListPutInPanelBusiness)F(m, "_cellListPutInPanelBusiness")).AddToCart();
            return m;
        }

        static string Temp()
        {
            // A new GUID-named folder under the system temp path, so runs never share files.
            // Nothing here deletes it afterwards.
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
            // Clicking the overview box drops JP1TKY00 from the grid and keeps the other four. The
            // names are sorted before the comparison because the grid's row order is not checked.
            Click(panel, "overViewCheckBox");
            Assert.Equal(new[] { "JP2TKYB0", "JP4PACK0", "JP5TKYO1", "JP5YKHM1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).OrderBy(s => s));

            grid.CurrentCell = grid[1, 0];   // as on screen, where the first row is current
            ((CheckBox)F(panel, "selectAllCellCheckBox")).Checked = false;
            // Unticking select-all while a row is current must leave no cell selected in Status.
            Assert.Empty(m.Status.SelectedCellList);
            // Sorted by title the rows leave list order; the ticks and the delete follow the names shown.
            grid.Sort(grid.Columns[2], ListSortDirection.Descending);
            // Finds the row showing a given name in column 1; after the sort, row positions no
            // longer match list order.
            Func<string, DataGridViewRow> row = name => grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == name);
            row("JP2TKYB0").Cells[0].Value = true;
            row("JP5YKHM1").Cells[0].Value = true;
            row("JP5TKYO1").Selected = true;
            // The protected OnKeyDown is looked up on Control, but Invoke dispatches virtually, so
            // the grid's own override handles the Delete key for the selected JP5TKYO1 row.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
            Assert.DoesNotContain(m.Status.SearchedCellList, c => c.CellName == "JP5TKYO1");

            Click(panel, "putInCartButton");
            // Only the two ticked rows reach the cart. JP5TKYO1 was deleted and JP1TKY00 is still
            // filtered out, so JP4PACK0 is the only row left in the grid.
            Assert.Equal(new[] { "JP2TKYB0", "JP5YKHM1" }, m.Status.CartCellList.OrderBy(s => s));
            Assert.Equal(new[] { "JP4PACK0" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
            // 12 months: 6000 (size B) + 3000, plus 10% tax.
            Assert.Equal("2", mf.cellCountOfCartLabel.Text);
            Assert.Equal("9,900", mf.cellPriceOfCartLabel.Text);
            // Changing the period in the main window reprices the cart at once: 5,940 is 5,400
            // plus 10% tax.
            mf.contractPeriodOfCartComboBox.SelectedItem = 6;
            Assert.Equal("5,940", mf.cellPriceOfCartLabel.Text);
        }

        [Fact]
        public void Cart_PricesByCountryAndLevel_RemovesTheTickedCells_RepricesForPeriodAndInstitution()
        {
            // Plain cells, the two members of the special pack and one KR cell.
            var m = StartWithCart(AppMode.Agency, "JP1TKY00", "JP5TKYO1", "JP6SPYK1", "JP6SPYK2", "KR5PUSN1");
            var mf = (MainForm)F(m, "_mf");
            Click(mf, "cartConfirmButton");
            var p = ((CartPanelBusiness)F(m, "_cartPanelBusiness")).Panel;
            var grid = p.cellListInTheCartDataGridView;
            // Joins name=price for each row in display order, for example JP1TKY00=3,000.
            Func<string> prices = () => string.Join(" ", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "=" + r.Cells[3].Value));
            // Keeps only the labels that contain a digit, so captions drop out. For this cart it
            // gives 4 and 13,500 for JP (3,000 + 6,000 + set 4,500), 1 and 3,600 for KR, 5 and
            // 17,100 in total, and 18,810, which is 17,100 plus 10%.
            Func<string> breakdown = () => string.Join(" ", p.orderCellInfoBottomPanel.Controls.OfType<Label>().Select(l => l.Text).Where(t => t.Any(char.IsDigit)));
            // 12 months: the special pack's two cells cost one set price (4500) in the JP total.
            Assert.Equal("JP1TKY00=3,000 JP5TKYO1=6,000 JP6SPYK1=－ JP6SPYK2=－ KR5PUSN1=3,600", prices());
            // JP, KR, total (cells, price), with tax.
            Assert.Equal("4 13,500 1 3,600 5 17,100 18,810", breakdown());
            Assert.Equal("1 0 0 0 1 2", string.Join(" ", p.orderCellBreakDownDataGridView.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value)));
            // Removing with nothing ticked removes nothing.
            Click(p, "checkCancelButton");
            Assert.Equal(5, grid.RowCount);

            // Setting a license ID, a 3-month period and the institution box on the cart panel
            // reprices every row of the grid.
            p.licenseIdTextBox.Text = "L01";
            p.contractPeriodOfOrderComboBox.SelectedItem = "3";
            p.institutionCheckBox.Checked = true;
            // Educational rows where the country has them (KR has none, so its general price).
            Assert.Equal("JP1TKY00=500 JP5TKYO1=1,000 JP6SPYK1=－ JP6SPYK2=－ KR5PUSN1=1,200", prices());
            // The typed license ID is already in Status, with no button pressed.
            Assert.Equal("L01", m.Status.LicenseInfo.LicenseID);

            // The grid sorted by name (descending): the first row is KR5PUSN1.
            grid.Sort(grid.Columns[1], ListSortDirection.Descending);
            // Ticks column 0 of the first displayed row, KR5PUSN1, so the removal has to follow
            // the sorted row rather than list order.
            grid.Rows[0].Cells[0].Value = true;
            Click(p, "checkCancelButton");
            Assert.Equal(new[] { "JP1TKY00", "JP5TKYO1", "JP6SPYK1", "JP6SPYK2" }, m.Status.CartCellList.OrderBy(s => s));
            // As in the put-in test, a current cell is set before ticking check-all; all four
            // remaining cells then count as selected.
            grid.CurrentCell = grid[1, 0];
            ((CheckBox)F(p, "checkAllCellCheckBox")).Checked = true;
            Assert.Equal(4, m.Status.SelectedCellList.Count);

            Click(p, "backToCellSelectButton");
            // Going back switches the mode to CellSelect and clears the selection, while the
            // 3-month period chosen on the cart panel carries over to the main window.
            Assert.Equal(OperationMode.CellSelect, m.Status.OperationMode);
            Assert.Empty(m.Status.SelectedCellList);
            // 3 months, educational: 500 + 1000 + set 1500, plus 10% tax.
            Assert.Equal("3", mf.contractPeriodOfCartComboBox.Text);
            Assert.Equal("4", mf.cellCountOfCartLabel.Text);
            Assert.Equal("3,300", mf.cellPriceOfCartLabel.Text);
        }

        [Fact]
        public void OrderExport_CartButtonWritesTheOrderXmlAndShowsTheGuide_UserModeGoesToTheCellSelectSheet()
        {
            var dir = Temp();
            var m = TestApp.Start(AppMode.Agency);
            var mf = (MainForm)F(m, "_mf");
            // The Order menu with an empty cart.
            Assert.Equal(new[] { CartPanelStrings.MsgCartCountError }, TestApp.Answer(() => Click(mf, "exportOrderOrCellSelectToolStripMenuItem"), OK));

            // JP4PACK0 is a pack; the exported XML below is expected to list JP4KEIY1 and JP4KEIY2
            // in its place.
            m.UpdateSearchedCellList(new List<string> { "JP1TKY00", "JP4PACK0", "KR5PUSN1" }, true);
            ((CellListPutInPanelBusiness)F(m, "_cellListPutInPanelBusiness")).AddToCart();
            Click(mf, "cartConfirmButton");
            var p = ((CartPanelBusiness)F(m, "_cartPanelBusiness")).Panel;
            // Output with no license ID shows only the empty-ID error, which is answered with OK.
            Assert.Equal(new[] { CartPanelStrings.MsgLicenseIdEmptyError }, TestApp.Answer(() => Click(p, "outputOrderButton"), OK));
            p.licenseIdTextBox.Text = "L01";
            var path = Path.Combine(dir, "L01.xml");
            // The save dialog is answered by typing the path, and the order guide that follows is
            // answered with OK.
            Assert.Equal(new[] { "DialogForm", "OrderGuideForm" }, TestApp.Answer(() => Click(p, "outputOrderButton"), Type(path), OK));
            var xml = System.Xml.Linq.XDocument.Load(path).Root;
            // The root's child values in document order are the license ID, then 12, then the cell
            // names, with the pack given as its two members.
            Assert.Equal("L01 12 JP1TKY00 JP4KEIY1 JP4KEIY2 KR5PUSN1", string.Join(" ", xml.Elements().Select(e => e.Value)));

            // User mode: the foreign cell is only noted and the sheet (.xls) is offered; writing it
            // needs Excel (COM), which Mono lacks, so the dialog is cancelled here.
            m = StartWithCart(AppMode.User, "JP1TKY00", "KR5PUSN1");
            Click((MainForm)F(m, "_mf"), "cartConfirmButton");
            p = ((CartPanelBusiness)F(m, "_cartPanelBusiness")).Panel;
            p.licenseIdTextBox.Text = "U01";
            string offered = null;
            // The save dialog is only inspected here: its proposed file name is kept and Cancel
            // closes it.
            var seen = TestApp.Answer(() => Click(p, "outputCellSelectSheetButton"), OK, f =>
            {
                offered = ((ComboBox)F(F(f, "owner"), "fileNameComboBox")).Text;
                return DialogResult.Cancel;
            });
            Assert.Equal(new[] { CartPanelStrings.MsgCartInForeignCell, "DialogForm" }, seen);
            // The offered name is the license ID, an underscore and today's date as yyMMdd, with
            // the .xls extension.
            Assert.Equal("U01_" + DateTime.Today.ToString("yyMMdd") + ".xls", offered);
            // The step after a written sheet: the user order guide.
            Assert.Equal(new[] { "OrderGuideForUserForm" }, TestApp.Answer(() => ((CartPanelBusiness)F(m, "_cartPanelBusiness")).OrderGuideOpen(Path.Combine(dir, "U01.xls")), OK));
        }

        /// <summary>
        /// Writes a permit file with ':ENC' first, the given lines, and ':ECS' last. Most lines
        /// here are a cell name followed by a yyyyMMdd date, sometimes with '0000' after it.
        /// </summary>
        static string Permit(string dir, string name, params string[] lines)
        {
            var path = Path.Combine(dir, name);
            File.WriteAllLines(path, new[] { ":ENC" }.Concat(lines).Concat(new[] { ":ECS" }));
            return path;
        }

        [Fact]
        public void OrderModes_AddFromCalendarOrPermitFiles_NewClearsTheOrder()
        {
            var m = StartWithCart(AppMode.Agency, "JP5TKYO1", "JP1TKY00");
            var mf = (MainForm)F(m, "_mf");
            // Add order, no permit files: the expiry comes from the calendar (tomorrow is offered).
            TestApp.Answer(() => Click(mf, "addOrderToolStripMenuItem"), f => DialogResult.No, OK);
            // Answering No to reading permits and OK to the calendar's offer of tomorrow makes
            // tomorrow the expiry. The period is set to 3 and the main window's period box is
            // locked.
            Assert.Equal(DateTime.Today.AddDays(1), m.Status.ExpirationDate);
            Assert.Equal(3, m.Status.LicenseInfo.ContractPeriod);
            Assert.False(mf.contractPeriodOfCartComboBox.Enabled);

            // New order asks before clearing. OK empties the cart, resets the expiry to
            // DateTime.MinValue and unlocks the period box.
            Assert.Equal(new[] { MainFormStrings.MsgConfirmClearCellList }, TestApp.Answer(() => Click(mf, "newOrderToolStripMenuItem"), OK));
            Assert.Empty(m.Status.CartCellList);
            Assert.Equal(DateTime.MinValue, m.Status.ExpirationDate);
            Assert.True(mf.contractPeriodOfCartComboBox.Enabled);

            // Add order from permit files: the expired one is skipped; the purchased cells (a pack
            // member stands for its pack) leave the cart.
            m.UpdateSearchedCellList(new List<string> { "JP5TKYO1", "JP1TKY00", "JP2TKYB0", "JP4PACK0" }, true);
            ((CellListPutInPanelBusiness)F(m, "_cellListPutInPanelBusiness")).AddToCart();
            // The four cells go back into the cart with a 6-month period before the permits are
            // read.
            mf.contractPeriodOfCartComboBox.SelectedItem = 6;
            var dir = Temp();
            // Four months ahead, so the valid permit has not expired; the other permit's date is
            // long past.
            var exp = DateTime.Today.AddMonths(4);
            // The valid permit names JP5TKYO1 and JP4KEIY1, a member of the pack JP4PACK0.
            var valid = Permit(dir, "valid.txt", "JP5TKYO1" + exp.ToString("yyyyMMdd") + "0000", "JP4KEIY1" + exp.ToString("yyyyMMdd") + "0000");
            var expired = Permit(dir, "expired.txt", "JP1TKY0020200101" + "0000");
            // These answer the four forms listed in seen: Yes to reading permits, both paths typed
            // quoted in one file name box, Yes to the expired-permit message, and OK to the
            // removal notice.
            var seen = TestApp.Answer(() => Click(mf, "addOrderToolStripMenuItem"), Yes, Type("\"" + valid + "\" \"" + expired + "\""), Yes, OK);
            Assert.Equal(new[] { MainFormStrings.MsgConfirmReadCellPermit, "DialogForm", string.Format(MainFormStrings.MsgExpiredCellPermit, expired), MainFormStrings.MsgDeleteByPermitCells }, seen);
            // With Yes given to the expired permit, JP1TKY00 is not purchased, and the pack member
            // is recorded as JP4PACK0.
            Assert.Equal(new[] { "JP5TKYO1", "JP4PACK0" }, m.Status.PurchasedCellList);
            Assert.Equal(new[] { "JP1TKY00", "JP2TKYB0" }, m.Status.CartCellList.OrderBy(s => s));
            // The expiry is the last millisecond of the permit's date, so the permit stays valid
            // for the whole of its final day.
            Assert.Equal(exp.AddDays(1).AddMilliseconds(-1), m.Status.ExpirationDate);
            // The 6-month period chosen before reading is kept.
            Assert.Equal(6, m.Status.LicenseInfo.ContractPeriod);
            // The main window's cart box follows the cart.
            Assert.Equal("2", mf.cellCountOfCartLabel.Text);
            // At 6 months, JP1TKY00 costs 1,800 and JP2TKYB0 costs 3,600 (see the price test),
            // making 5,400; plus 10% that gives 5,940.
            Assert.Equal("5,940", mf.cellPriceOfCartLabel.Text);
        }

        [Fact]
        public void PriceSettings_EditedPriceIsSavedAsTheUserPriceFile_UsedByTheCartAndReadAtTheNextStart()
        {
            // The saved price file is expected under this temporary folder, as
            // CellSelect/CellPrice.csv.
            using (var user = new TestApp.TempUserFolder())
            {
                var temp = user.Path;
                var m = StartWithCart(AppMode.Agency, "JP1TKY00");
                var mf = (MainForm)F(m, "_mf");
                // 3,300 is JP1TKY00's 3,000 at 12 months plus 10%.
                Assert.Equal("3,300", mf.cellPriceOfCartLabel.Text);
                TestApp.Answer(() => Click(mf, "settingsCellPriceToolStripMenuItem"), f =>
                {
                    // The standard JP row, 12 months. A price that is not a number is not saved.
                    var grid = (DataGridView)F(f, "PriceDataGridView");
                    // Cell [5, 0] is edited through the grid's editing control, as typing into it
                    // would.
                    grid.CurrentCell = grid[5, 0];
                    grid.BeginEdit(false);
                    grid.EditingControl.Text = "abc";
                    Click(f, "SaveButton");
                    // An invalid price keeps the form open: its DialogResult stays None after
                    // Save.
                    Assert.Equal(DialogResult.None, f.DialogResult);
                    grid.EditingControl.Text = "3300";
                    Click(f, "SaveButton");
                    // The second Save closes the form, and its result becomes this answer.
                    return f.DialogResult;
                });
                Assert.True(File.Exists(Path.Combine(temp, "CellSelect", "CellPrice.csv")));
                // 3,630 is the new 3,300 plus 10%, so the cart uses the edited price at once.
                Assert.Equal("3,630", mf.cellPriceOfCartLabel.Text);

                // A second app instance reads the saved file at start. The standard row now ends
                // in 3,300 and the educational row reads 500, 900, 1,500.
                var prices = TestApp.Start(AppMode.Agency).Storage.CellPriceDictionary["JP"].CellPriceList;
                Assert.Equal(new[] { 1000, 1800, 3300 }, prices[0].CellPrices);
                Assert.Equal(new[] { 500, 900, 1500 }, prices[1].CellPrices);
            }
        }

        [Fact]
        public void CellPrice_SizeAndInstitutionFallbacks_PacksAndSpecialSets()
        {
            var m = TestApp.Start(AppMode.Agency);
            // The price logic is built directly on the app's Status and Storage, so the Storage
            // change below affects it.
            var price = new CellPriceBusiness(m.Status, m.Storage);
            Func<string, int?> of = name => price.GetCellPrice(m.Status.CellDict[name]);
            m.Status.LicenseInfo.ContractPeriod = 6;
            // A size with no price row costs the size-less row; a pack or quadrant costs one price.
            m.Storage.CellSizeDictionary["JP1TKY00"] = new CellSize { DataSetName = "JP1TKY00", CellSizeInfo = "D" };
            // At 6 months: JP1TKY00, given size D, which has no row, costs the size-less 1,800,
            // and JP2TKYB0 costs 3,600. The pack and the quadrant cost one price each. A
            // special-set member priced alone gets null.
            Assert.Equal(new int?[] { 1800, 3600, 1800, 1800, null }, new[] { "JP1TKY00", "JP2TKYB0", "JP4PACK0", "JP3TKWQ0", "JP6SPYK1" }.Select(of));
            // A special set short of a member: each cell at the unit price.
            Assert.Equal(1800, price.GetSetCellPrice(new[] { m.Status.CellDict["JP6SPYK1"] }));
            // Educational: size C has no educational row, so the size-less educational row.
            m.Status.LicenseInfo.Education = true;
            // 900 is the middle value of the educational row that the settings test reads as 500,
            // 900, 1,500.
            Assert.Equal(900, of("JP4TKY01"));
        }

        [Fact]
        public void PermitFiles_BadLineChangesNothing_ExpiredKeptOnNoWithoutItsDate_ExpiryDayStillValid()
        {
            var m = TestApp.Start(AppMode.Agency);
            var mf = (MainForm)F(m, "_mf");
            var dir = Temp();
            var bad = Permit(dir, "bad.txt", "JP5TK");
            var seen = TestApp.Answer(() => Click(mf, "addOrderToolStripMenuItem"), Yes, Type(bad), OK);
            Assert.Equal(CommonStrings.MsgInvalidDataError + "(filename:" + bad + ", line:1)", seen[2]);
            // Nothing is purchased from a file that has a bad line.
            Assert.Empty(m.Status.PurchasedCellList);

            // Answering No to the expired permit keeps JP1TKY00 as purchased but sets no expiry
            // and leaves the period box enabled.
            TestApp.Answer(() => Click(mf, "addOrderToolStripMenuItem"), Yes, Type(Permit(dir, "old.txt", "JP1TKY0020200101")), f => DialogResult.No);
            Assert.Equal(new[] { "JP1TKY00" }, m.Status.PurchasedCellList);
            Assert.Equal(DateTime.MinValue, m.Status.ExpirationDate);
            Assert.True(mf.contractPeriodOfCartComboBox.Enabled);

            // A permit dated today is still accepted: the expiry is the end of today and the
            // period is 3.
            TestApp.Answer(() => Click(mf, "addOrderToolStripMenuItem"), Yes, Type(Permit(dir, "today.txt", "JP5TKYO1" + DateTime.Today.ToString("yyyyMMdd"))));
            Assert.Equal(DateTime.Today.AddDays(1).AddMilliseconds(-1), m.Status.ExpirationDate);
            Assert.Equal(3, m.Status.LicenseInfo.ContractPeriod);
        }
    }
}
