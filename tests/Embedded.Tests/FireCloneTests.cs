using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using FireClone;
using SagittariusLibrary;
using Xunit;

namespace Embedded.Tests
{
    public class FireCloneTests
    {
        /// <summary>
        /// The access code both tests open sessions with; another code, such as 0x12345678, is
        /// refused with an IOException.
        /// </summary>
        private const uint AccessCode = 0x11112222u;
        /// <summary>
        /// ROM address of a per-unit signature byte that cloning must leave as it was on the
        /// target.
        /// </summary>
        private const ushort Signature = 0x7A9D;

        private static SerialPort Open(DeviceStandIn device)
        {
            SerialPort port = new SerialPort(device.Port);
            SerialPortEx.OpenEx(port);
            return port;
        }

        [Fact]
        public void CloneRoundTripCopiesTheRomAndKeepsTheSignature()
        {
            using (DeviceStandIn a = new DeviceStandIn())
            using (DeviceStandIn b = new DeviceStandIn())
            using (SerialPort source = Open(a))
            using (SerialPort target = Open(b))
            {
                SagittariusUtils.StartPcSession(source, AccessCode, 10);
                // Device type 0x0B is written so IsExpander holds; without it the second test
                // expects IsExpander to be false.
                SagittariusUtils.WriteRom(source, GalraDor.Sagittarius.RS232Protocol.AddressTable.ROM_DEVICE_TYPE, new byte[] { 0x0B }, 10);
                // Data goes to several ROM areas, and the source gets signature 0x5A while the
                // target gets 0x77, so a copied signature would show up as a mismatch.
                SagittariusUtils.WriteRom(source, 0x6000, Enumerable.Range(0, 64).Select(i => (byte)i).ToArray(), 10);
                SagittariusUtils.WriteRom(source, 0x7080, new byte[] { 1, 2, 3 }, 10);
                SagittariusUtils.WriteRom(source, 0x7FC0, new byte[] { 9, 8, 7 }, 10);
                SagittariusUtils.WriteRom(source, Signature, new byte[] { 0x5A }, 10);
                SagittariusUtils.StartPcSession(target, AccessCode, 10);
                SagittariusUtils.WriteRom(target, GalraDor.Sagittarius.RS232Protocol.AddressTable.ROM_DEVICE_TYPE, new byte[] { 0x0B }, 10);
                SagittariusUtils.WriteRom(target, Signature, new byte[] { 0x77 }, 10);

                // DownloadWorker
                Assert.True(SagittariusUtils.IsExpander(source, 10));
                MemoryImage clone = new MemoryImage();
                // Reads the ROM in 64-byte rows at the addresses ROMAddresses yields, one image
                // row per address.
                foreach (int address in SagittariusUtils.ROMAddresses(64))
                {
                    clone.AddRow(address, SagittariusUtils.ReadRom(source, (ushort)address, 64, 10));
                }
                // The progress step count is expected to be the row count plus one.
                Assert.Equal(clone.Size + 1, SagittariusUtils.getMaxSteps());
                string file = Path.GetTempFileName();
                using (FileStream stream = File.Create(file))
                {
                    new BinaryFormatter().Serialize(stream, clone);
                }

                // UploadWorker
                MemoryImage loaded;
                using (FileStream stream = File.OpenRead(file))
                {
                    // The binder limits what the formatter will build, so only a memory image can
                    // come back from the file.
                    loaded = (MemoryImage)new BinaryFormatter { Binder = new MemoryImageBinder() }.Deserialize(stream);
                }
                // a file that holds anything but a memory image is refused before it is built
                using (FileStream stream = File.Create(file))
                {
                    new BinaryFormatter().Serialize(stream, new System.Collections.ArrayList { 1 });
                }
                using (FileStream stream = File.OpenRead(file))
                {
                    Assert.Throws<SerializationException>(() => new BinaryFormatter { Binder = new MemoryImageBinder() }.Deserialize(stream));
                }
                // The same temp file held both the image and the refused list; it is removed
                // before the target is written.
                File.Delete(file);
                // The target's signature is read before the upload, because the copied rows
                // overwrite it.
                byte[] oldSignature = SagittariusUtils.ReadRom(target, Signature, 1, 10);
                // The upload requires a clean target that is an expander; the second test shows
                // that one written byte at 0x6000 makes a unit unclean.
                Assert.True(SagittariusUtils.IsClean(target, 10));
                Assert.True(SagittariusUtils.IsExpander(target, 10));
                for (int i = 0; i < loaded.Size; i++)
                {
                    MemoryItem item = loaded.GetRow(i);
                    SagittariusUtils.WriteVerifyRom(target, (ushort)item.Address, item.GetBuffer(), 10);
                }
                // Puts back the target's own signature after the source's rows replaced it.
                SagittariusUtils.WriteRom(target, Signature, oldSignature, 10);
                // The code changes from AccessCode to 0x33334444 and the unit is reset; the
                // session below proves the change survived.
                SagittariusUtils.SetAccessCode(target, AccessCode, 0x33334444u, 10);
                SagittariusUtils.Reset(target, 10);

                SagittariusUtils.StartPcSession(target, 0x33334444u, 10);
                foreach (int address in SagittariusUtils.ROMAddresses(64))
                {
                    byte[] expected = SagittariusUtils.ReadRom(source, (ushort)address, 64, 10);
                    // In the row that holds the signature, the expected byte becomes the target's
                    // 0x77; a row starting at 0x7A80, for example, is patched at offset 0x1D.
                    if (address <= Signature && Signature < address + 64)
                    {
                        expected[Signature - address] = 0x77;
                    }
                    Assert.Equal(expected, SagittariusUtils.ReadRom(target, (ushort)address, 64, 10));
                }
                // The old code must now be refused.
                Assert.Throws<IOException>(() => SagittariusUtils.StartPcSession(target, AccessCode, 1));
            }
        }

        [Fact]
        public void WorkerChecksRefuseWhatTheyMust()
        {
            using (DeviceStandIn device = new DeviceStandIn())
            using (SerialPort port = Open(device))
            {
                // Without a started session, ReadRom returns null instead of data.
                Assert.Null(SagittariusUtils.ReadRom(port, 0x6000, 64, 2));
                Assert.Throws<IOException>(() => SagittariusUtils.StartPcSession(port, 0x12345678u, 2));

                SagittariusUtils.StartPcSession(port, AccessCode, 10);
                // A fresh unit reports no expander type and a clean ROM until a byte, even 0x00,
                // is written at 0x6000.
                Assert.False(SagittariusUtils.IsExpander(port, 10));
                Assert.True(SagittariusUtils.IsClean(port, 10));
                SagittariusUtils.WriteRom(port, 0x6000, new byte[] { 0x00 }, 10);
                Assert.False(SagittariusUtils.IsClean(port, 10));
            }
        }
    }
}
