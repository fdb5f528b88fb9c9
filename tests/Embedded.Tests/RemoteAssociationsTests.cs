/*
 * Tests the remote associations form that pairs detectors with slave modules. Each test loads a
 * small project through SagittariusSystem.Instance and builds a row menu for a detector row. The
 * menu's first item opens a modal module picker, so a WinForms Timer running on the UI thread
 * finds that dialog and accepts a choice; the second item clears the pair. The system model and
 * the form rows are checked together after each change, and FreeSlaveModules shows which modules
 * are still unpaired.
 */
using System.Linq;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.Extension.SystemMap.RemoteConfiguration;
using GalraDor.WirelEx_Fire.Pages.SystemConfiguration.RemoteConfiguration;
using Xunit;

namespace Embedded.Tests
{
    public class RemoteAssociationsTests
    {
        /// <summary>Detectors (type 1) at 0.1 and 1.1, modules (types 11 and 7) at 0.2 and 1.2; {0} more children of the translator, {1} associations.</summary>
        private const string Project =
            "<Project RoutingMode=\"Dynamic\"><Translator Type=\"SGCWE100\" Subtype=\"3\" RFAddress=\"1\">" +
            "<ChildDevice Number=\"1\" Type=\"1\" Subtype=\"0\" RFAddress=\"4097\" Parameters=\"0\"/>" +
            "<ChildDevice Number=\"2\" Type=\"11\" Subtype=\"0\" RFAddress=\"4098\" Parameters=\"0\"/>{0}</Translator>" +
            "<Expander Number=\"1\" Type=\"SGWE100_00\" RFAddress=\"2\">" +
            "<ChildDevice Number=\"1\" Type=\"1\" Subtype=\"0\" RFAddress=\"4099\" Parameters=\"0\"/>" +
            "<ChildDevice Number=\"2\" Type=\"7\" Subtype=\"0\" RFAddress=\"4100\" Parameters=\"0\" Comment=\"stairs\"/></Expander>{1}</Project>";

        /// <summary>
        /// Fills the placeholders, writes the XML to a temporary file and loads it into the shared
        /// singleton, so each call replaces whatever an earlier test loaded.
        /// </summary>
        private static SagittariusSystem Load(string moreChildren = "", string associations = "")
        {
            SagittariusSystem.Instance.Load(WirelExSystemTests.Write(string.Format(Project, moreChildren, associations)));
            return SagittariusSystem.Instance;
        }

        [Fact]
        public void APairIsAddedAndClearedThroughTheRowMenu()
        {
            SagittariusSystem system = Load();
            using (RemoteAssociationsForm form = new RemoteAssociationsForm())
            {
                // Only the two detectors get rows; the modules do not.
                Assert.Equal(2, form.AssociationsDataGridView.Rows.Count);
                AssociationRow row = form.GetRow(1);
                AssociationRowMenu menu = form.BuildMenu(row);
                using (Timer picker = new Timer { Interval = 50 })
                {
                    picker.Tick += (sender, e) =>
                    {
                        SlaveModuleForm dialog = Application.OpenForms.OfType<SlaveModuleForm>().FirstOrDefault();
                        if (dialog != null)
                        {
                            dialog.ModulesListBox.SelectedIndex = 1;
                            dialog.AcceptButton.PerformClick();
                        }
                    };
                    picker.Start();
                    // PerformClick shows the picker modally and returns only once it closes. The
                    // timer tick runs inside that dialog's message loop, picks entry 1 (which the
                    // asserts tie to SlaveModules[1]) and accepts.
                    menu.Items[0].PerformClick();
                }
                SlaveModule stairs = system.SlaveModules[1];
                Assert.Same(stairs, system.MasterDetectors[1].SlaveModule);
                Assert.Same(stairs, row.SlaveModule);
                // Cells 7 to 9 show the module's expander number, module number and comment.
                Assert.Equal(new object[] { 1, 2, "stairs" }, Enumerable.Range(7, 3).Select(c => row.DataGridViewRow.Cells[c].Value));
                Assert.Equal(new[] { system.SlaveModules[0] }, system.FreeSlaveModules);

                // A fresh menu is built because the item states depend on whether the row is
                // paired at that moment.
                form.BuildMenu(row).Items[1].PerformClick();
                Assert.Null(system.MasterDetectors[1].SlaveModule);
                Assert.Null(row.SlaveModule);
                Assert.Null(row.DataGridViewRow.Cells[8].Value);
            }
        }

        [Fact]
        public void MenusOfferOnlyFreeModulesAndProjectFilesCarryTheAssociations()
        {
            // A type 2 child becomes a third detector row, and the file's association pairs
            // detector 0.1 with module 1.2.
            SagittariusSystem system = Load("<ChildDevice Number=\"3\" Type=\"2\" Subtype=\"0\" RFAddress=\"4101\" Parameters=\"0\"/>",
                "<Association DetectorExpander=\"0\" Detector=\"1\" ModuleExpander=\"1\" Module=\"2\"/>");
            Assert.Same(system.SlaveModules[1], system.MasterDetectors[0].SlaveModule);
            using (RemoteAssociationsForm form = new RemoteAssociationsForm())
            {
                AssociationRowMenu paired = form.BuildMenu(form.GetRow(0));
                Assert.False(paired.Items[0].Enabled);
                Assert.True(paired.Items[1].Enabled);
                AssociationRowMenu unpaired = form.BuildMenu(form.GetRow(1));
                Assert.True(unpaired.Items[0].Enabled);
                Assert.False(unpaired.Items[1].Enabled);
                Assert.Equal(new[] { system.SlaveModules[0] }, system.FreeSlaveModules);

                // Calling the handler directly pairs row 1 with module 0 without a dialog; with no
                // module left free, the third row's first item is disabled.
                form.SlaveModuleAssociated(null, RowOperationEventArgs.Builder(form.GetRow(1), system.SlaveModules[0], RowOperationEventArgs.OperationType.Add));
                Assert.Empty(system.FreeSlaveModules);
                Assert.False(form.BuildMenu(form.GetRow(2)).Items[0].Enabled);
            }

            // Reloading without associations clears the pairings on the same singleton object that
            // system still refers to.
            Load();
            Assert.All(system.MasterDetectors, detector => Assert.Null(detector.SlaveModule));
            system.Clear();
            Assert.Empty(system.MasterDetectors);
        }
    }
}
