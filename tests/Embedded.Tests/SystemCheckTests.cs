/*
 * Checks the system check page against a unit seeded through the API with a translator, its
 * children and, optionally, a linked expander, compared with a loaded project. One test lets the
 * form read the unit itself while the message loop is pumped. The other reads directly with
 * SystemProtec.Read and hands the result to ShowResult. The expander and child views count stops,
 * warnings and unknowns, and StatusView ends in one overall check status.
 */
using System.ComponentModel;
using GalraDor.Sagittarius.RS232API;
using GalraDor.Sagittarius.RS232Protocol;
using GalraDor.WirelEx_Fire.Data;
using GalraDor.WirelEx_Fire.Extension.ProtecMap;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.Pages.SystemCheckDebug;
using Xunit;

namespace Embedded.Tests
{
    public class SystemCheckTests
    {
        private const string Project =
            "<Project RoutingMode=\"Dynamic\"><Translator Type=\"SGCWE100\" Subtype=\"3\" RFAddress=\"1\">" +
            "<ChildDevice Number=\"1\" Type=\"1\" Subtype=\"0\" RFAddress=\"4097\" Parameters=\"0\"/>" +
            "<ChildDevice Number=\"2\" Type=\"11\" Subtype=\"0\" RFAddress=\"4098\" Parameters=\"0\"/></Translator>" +
            "<Expander Number=\"1\" Type=\"SGWE100_00\" RFAddress=\"2\">" +
            "<ChildDevice Number=\"1\" Type=\"1\" Subtype=\"0\" RFAddress=\"4099\" Parameters=\"0\"/>" +
            "<ChildDevice Number=\"2\" Type=\"3\" Subtype=\"0\" RFAddress=\"4100\" Parameters=\"0\"/></Expander></Project>";

        private readonly BackgroundWorker worker = new BackgroundWorker();

        /// <summary>
        /// A translator SGCWE100 subtype 3 holding children of types 1 and (when given) 11; with
        /// expander 1 in its address table, linked, holding children of types 1 and 7.
        /// </summary>
        private SagittariusRS232API Program(DeviceStandIn device, bool withExpander, bool withSecondChild)
        {
            SagittariusRS232API api = EventsTests.Unit(device);
            DeviceStandIn.Write(api, true, AddressTable.ROM_DEVICE_TYPE, 0x01);
            DeviceStandIn.Write(api, false, AddressTable.RAM_RF_DEVICE_TYPE, 0x0A, 0x30);
            // The first child type is 1 and, eight bytes on, the second is 11 or 0xFF; a 0xFF slot
            // is not read as a child, as the second test asserts.
            DeviceStandIn.Write(api, true, 0x6008, 1, 0, 0, 0, 0, 0, 0, 0, (byte)(withSecondChild ? 11 : 0xFF));
            if (withExpander)
            {
                // Expander 1's two-byte address table entry holds 0x02, 0x00, matching the 0x0200
                // used below, and bit 1 of the link byte marks it as linked.
                DeviceStandIn.Write(api, true, AddressTable.ROM_ADDRESS_TABLE + 2, 0x02, 0x00);
                DeviceStandIn.Write(api, false, AddressTable.RAM_LINK_STATUS1, 0x02);
                // The expander's own ROM is written remotely, in the same layout as the
                // translator's children.
                api.ProgramROMRemote(worker, new byte[] { 0x00 }, AddressTable.ROM_DEVICE_TYPE, 0x0200, 1);
                api.ProgramROMRemote(worker, new byte[] { 1, 0, 0, 0, 0, 0, 0, 0, 7 }, 0x6008, 0x0200, 1);
            }
            return api;
        }

        [Fact]
        public void TheCheckReadsTheUnitAndShowsTheOneMismatch()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                Program(device, true, true);
                GalraDor.WirelEx_Fire.Settings.PortName = device.Port;
                SagittariusSystem.Instance.Load(WirelExSystemTests.Write(Project));
                using (SystemCheckForm form = new SystemCheckForm())
                {
                    form.Show();
                    // Show starts the read; Pump keeps the message loop running until reading ends
                    // and the status has left Unknown.
                    EventsTests.Pump(() => !form.IsReading && form.StatusView.CheckStatus != Enum_CheckStatus.Unknown);
                    Assert.IsType<TranslatorProtec>(form.ReadSystem.CentralNode);
                    Assert.Equal(3, form.ReadSystem.CentralNode.SubType);
                    Assert.Equal(ENetworkDeviceType.SGWE100_00, form.ReadSystem.GetExpander(1).Type);
                    Assert.Equal(7, form.ReadSystem.GetChildDevice(1, 2).DeviceType);
                    Assert.Equal(new[] { 0, 0, 0 }, new[] { form.ExpandersView.StopCount, form.ExpandersView.WarningCount, form.ExpandersView.UnknownCount });
                    // The project's expander child 2 is type 3 but the unit reports 7; that is the
                    // only difference, hence one child warning and an overall Warning.
                    Assert.Equal(new[] { 0, 1, 0 }, new[] { form.ChildrenView.StopCount, form.ChildrenView.WarningCount, form.ChildrenView.UnknownCount });
                    Assert.Equal(Enum_CheckStatus.Warning, form.StatusView.CheckStatus);
                    form.Close();
                }
            }
        }

        [Fact]
        public void AbsentExpandersAndErasedSlotsAreNotReadAndADeviceToProgramStops()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                // Without the expander and the second child, expander 1 and slot 0.2 come back
                // null.
                SystemProtec read = SystemProtec.Read(Program(device, false, false), worker);
                Assert.Null(read.GetExpander(1));
                Assert.NotNull(read.GetChildDevice(0, 1));
                Assert.Null(read.GetChildDevice(0, 2));

                SagittariusSystem.Instance.Load(WirelExSystemTests.Write(Project));
                using (SystemCheckForm form = new SystemCheckForm())
                {
                    form.ShowResult(read);
                    Assert.Equal(1, form.ExpandersView.WarningCount);
                    // Compared with the project, the absent expander gives one warning, and the
                    // three missing children, 0.2, 1.1 and 1.2, give three.
                    Assert.Equal(3, form.ChildrenView.WarningCount);
                    Assert.Equal(Enum_CheckStatus.Warning, form.StatusView.CheckStatus);

                    // Marking the translator as needing programming gives one stop in the expander
                    // view and turns the overall status into Error.
                    SagittariusSystem.Instance.Translator.NeedProgramming = true;
                    form.ShowResult(read);
                    Assert.Equal(1, form.ExpandersView.StopCount);
                    Assert.Equal(Enum_CheckStatus.Error, form.StatusView.CheckStatus);
                }
            }
        }
    }
}
