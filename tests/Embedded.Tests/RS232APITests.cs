/*
 * Runs the RS232 API against a DeviceStandIn through its Port. It covers connecting with an access
 * code, session modes, ROM and RAM access, events, link bits, remote memory and the failure cases.
 * Most tests connect through Connect, seed registers with DeviceStandIn.Write and read them back
 * through the API. Every call takes the worker, and a pending cancellation on it makes calls throw
 * JobCanceledException.
 */
using System.ComponentModel;
using GalraDor.Sagittarius.RS232API;
using GalraDor.Sagittarius.RS232Protocol;
using Xunit;

namespace Embedded.Tests
{
    public class RS232APITests
    {
        private const uint AccessCode = 0x11112222;
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own worker;
        /// cancellation support is needed, or CancelAsync would throw.
        /// </summary>
        private readonly BackgroundWorker worker = new BackgroundWorker { WorkerSupportsCancellation = true };

        /// <summary>
        /// WaitConnection with the right code has to come first; a wrong code throws, as
        /// WrongAccessCodeIsRefused checks.
        /// </summary>
        private SagittariusRS232API Connect(DeviceStandIn device)
        {
            SagittariusRS232API api = SagittariusRS232API.GetInstance(device.Port);
            api.WaitConnection(worker, AccessCode);
            return api;
        }

        [Fact]
        public void SessionModesAndResetComeBack()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                SagittariusRS232API api = Connect(device);
                api.BeginProgrammingMode(worker, AccessCode);
                api.EndProgrammingMode(worker);
                api.Reset(worker, AccessCode);
                Assert.False(api.IsProtectedMode);
                Assert.Equal(0xFF, api.GetDeviceType(worker));
                api.EndPcSession(worker);
                // Once the PC session ends, the unit refuses further requests, and the refusal's
                // message carries PWL.
                InvalidAnswerException refused = Assert.Throws<InvalidAnswerException>(() => api.GetDeviceType(worker));
                Assert.Contains("PWL", refused.Message);
            }
        }

        [Fact]
        public void IdentityAndRoutingAreReadFromRom()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                SagittariusRS232API api = Connect(device);
                // The type comes first, then the system code and the RF address, each read high
                // byte first: 0x12, 0x34 gives 0x1234 and 0xE5, 0x21 gives 0xE521.
                DeviceStandIn.Write(api, true, AddressTable.ROM_DEVICE_TYPE, 0x0B, 0x12, 0x34, 0xE5, 0x21, 0x03);
                Assert.Equal(0x0B, api.GetDeviceType(worker));
                Assert.Equal(0x1234, api.GetSystemCode(worker));
                Assert.Equal(0xE521, api.GetRFAddress(worker));
                Assert.True(api.IsDynamicRouting(worker));
                Assert.Equal(5, api.GetNetworkDeviceNumber(worker));
                Assert.Equal(0, api.GetFirmwareVersion(worker));
                // an RF firmware nibble of 10 or more takes the next register's low nibble above it
                DeviceStandIn.Write(api, false, AddressTable.RAM_RF_DEVICE_TYPE, 0x2C, 0x53);
                // 0x2C has low nibble 12, so 3, the low nibble of 0x53, goes above it and the
                // result is 0x3C.
                Assert.Equal(0x3C, api.GetNetworkDeviceRFFirmwareVersionHigh(worker));

                // One byte written here switches the routing to static and changes the device
                // number, so both follow this ROM byte.
                DeviceStandIn.Write(api, true, AddressTable.ROM_RF_DEVICE_ADDRESS, 0x41);
                Assert.True(api.IsStaticRouting(worker));
                Assert.Equal(3, api.GetNetworkDeviceNumber(worker));
            }
        }

        [Fact]
        public void ProgramRomVerifiesAndChildSlotsAreAddressedByNumber()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                SagittariusRS232API api = Connect(device);
                byte[] content = { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                api.ProgramROM(worker, new DataBlock { BaseAddress = 0x6100, Content = content, CheckWritedData = true });
                Assert.Equal(content, api.GetROMMemoryData(worker, 0x6100, 9));

                api.SetROMChildDevicesRFParameters(worker, new byte[] { 0xA1, 0xA2 }, true, 2);
                api.SetROMChildDevicesParameters(worker, new byte[] { 0xB1, 0xB2, 0xB3 }, true, 4);
                // Slot 2 lands 16 bytes past the RF table's base and slot 4 lands 12 bytes past
                // the parameters table's base, so the slot number alone places the bytes.
                Assert.Equal(new byte[] { 0xA1, 0xA2 }, api.GetROMMemoryData(worker, AddressTable.ROM_CHILD_DEVICES_RF_TABLE + 16, 2));
                Assert.Equal(new byte[] { 0xB1, 0xB2, 0xB3 }, api.GetROMMemoryData(worker, AddressTable.ROM_CHILD_DEVICE_PARAMETERS + 12, 3));
            }
        }

        [Fact]
        public void PushedEventIsReadBackAtThePointer()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                SagittariusRS232API api = Connect(device);
                byte[] record = { 1, 0, 3, 7, 0, 0, 0, 9 };
                api.PushEvent(worker, record);
                api.PushEvent(worker, new byte[] { 2, 0, 0, 0, 0, 0, 0, 0 });
                // Two pushes leave the pointer at 2, and index 0 still returns the first record
                // byte for byte.
                Assert.Equal(2, api.GetLastEventPointer(worker));
                Assert.Equal(record, api.GetEventData(worker, 0));
            }
        }

        [Fact]
        public void LinkBitsAndFaultArraysFollowTheRegisters()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                SagittariusRS232API api = Connect(device);
                DeviceStandIn.Write(api, true, AddressTable.ROM_RF_DEVICE_ADDRESS, 0xE0);
                DeviceStandIn.Write(api, false, AddressTable.RAM_LINK_STATUS1, 0x08, 0x02, 0x01, 0x00, 0x04, 0x00);

                // device n < 8 is bit n of the first byte; device 9 is bit 1 of the second
                Assert.True(api.TestNetworkDeviceRadioLink(worker, 3));
                Assert.True(api.TestNetworkDeviceRadioLink(worker, 9));
                Assert.False(api.TestNetworkDeviceRadioLink(worker, 11));

                bool[] links = api.GetNetworkDevicesLinksStatus(worker);
                // 0x08, 0x02 and 0x01 in the first three bytes set devices 3, 9 and 16; device 17
                // is clear because 0x01 sets only bit 0 of the third byte.
                Assert.True(links[3] && links[9] && links[16]);
                Assert.False(links[0] || links[17]);

                bool[] linkFaults = api.GetDynamicExpandersRadioLinkFault(worker);
                Assert.False(linkFaults[3]);
                Assert.True(linkFaults[4]);
                bool[] powerFaults = api.GetDynamicExpandersMainPowerSupplyFault(worker);
                Assert.True(powerFaults[2]);
                Assert.False(powerFaults[3]);
            }
        }

        [Fact]
        public void RemoteMemoryIsReachedOnlyOverALink()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                SagittariusRS232API api = Connect(device);
                DeviceStandIn.Write(api, true, AddressTable.ROM_RF_DEVICE_ADDRESS, 0xE0);
                // Two bytes per network device number: device 3's entry at offsets 6 and 7 is
                // 0xE3, 0x00, device 4's is 0xE4, 0x00, and device 5's stays zero.
                DeviceStandIn.Write(api, true, AddressTable.ROM_ADDRESS_TABLE, 0, 0, 0, 0, 0, 0, 0xE3, 0, 0xE4, 0, 0, 0);
                // Only bit 3 is set, so device 3 is linked and device 4 is not.
                DeviceStandIn.Write(api, false, AddressTable.RAM_LINK_STATUS1, 0x08, 0x00);

                api.ProgramROMRemote(worker, new byte[] { 0x55, 0x66 }, 0x6010, 0xE300, 3);
                Assert.Equal(new byte[] { 0x55, 0x66 }, api.GetRemoteROMMemoryData(worker, 0x6010, 2, 0xE300, 3));
                // The remote write went to device 3, so the same local range must differ.
                Assert.NotEqual(new byte[] { 0x55, 0x66 }, api.GetROMMemoryData(worker, 0x6010, 2));

                // Device 4 has an address but no link, so no remote answer comes and the exception
                // names device 4.
                NoRemoteAnswerException unreachable = Assert.Throws<NoRemoteAnswerException>(
                    () => api.GetRemoteROMMemoryData(worker, 0x6010, 2, 0xE400, 4));
                Assert.Equal(4, unreachable.NetworkDeviceNumber);
                // Device 5's zero table entry makes it count as not programmed.
                Assert.Throws<NetworkDeviceNotProgrammedException>(() => api.ProgramROMRemote(worker, new byte[] { 1 }, 0x6010, 0, 5));
            }
        }

        [Fact]
        public void LocalSupervisionCommandCompletes()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                SagittariusRS232API api = Connect(device);
                api.SetSupervisingChildDevices(worker, 5, 0, 0, 0x03, false, false);
                Assert.False(api.IsChildDeviceSupervisionBusy_Local(worker, 5));
            }
        }

        [Fact]
        public void WrongAccessCodeIsRefused()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                SagittariusRS232API api = SagittariusRS232API.GetInstance(device.Port);
                Assert.Throws<InvalidAnswerException>(() => api.WaitConnection(worker, 0x12345678));
                Assert.False(api.IsProtectedMode);
            }
        }

        [Fact]
        public void CancelledWorkerGivesJobCanceled()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            {
                SagittariusRS232API api = Connect(device);
                // CancelAsync only sets CancellationPending; both an ordinary request and a new
                // connection attempt must then throw.
                worker.CancelAsync();
                Assert.Throws<JobCanceledException>(() => api.GetDeviceType(worker));
                Assert.Throws<JobCanceledException>(() => api.WaitConnection(worker, AccessCode));
            }
        }

        [Fact]
        public void SilentUnitGivesNoAnswer()
        {
            using (DeviceStandIn device = new DeviceStandIn(silent: true))
            {
                // The timeout is a static setting shared with every other test, so it is shortened
                // only here and restored in finally even when the assertion fails.
                int timeout = Settings.TIMEOUT_TEST_CONNECTION;
                Settings.TIMEOUT_TEST_CONNECTION = 1000;
                try
                {
                    SagittariusRS232API api = SagittariusRS232API.GetInstance(device.Port);
                    Assert.Throws<NoAnswerException>(() => api.WaitConnection(worker, AccessCode));
                }
                finally
                {
                    Settings.TIMEOUT_TEST_CONNECTION = timeout;
                }
            }
        }

        [Fact]
        public void MissingPortIsInvalid()
        {
            // The failure comes from GetInstance itself, before any connection call.
            Assert.Throws<InvalidCOMPortException>(() => SagittariusRS232API.GetInstance("/tmp/no-such-port"));
        }
    }
}
