// Part of the Sagittarius unit stand-in (see Program.cs): the memory and behaviour of one unit.
using System;
using System.Collections.Generic;
using GalraDor.Sagittarius.RS232Protocol;

namespace SagittariusDevice
{
    public class Unit
    {
        public const uint DEFAULT_ACCESS_CODE = 0x11112222;
        public const int RESET_SILENCE_MS = 1000;
        private const int SUPERVISION_SLOTS = 64;

        private readonly byte[] rom = new byte[0x10000];
        private readonly byte[] ram = new byte[0x10000];
        private readonly Dictionary<byte, Unit> remotes = new Dictionary<byte, Unit>();
        private uint accessCode = DEFAULT_ACCESS_CODE;
        private bool session;
        private bool programMode;
        private DateTime silentUntil = DateTime.MinValue;

        public Unit()
        {
            for (int i = 0; i < rom.Length; i++)
            {
                rom[i] = 0xFF;
            }
        }

        /// <summary>Returns the answer code, or null when the unit stays silent.</summary>
        public EAnswer? Handle(ECommand command, byte[] payload, out byte[] data)
        {
            data = new byte[0];
            if (DateTime.Now < silentUntil)
            {
                return null;
            }
            if (command == ECommand.BEGIN_PC_SESSION)
            {
                if (payload.Length != 4 || ReadCode(payload, 0) != accessCode)
                {
                    return EAnswer.PWL;
                }
                session = true;
                return EAnswer.ACK;
            }
            if (!session)
            {
                return EAnswer.PWL;
            }
            switch (command)
            {
                case ECommand.END_PC_SESSION:
                    session = false;
                    return EAnswer.ACK;
                case ECommand.PROGRAM_MODE:
                    programMode = true;
                    return EAnswer.ACK;
                case ECommand.OPERATIVE_MODE:
                    programMode = false;
                    return EAnswer.ACK;
                case ECommand.RESET:
                    session = false;
                    programMode = false;
                    silentUntil = DateTime.Now.AddMilliseconds(RESET_SILENCE_MS);
                    return EAnswer.ACK;
                case ECommand.SET_ACCESS_CODE:
                    if (payload.Length != 8 || ReadCode(payload, 0) != accessCode)
                    {
                        return EAnswer.PWL;
                    }
                    accessCode = ReadCode(payload, 4);
                    return EAnswer.ACK;
                case ECommand.PUSH_EVENT:
                    if (payload.Length != 8)
                    {
                        return EAnswer.NAK;
                    }
                    byte pointer = ram[AddressTable.RAM_LAST_EVENT];
                    Array.Copy(payload, 0, rom, AddressTable.ROM_EVENTS + 8 * pointer, 8);
                    ram[AddressTable.RAM_LAST_EVENT] = (byte)(pointer + 1);
                    return EAnswer.ACK;
                case ECommand.REMOTE:
                    return HandleRemote(payload, out data);
                case ECommand.EXPANDER_REMOTE_CONTROL:
                    return HandleRemoteControl(payload);
                default:
                    return HandleMemory(command, payload, out data);
            }
        }

        private EAnswer HandleMemory(ECommand command, byte[] payload, out byte[] data)
        {
            data = new byte[0];
            if (payload.Length < 2)
            {
                return EAnswer.NAK;
            }
            int address = payload[0] << 8 | payload[1];
            byte[] memory = command == ECommand.READ_ROM || command == ECommand.WRITE_ROM ? rom : ram;
            switch (command)
            {
                case ECommand.READ_ROM:
                case ECommand.READ_RAM:
                    if (payload.Length != 3 || address + payload[2] > memory.Length)
                    {
                        return EAnswer.NAK;
                    }
                    data = new byte[payload[2]];
                    Array.Copy(memory, address, data, 0, data.Length);
                    if (memory == ram)
                    {
                        CompleteSupervision(address, data.Length);
                    }
                    return EAnswer.ACK;
                case ECommand.WRITE_ROM:
                case ECommand.WRITE_RAM:
                    if (address + payload.Length - 2 > memory.Length)
                    {
                        return EAnswer.NAK;
                    }
                    Array.Copy(payload, 2, memory, address, payload.Length - 2);
                    return EAnswer.ACK;
                default:
                    return EAnswer.NAK;
            }
        }

        /// <summary>A supervision command slot that has been read busy once is executed, back to 0.</summary>
        private void CompleteSupervision(int address, int length)
        {
            for (int i = address; i < address + length; i++)
            {
                if (i >= AddressTable.RAM_TESTS_AND_PROGRAMMING && i < AddressTable.RAM_TESTS_AND_PROGRAMMING + SUPERVISION_SLOTS)
                {
                    ram[i] = 0;
                }
            }
        }

        private EAnswer HandleRemote(byte[] payload, out byte[] data)
        {
            data = new byte[0];
            if (payload.Length < 5 || payload.Length != 5 + payload[4])
            {
                return EAnswer.NAK;
            }
            ECommand inner = (ECommand)payload[3];
            if (inner != ECommand.READ_ROM && inner != ECommand.READ_RAM && inner != ECommand.WRITE_ROM && inner != ECommand.WRITE_RAM)
            {
                return EAnswer.NAK;
            }
            if (!IsLinked(payload[2]))
            {
                return EAnswer.NRA;
            }
            byte[] request = new byte[payload[4]];
            Array.Copy(payload, 5, request, 0, request.Length);
            return Remote(payload[2]).HandleMemory(inner, request, out data);
        }

        /// <summary>
        /// The packet reaches the linked network device whose RF address starts with packet[0]
        /// (and whose low byte is packet[1] unless that is the dynamic routing mask); byte 3 sets
        /// its power control (bit 0: off) and link quality estimation (bit 1) in RAM_STATUS1.
        /// </summary>
        private EAnswer HandleRemoteControl(byte[] packet)
        {
            if (packet.Length != 16 || !programMode)
            {
                return EAnswer.NAK;
            }
            foreach (KeyValuePair<byte, Unit> remote in remotes)
            {
                byte[] address = remote.Value.rom;
                if (IsLinked(remote.Key) && address[AddressTable.ROM_RF_DEVICE_ADDRESS] == packet[0]
                    && (packet[1] == AddressTable.DYNAMIC_ROUTING_MASK || address[AddressTable.ROM_RF_DEVICE_ADDRESS + 1] == packet[1]))
                {
                    byte status = (byte)(remote.Value.ram[AddressTable.RAM_STATUS1] & 0xCF);
                    if ((packet[3] & 0x01) != 0)
                    {
                        status |= 0x20;
                    }
                    if ((packet[3] & 0x02) != 0)
                    {
                        status |= 0x10;
                    }
                    remote.Value.ram[AddressTable.RAM_STATUS1] = status;
                    return EAnswer.ACK;
                }
            }
            return EAnswer.NRA;
        }

        private Unit Remote(byte networkDeviceNumber)
        {
            Unit remote;
            if (!remotes.TryGetValue(networkDeviceNumber, out remote))
            {
                remote = new Unit();
                remotes.Add(networkDeviceNumber, remote);
            }
            return remote;
        }

        /// <summary>The link bit of a network device in this unit's link-status RAM.</summary>
        private bool IsLinked(byte networkDeviceNumber)
        {
            bool dynamic = (rom[AddressTable.ROM_RF_DEVICE_ADDRESS] & AddressTable.DYNAMIC_ROUTING_MASK) == AddressTable.DYNAMIC_ROUTING_MASK;
            int register = AddressTable.RAM_LINK_STATUS1;
            int bit = networkDeviceNumber;
            if (dynamic && bit >= 16)
            {
                register = AddressTable.RAM_EXP_LINK_STATUS1;
                bit -= 16;
            }
            if (bit >= (dynamic ? 16 : 8))
            {
                return false;
            }
            return (ram[register + bit / 8] & (1 << (bit % 8))) != 0;
        }

        private static uint ReadCode(byte[] data, int offset)
        {
            return (uint)(data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3]);
        }
    }
}
