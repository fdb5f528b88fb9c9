/*
 * Tests loading a project file into the SagittariusSystem singleton and what is built from it: the
 * system model, lookups through SagittariusSystemManager, the per-type utility data, and the main
 * form's subsystem table with its manuals submenu. Write turns project XML into a file and is also
 * called by the other test classes. Project holds a translator with one child, expander 1 with two
 * children, an empty expander 2 and router 0. Each test reads these back through the model, the
 * manager or the form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire;
using GalraDor.WirelEx_Fire.Data;
using GalraDor.WirelEx_Fire.Data.Managers;
using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.InterfaceEvents;
using GalraDor.WirelEx_Fire.Pages.SystemConfiguration.SubsystemTableRows;
using Xunit;

namespace Embedded.Tests
{
    public class WirelExSystemTests
    {
        public const string Project =
            "<Project RoutingMode=\"Dynamic\">" +
            "<Translator Type=\"SGCWE100\" Subtype=\"3\" RFAddress=\"1\"><ChildDevice Number=\"1\" Type=\"1\" Subtype=\"0\" RFAddress=\"4097\" Parameters=\"0\"/></Translator>" +
            "<Expander Number=\"1\" Type=\"SGWE100_00\" RFAddress=\"2\" Comment=\"first\">" +
            "<ChildDevice Number=\"1\" Type=\"1\" Subtype=\"0\" RFAddress=\"4098\" Parameters=\"4\"/>" +
            "<ChildDevice Number=\"2\" Type=\"3\" Subtype=\"0\" RFAddress=\"4099\" Parameters=\"0\" Comment=\"stairs\"/></Expander>" +
            "<Expander Number=\"2\" Type=\"SGWE100_FF\" RFAddress=\"3\"/>" +
            "<Router Number=\"0\" Type=\"SGWE100_00\" RFAddress=\"4\"/>" +
            "</Project>";

        public static string Write(string text)
        {
            // Every caller loads the returned path next, so FollowSystem has always run before
            // SagittariusSystem.Instance.Load; the temporary file is left in place.
            DataManager.FollowSystem();
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void LoadingAProjectBuildsTheModelAndRaisesSystemLoaded()
        {
            int loaded = 0;
            SystemEventHandler count = (source, args) => loaded++;
            // The handler is removed in finally, so a failing load does not leave a counter
            // attached to the static event for later tests.
            SystemInterfaceEvents.SystemLoaded += count;
            try
            {
                SagittariusSystem.Instance.Load(Write(Project));
            }
            finally
            {
                SystemInterfaceEvents.SystemLoaded -= count;
            }
            SagittariusSystem system = SagittariusSystem.Instance;
            SagittariusSystemManager manager = SagittariusSystemManager.Instance;
            Assert.Equal(1, loaded);
            // Dynamic in the file maps to Dynamic_128.
            Assert.Equal(ERoutingMode.Dynamic_128, system.RoutingMode);
            Assert.Equal(ENetworkDeviceType.SGCWE100, system.Translator.Type);
            Assert.Equal(new[] { 1, 2 }, system.Expanders.Select(e => e.Number));
            // Network device numbers are 0 for the translator and the expander number for each
            // expander; router 0 is at 16, and number 3 has nothing.
            Assert.Same(system.Translator, manager.GetNetworkDevice(0));
            Assert.Same(system.Expanders[1], manager.GetNetworkDevice(2));
            Assert.Same(system.Routers[0], manager.GetNetworkDevice(16));
            Assert.Null(manager.GetNetworkDevice(3));

            // Children are looked up by expander number and child number; expander 2 has none, so
            // (2, 1) is null.
            ChildDevice stairs = manager.GetChildDevice(1, 2);
            Assert.Equal("stairs", stairs.Comment);
            Assert.Equal(4099, stairs.RFAddress);
            Assert.Same(system.Expanders[0], stairs.ParentExpander);
            Assert.Equal(4, manager.GetChildDevice(1, 1).Parameters);
            Assert.Null(manager.GetChildDevice(2, 1));
        }

        [Fact]
        public void StaticExpandersNestUnderTheirParent()
        {
            SagittariusSystem.Instance.Load(Write(
                "<Project RoutingMode=\"Static\"><Expander Number=\"1\" Type=\"SGWE100_00\" RFAddress=\"2\">" +
                "<Expander Number=\"2\" Type=\"SGWE100_00\" RFAddress=\"3\"/></Expander></Project>"));
            // In static mode the nested expander 2 is local expander 0 of expander 1, and index 1
            // is empty.
            Expander local = SagittariusSystemManager.Instance.GetLocalStaticExpander(1, 0);
            Assert.Equal(ERoutingMode.Static_32, SagittariusSystem.Instance.RoutingMode);
            Assert.Same(SagittariusSystemManager.Instance.GetExpander(2), local);
            Assert.Equal(1, local.ParentExpander.Number);
            Assert.Null(SagittariusSystemManager.Instance.GetLocalStaticExpander(1, 1));
        }

        [Fact]
        public void MalformedFilesAreRefusedAndKeepTheSystem()
        {
            SagittariusSystem.Instance.Load(Write(Project));
            // Non-XML text, a wrong root element and a non-numeric RFAddress all throw
            // InvalidDataException, and the previous project's two expanders remain.
            Assert.Throws<InvalidDataException>(() => SagittariusSystem.Instance.Load(Write("not xml")));
            Assert.Throws<InvalidDataException>(() => SagittariusSystem.Instance.Load(Write("<Other/>")));
            Assert.Throws<InvalidDataException>(() => SagittariusSystem.Instance.Load(Write(Project.Replace("RFAddress=\"2\"", "RFAddress=\"x\""))));
            Assert.Equal(2, SagittariusSystem.Instance.Expanders.Count);
        }

        [Fact]
        public void UtilsGiveEachTypeItsNameAndIcons()
        {
            ExpanderData expander = ExpanderUtils.GetData(ENetworkDeviceType.SGWE100_FF);
            Assert.Equal("SGWE100_Name", expander.Name);
            Assert.Equal(16, expander.Images.SmallIcon.Width);
            Assert.Equal(32, expander.Images.LargeIcon_BW.Width);
            // A type from the wrong family gives null, an unknown child type code throws, and a
            // null child gets the Unknown_Indication entry.
            Assert.Null(ExpanderUtils.GetData(ENetworkDeviceType.SGCWE100));
            Assert.Null(TranslatorUtils.GetData(ENetworkDeviceType.SGWE100_00, 3));
            Assert.Equal("VW2W100_Name (Vega)", ENetworkDeviceType.VW2W100_Vega.GetName());
            Assert.Equal("SGWR100_Name", RouterUtils.GetData(new Router()).Name);

            ChildDeviceData child = ChildDeviceUtils.GetData(0x01, 0);
            Assert.Equal("SG200_Name", child.Name);
            Assert.True(child.SupportedAnalogValues.HasFlag(FSupportedAnalogValues.Smoke));
            Assert.Throws<UnknownChildDeviceException>(() => ChildDeviceUtils.GetData(0xEE, 0));
            Assert.Equal("Unknown_Indication", ChildDeviceUtils.GetData((ChildDevice)null).Name);
        }

        [Fact]
        public void MainFormListsTheSystemAndRepaintsARow()
        {
            using (MainForm form = new MainForm(Write(Project)))
            {
                form.Show();
                Application.DoEvents();
                DataGridViewRow[] rows = form.SystemPanel.SubsystemDataGridView.Rows.Cast<DataGridViewRow>().ToArray();
                // Four rows: the translator wrapped in an ExpanderTableRow, expanders 1 and 2, and
                // then the router.
                Assert.Equal(4, rows.Length);
                Assert.IsType<Translator>(Assert.IsType<ExpanderTableRow>(rows[0]).Expander);
                ExpanderTableRow first = Assert.IsType<ExpanderTableRow>(rows[1]);
                Assert.IsType<RouterTableRow>(rows[3]);
                // The name cell pads the number with trailing spaces, so the expected text
                // includes them.
                Assert.Equal("SGWE100_Name #1   ", first.Cells[1].Value);
                Assert.Equal("first", first.Cells[5].Value);

                // Property changes on the expander repaint its row: NeedProgramming swaps the icon
                // object in cell 4, and Comment updates cell 5.
                object programmedIcon = first.Cells[4].Value;
                first.Expander.NeedProgramming = true;
                first.Expander.Comment = "changed";
                Assert.NotSame(programmedIcon, first.Cells[4].Value);
                Assert.Equal("changed", first.Cells[5].Value);
                form.Close();
            }
        }

        [Fact]
        public void ADevicesManualsFillItsShowManualSubmenu()
        {
            // A random folder holds two manuals named by device name and language code;
            // Settings.ManualsFolder is static, so it is restored and the folder deleted in
            // finally.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "SGWE100_Name_it.pdf"), "");
            File.WriteAllText(Path.Combine(folder, "SGWE100_Name_en.pdf"), "");
            string manuals = Settings.ManualsFolder;
            Settings.ManualsFolder = folder;
            try
            {
                using (MainForm form = new MainForm(Write(Project)))
                {
                    form.Show();
                    Application.DoEvents();
                    DataGridView table = form.SystemPanel.SubsystemDataGridView;
                    table.Rows[1].Selected = true;
                    form.SystemPanel.RefreshManuals();
                    Assert.True(form.SystemPanel.ManualMenuItem.Enabled);
                    // Each file becomes an item named with the device name and the language in
                    // parentheses, listed with en before it whatever order the files were created
                    // in.
                    Assert.Equal(new[] { "SGWE100_Name (en)", "SGWE100_Name (it)" },
                        form.SystemPanel.ManualMenuItem.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));
                    // Row 3 is the router, which has no manual files here, so the submenu is
                    // disabled and emptied.
                    table.Rows[3].Selected = true;
                    form.SystemPanel.RefreshManuals();
                    Assert.False(form.SystemPanel.ManualMenuItem.Enabled);
                    Assert.Empty(form.SystemPanel.ManualMenuItem.DropDownItems);
                    form.Close();
                }
            }
            finally
            {
                Settings.ManualsFolder = manuals;
                Directory.Delete(folder, true);
            }
        }
    }
}
