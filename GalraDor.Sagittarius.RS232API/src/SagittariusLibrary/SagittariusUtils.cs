using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using GalraDor.Sagittarius.RS232Protocol;

namespace SagittariusLibrary
{
    /// <summary>
    /// Synchronous unit commands over an open port (see SerialPortEx.OpenEx). Each request is sent
    /// up to `retries` times until the unit acknowledges it; when it never does, an IOException
    /// tells why.
    /// </summary>
    public static class SagittariusUtils
    {
        public const byte EXPANDER_DEVICE_TYPE = 0x0B;
        public const ushort CLEAN_MARKER_ADDRESS = 0x6000;
        public const int CLONE_BLOCK_SIZE = 64;

        /// <summary>The ROM windows of a unit's configuration: first and last address.</summary>
        private static readonly int[][] RomWindows =
        {
            new[] { 0x6000, 0x6FFF },
            new[] { 0x7000, 0x7100 },
            new[] { 0x7600, 0x7FFF }
        };

        public static void StartPcSession(SerialPort port, uint password, int retries)
        {
            Execute(port, RequestPacketFactory.createBeginPCSessionPacket(password), retries);
        }

        /// <summary>Null when the unit does not give the data.</summary>
        public static byte[] ReadRom(SerialPort port, ushort address, int size, int retries)
        {
            try
            {
                return Execute(port, RequestPacketFactory.createReadFromROMPacket(address, (byte)size), retries).Data;
            }
            catch (IOException)
            {
                return null;
            }
        }

        public static byte[] ReadRam(SerialPort port, ushort address, int size, int retries)
        {
            return Execute(port, RequestPacketFactory.createReadFromRAMPacket(address, (byte)size), retries).Data;
        }

        public static void WriteRom(SerialPort port, ushort address, byte[] data, int retries)
        {
            Execute(port, RequestPacketFactory.createWriteToROMPacket(address, data), retries);
        }

        /// <summary>Writes, reads back and compares; a mismatch writes again, up to `retries` times.</summary>
        public static void WriteVerifyRom(SerialPort port, ushort address, byte[] data, int retries)
        {
            for (int attempt = 0; attempt < retries; attempt++)
            {
                WriteRom(port, address, data, retries);
                byte[] written = ReadRom(port, address, data.Length, retries);
                if (written != null && written.SequenceEqual(data))
                {
                    return;
                }
            }
            throw new IOException("Verify failed at 0x" + address.ToString("X4"));
        }

        /// <summary>Changes the code that a PC session checks from oldCode to newCode.</summary>
        public static void SetAccessCode(SerialPort port, uint oldCode, uint newCode, int retries)
        {
            Execute(port, RequestPacketFactory.createSetAccessCodePacket(oldCode, newCode), retries);
        }

        public static void Reset(SerialPort port, int retries)
        {
            Execute(port, RequestPacketFactory.createResetPacket(), retries);
        }

        public static bool IsExpander(SerialPort port, int retries)
        {
            byte[] type = ReadRom(port, AddressTable.ROM_DEVICE_TYPE, 1, retries);
            return type != null && type[0] == EXPANDER_DEVICE_TYPE;
        }

        public static bool IsClean(SerialPort port, int retries)
        {
            byte[] marker = ReadRom(port, CLEAN_MARKER_ADDRESS, 1, retries);
            return marker != null && marker[0] == 0xFF;
        }

        /// <summary>Start addresses of the blocks that cover the ROM windows.</summary>
        public static IEnumerable<int> ROMAddresses(int blockSize)
        {
            foreach (int[] window in RomWindows)
            {
                for (int address = window[0]; address <= window[1]; address += blockSize)
                {
                    yield return address;
                }
            }
        }

        /// <summary>Progress steps of a clone: the PC session and one per block.</summary>
        public static int getMaxSteps()
        {
            return ROMAddresses(CLONE_BLOCK_SIZE).Count() + 1;
        }

        private static IAnswerPacket Execute(SerialPort port, IRequestPacket request, int retries)
        {
            IAnswerPacket answer = null;
            for (int attempt = 0; attempt < retries; attempt++)
            {
                answer = SerialLink.Exchange(port, request, 1);
                if (answer != null && answer.Answer == EAnswer.ACK)
                {
                    return answer;
                }
            }
            throw new IOException(answer == null ? "No answer" : "Invalid answer: " + answer.Answer);
        }
    }
}
