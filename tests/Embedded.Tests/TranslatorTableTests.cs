/*
 * Tests the translator table, which gives each row a loop address and places the translator, its
 * detectors and its modules, both through the model and through the form. The form's controls are
 * private, so Field reads them by name with reflection and the tests click menu items directly. A
 * modal move dialog is driven by a timer. The rules checked are auto fill from a base address,
 * separate detector and module bases, gaps between filled rows, and the reduced menu under routing
 * mode 3.
 */
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.Pages.SystemConfiguration;
using GalraDor.WirelEx_Fire.Pages.SystemConfiguration.TranslatorTableRows;
using Xunit;
using RowType = GalraDor.WirelEx_Fire.Extension.SystemMap.TranslatorTable.Row.RowType;

namespace Embedded.Tests
{
    public class TranslatorTableTests
    {
        /// <summary>A translator with detector 1 and module 2; {0} the routing mode, {1} a translator table element.</summary>
        private const string Project =
            "<Project RoutingMode=\"{0}\"><Translator Type=\"SGCWE100\" Subtype=\"3\" RFAddress=\"1\">" +
            "<ChildDevice Number=\"1\" Type=\"1\" Subtype=\"0\" RFAddress=\"4097\" Parameters=\"0\" Comment=\"hall\"/>" +
            "<ChildDevice Number=\"2\" Type=\"11\" Subtype=\"0\" RFAddress=\"4098\" Parameters=\"0\"/></Translator>{1}</Project>";

        /// <summary>
        /// Loads the formatted project into the singleton and returns its table, so a table from an
        /// earlier call is no longer the current one after the next Load.
        /// </summary>
        private static TranslatorTable Load(string routingMode, string table = "")
        {
            SagittariusSystem.Instance.Load(WirelExSystemTests.Write(string.Format(Project, routingMode, table)));
            return SagittariusSystem.Instance.TranslatorTable;
        }

        private static T Field<T>(TranslatorTableForm form, string name)
        {
            // GetField returns null for an unknown name, and GetValue on that null then throws
            // NullReferenceException, so a renamed field breaks the test here.
            return (T)typeof(TranslatorTableForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static TranslatorTableForm Open()
        {
            TranslatorTableForm form = new TranslatorTableForm();
            form.Show();
            // DoEvents lets the pending show and load messages run, so the grid is filled before
            // the test reads it.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void AutoFillPlacesTheTranslatorAndItsDevicesFromTheBaseAddressAndClearEmptiesThem()
        {
            Load("Dynamic");
            using (TranslatorTableForm form = Open())
            {
                DataGridView grid = Field<DataGridView>(form, "TranslatorTableDataGridView");
                // This value is the starting loop address: with 10, the translator gets 10 and its
                // devices get 11 and 12.
                Field<NumericUpDown>(form, "DevicesNumericUpDown").Value = 10;
                Field<ToolStripMenuItem>(form, "FillTableToolStripMenuItem").PerformClick();
                Assert.Equal(33, grid.Rows.Count);
                Assert.IsType<TranslatorTableRow>(grid.Rows[0]);
                Assert.Equal(new object[] { "10", "11", "12" }, Enumerable.Range(0, 3).Select(i => grid.Rows[i].Cells[0].Value));
                // Row 1 shows expander 0, device 1, the device name and its comment.
                Assert.Equal(new object[] { 0, 1, "SG200_Name", "hall" }, Enumerable.Range(1, 4).Select(c => grid.Rows[1].Cells[c].Value));
                Assert.Equal(2, grid.Rows[2].Cells[2].Value);
                Assert.Equal(RowType.Module, SagittariusSystem.Instance.TranslatorTable[2].Type);
                // Filling the table marks the translator as needing programming.
                Assert.True(SagittariusSystem.Instance.Translator.NeedProgramming);

                decimal proposed = 0;
                using (Timer mover = new Timer { Interval = 50 })
                {
                    mover.Tick += (sender, e) =>
                    {
                        DevicePropertiesForm dialog = Application.OpenForms.OfType<DevicePropertiesForm>().FirstOrDefault();
                        if (dialog != null)
                        {
                            proposed = dialog.LoopAddressNumericUpDown.Value;
                            dialog.LoopAddressNumericUpDown.Value = 20;
                            dialog.AcceptButton.PerformClick();
                        }
                    };
                    mover.Start();
                    grid.Rows[1].Selected = true;
                    // The dialog opens modally on PerformClick; the timer records the proposed
                    // address, the row's current 10, and then sets it to 20.
                    Field<ToolStripMenuItem>(form, "MoveDeviceToolStripMenuItem").PerformClick();
                }
                Assert.Equal(10, proposed);
                DataGridViewRow moved = grid.Rows.Cast<DataGridViewRow>().Single(row => "20".Equals(row.Cells[0].FormattedValue));
                Assert.Equal(1, moved.Cells[2].Value);
                // The device now sits in the row addressed 20, and its old row has become empty.
                Assert.IsType<EmptyTableRow>(grid.Rows[1]);

                // Clear keeps the translator row and empties every other row.
                Field<ToolStripMenuItem>(form, "ClearTableToolStripMenuItem").PerformClick();
                Assert.IsType<TranslatorTableRow>(grid.Rows[0]);
                Assert.All(grid.Rows.Cast<DataGridViewRow>().Skip(1), row => Assert.IsType<EmptyTableRow>(row));
                form.Close();
            }
        }

        [Fact]
        public void SeparatedBasesGapsAndManualRoutingFollowTheirRules()
        {
            TranslatorTable table = Load("Dynamic", "<TranslatorTable SeparatedDevicesAddress=\"true\" BaseDetectorsLoopAddress=\"10\" BaseModulesLoopAddress=\"110\"/>");
            table.ForceAutoFill();
            // Each row takes its base plus its index: translator 10 + 0, detector 10 + 1, module
            // 110 + 2 = 112.
            Assert.Equal(new[] { 10, 11, 112 }, Enumerable.Range(0, 3).Select(i => table[i].LoopAddress));

            table = Load("Dynamic", "<TranslatorTable><Row Index=\"1\" Device=\"1\"/><Row Index=\"3\" Device=\"2\"/></TranslatorTable>");
            // Rows given only at indexes 1 and 3 leave 2 as a gap between filled rows and 4 as
            // empty after the last one.
            Assert.Equal(new[] { RowType.Translator, RowType.Detector, RowType.Gap, RowType.Module, RowType.Empty }, Enumerable.Range(0, 5).Select(i => table[i].Type).ToArray());
            table[3].InitializeRowData(RowType.Empty);
            table.UpdateGaps();
            // Emptying row 3 leaves nothing filled after row 2, so UpdateGaps turns the gap into
            // an empty row.
            Assert.Equal(RowType.Empty, table[2].Type);

            Load("3");
            using (TranslatorTableForm form = Open())
            {
                // The private Opening handler is invoked directly, with a null sender, to set item
                // availability without showing the menu.
                typeof(TranslatorTableForm).GetMethod("TableContextMenuStrip_Opening", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, new CancelEventArgs() });
                // Under this routing mode, moving a device and its address properties are hidden,
                // filling stays offered, and the first column takes its alternative header text.
                Assert.False(Field<ToolStripMenuItem>(form, "MoveDeviceToolStripMenuItem").Available);
                Assert.False(Field<ToolStripMenuItem>(form, "AddressPropertiesToolStripMenuItem").Available);
                Assert.True(Field<ToolStripMenuItem>(form, "FillTableToolStripMenuItem").Available);
                Assert.Equal("TranslatorTableForm_FirstColumn_Position_Alternative", Field<DataGridView>(form, "TranslatorTableDataGridView").Columns[0].HeaderText);
                form.Close();
            }
        }
    }
}
