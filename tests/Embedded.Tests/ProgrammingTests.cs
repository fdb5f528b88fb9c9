using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using GalraDor.Sagittarius.RS232API;
using GalraDor.Sagittarius.RS232Protocol;
using GalraDor.WirelEx_Fire;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using GalraDor.WirelEx_Fire.IO.RS232.MemoryData;
using GalraDor.WirelEx_Fire.Localization;
using Xunit;

namespace Embedded.Tests
{
    public class ProgrammingTests
    {
        private readonly BackgroundWorker worker = new BackgroundWorker();

        private static string ExampleProject
        {
            // The example project is found from the repository root, not from the test binaries'
            // folder.
            get { return Path.Combine(DeviceStandIn.RepositoryRoot, "GalraDor.WirelEx_Fire/example-project.xml"); }
        }

        /// <summary>
        /// Unlike EventsTests.Start, the form is not connected here; DoEvents lets it finish
        /// showing before the test uses it.
        /// </summary>
        private static MainForm Start(DeviceStandIn device)
        {
            GalraDor.WirelEx_Fire.Settings.PortName = device.Port;
            MainForm form = new MainForm(ExampleProject);
            form.Show();
            System.Windows.Forms.Application.DoEvents();
            return form;
        }

        private byte[] ReadChildTable(SagittariusRS232API api)
        {
            // The API is attached to the calling thread and reconnected with the access code
            // before its ROM is read.
            api.AttachThread();
            api.WaitConnection(worker, GalraDor.WirelEx_Fire.Settings.AccessCode);
            return api.GetROMMemoryData(worker, AddressTable.ROM_CHILD_DEVICES_RF_TABLE, 24);
        }

        [Fact]
        public void TheTranslatorIsProgrammedWithTheProjectAndCleared()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                SagittariusRS232API api = EventsTests.Unit(device);
                using (MainForm form = Start(device))
                {
                    Translator translator = SagittariusSystem.Instance.Translator;
                    // NeedProgramming is forced on, and the first subsystem row selected, before
                    // the program command is clicked.
                    translator.NeedProgramming = true;
                    form.SystemPanel.SubsystemDataGridView.Rows[0].Selected = true;
                    form.SystemPanel.ProgramMenuItem.PerformClick();
                    EventsTests.Pump(() => !form.IsProgramming);
                    Assert.Equal(RS232_Messages.Message_DeviceProgrammingCompleted, form.StatusLabel.Text);
                    Assert.False(translator.NeedProgramming);
                    // Header, then child 1 (type 1) and child 2 (type 11) in the translator programmer's layout.
                    Assert.Equal(new byte[] { 0xFF, 0, 0, 0, 0, 0, 0, 0x0C, 1, 0, 0, 0, 0, 0, 0, 0, 11, 0, 0, 0, 0, 0, 0, 0 }, ReadChildTable(api));

                    // Clearing sets NeedProgramming again and leaves 0xFF at the start of the
                    // first child entry.
                    form.SystemPanel.ClearMenuItem.PerformClick();
                    EventsTests.Pump(() => !form.IsProgramming);
                    Assert.True(translator.NeedProgramming);
                    Assert.Equal(new byte[] { 0xFF, 0, 0, 0, 0, 0, 0, 0x0C, 0xFF, 0, 0, 0, 0, 0, 0, 0 }, ReadChildTable(api).Take(16));
                    form.Close();
                }
            }
        }

        [Fact]
        public void UnchangedChildrenAreSkippedAndAnUnreachableExpanderEndsTheJob()
        {
            // Loads 32 identical type 1 children, so the child table fills many blocks.
            SagittariusSystem.Instance.Load(WirelExSystemTests.Write("<Project RoutingMode=\"Dynamic\"><Translator Type=\"SGCWE100\" Subtype=\"3\" RFAddress=\"1\">" +
                string.Concat(Enumerable.Range(1, 32).Select(n => "<ChildDevice Number=\"" + n + "\" Type=\"1\" Subtype=\"0\" RFAddress=\"1\" Parameters=\"0\"/>")) +
                "</Translator></Project>"));
            // A 256-byte table of 0xFF whose first four bytes are 1, 0, 0, 0 is compared against
            // the project's children.
            byte[] childTable = Enumerable.Repeat((byte)0xFF, 256).ToArray();
            childTable[0] = 1;
            childTable[1] = childTable[2] = childTable[3] = 0;
            int blocksNumber;
            IEnumerator<DataBlock> blocks = new MemoryView().GetEnumerator_TranslatorProgrammer(childTable, out blocksNumber);
            List<int> written = new List<int>();
            while (blocks.MoveNext())
            {
                written.Add(blocks.Current.BaseAddress);
            }
            // The block count reported through the out parameter must match the blocks enumerated;
            // 0x6008 is expected to be skipped while 0x6010 and 0x6100 are written.
            Assert.Equal(blocksNumber, written.Count);
            Assert.DoesNotContain(0x6008, written);
            Assert.Contains(0x6010, written);
            Assert.Contains(0x6100, written);

            using (DeviceStandIn device = new DeviceStandIn())
            {
                EventsTests.Unit(device);
                using (MainForm form = Start(device))
                {
                    // Programming the first expander cannot reach it, so the job ends with the
                    // no-expander-answer status.
                    form.RunProgramming(SagittariusSystem.Instance.Expanders[0], false);
                    EventsTests.Pump(() => !form.IsProgramming);
                    Assert.Equal(RS232_Messages.Message_NoAnswerFromExpander, form.StatusLabel.Text);
                    form.Close();
                }
            }
        }
    }
}
