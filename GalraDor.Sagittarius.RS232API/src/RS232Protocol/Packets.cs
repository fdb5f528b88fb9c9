/*
 * Builds the request packets sent to a unit and holds the answers that come back; SerialLink
 * frames them on the wire. Each factory method puts the fields in the order the protocol expects,
 * with 16-bit addresses and 32-bit codes high byte first. A remote request wraps an already built
 * local request, so the inner packet is made first and then passed in.
 */
using System;

namespace GalraDor.Sagittarius.RS232Protocol
{
    public interface IRequestPacket
    {
        byte Code { get; }
        byte[] Payload { get; }
    }

    public interface IAnswerPacket
    {
        EAnswer Answer { get; }
        byte[] Data { get; }
    }

    public class RequestPacket : IRequestPacket
    {
        public byte Code { get; private set; }
        public byte[] Payload { get; private set; }

        /// <summary>
        /// The caller's payload array is kept, not copied, so changing it afterwards changes the
        /// packet.
        /// </summary>
        public RequestPacket(ECommand command, byte[] payload)
        {
            Code = (byte)command;
            Payload = payload;
        }
    }

    public class AnswerPacket : IAnswerPacket
    {
        public EAnswer Answer { get; private set; }
        public byte[] Data { get; private set; }

        public AnswerPacket(EAnswer answer, byte[] data)
        {
            Answer = answer;
            Data = data;
        }
    }

    public static class RequestPacketFactory
    {
        public static IRequestPacket createReadFromROMPacket(ushort address, byte size)
        {
            // High byte first: address 0x7403 with size 2 gives {0x74, 0x03, 0x02}; the RAM
            // variant differs only in its command code.
            return new RequestPacket(ECommand.READ_ROM, new byte[] { (byte)(address >> 8), (byte)address, size });
        }

        public static IRequestPacket createReadFromRAMPacket(ushort address, byte size)
        {
            return new RequestPacket(ECommand.READ_RAM, new byte[] { (byte)(address >> 8), (byte)address, size });
        }

        public static IRequestPacket createWriteToROMPacket(ushort address, byte[] data)
        {
            return new RequestPacket(ECommand.WRITE_ROM, AddressAndData(address, data));
        }

        public static IRequestPacket createWriteToRAMPacket(ushort address, byte[] data)
        {
            return new RequestPacket(ECommand.WRITE_RAM, AddressAndData(address, data));
        }

        public static IRequestPacket createBeginPCSessionPacket(uint password)
        {
            return new RequestPacket(ECommand.BEGIN_PC_SESSION, Code(password));
        }

        public static IRequestPacket createEndPCSessionPacket()
        {
            // An empty payload makes a 4-byte frame with LEN 0 and CHK equal to the code, e.g.
            // END_PC_SESSION gives 02 21 00 21.
            return new RequestPacket(ECommand.END_PC_SESSION, new byte[0]);
        }

        public static IRequestPacket createProgramModePacket()
        {
            return new RequestPacket(ECommand.PROGRAM_MODE, new byte[0]);
        }

        public static IRequestPacket createOperativeModePacket()
        {
            return new RequestPacket(ECommand.OPERATIVE_MODE, new byte[0]);
        }

        public static IRequestPacket createResetPacket()
        {
            return new RequestPacket(ECommand.RESET, new byte[0]);
        }

        public static IRequestPacket createPushEventPacket(byte[] parameters)
        {
            // The parameters are sent as given; the protocol notes expect an 8-byte event record.
            return new RequestPacket(ECommand.PUSH_EVENT, parameters);
        }

        public static IRequestPacket createSetAccessCodePacket(uint oldCode, uint newCode)
        {
            byte[] payload = new byte[8];
            // The old code fills bytes 0..3 and the new code fills bytes 4..7.
            Code(oldCode).CopyTo(payload, 0);
            Code(newCode).CopyTo(payload, 4);
            return new RequestPacket(ECommand.SET_ACCESS_CODE, payload);
        }

        /// <summary>
        /// Wraps a memory request for the network device at (rfAddress, networkDeviceNumber).
        /// </summary>
        public static IRequestPacket createRemotePacket(IRequestPacket request, ushort rfAddress, byte networkDeviceNumber)
        {
            // Rf 0x0102, device 3 and a READ_RAM of 1 byte at 0x0014 give {01, 02, 03, 11, 03, 00,
            // 14, 01}. The inner packet's CHK is left out, and its payload must be at most 250
            // bytes so that the outer LEN fits in one byte.
            byte[] payload = new byte[request.Payload.Length + 5];
            payload[0] = (byte)(rfAddress >> 8);
            payload[1] = (byte)rfAddress;
            payload[2] = networkDeviceNumber;
            payload[3] = request.Code;
            payload[4] = (byte)request.Payload.Length;
            request.Payload.CopyTo(payload, 5);
            return new RequestPacket(ECommand.REMOTE, payload);
        }

        public static IRequestPacket createExpanderRemoteControlPacket(byte[] packet)
        {
            // The protocol notes expect a 16-byte packet, accepted only in programming mode.
            return new RequestPacket(ECommand.EXPANDER_REMOTE_CONTROL, packet);
        }

        private static byte[] AddressAndData(ushort address, byte[] data)
        {
            // The frame's LEN is one byte, so data can be at most 253 bytes once the two address
            // bytes are added.
            byte[] payload = new byte[data.Length + 2];
            payload[0] = (byte)(address >> 8);
            payload[1] = (byte)address;
            data.CopyTo(payload, 2);
            return payload;
        }

        private static byte[] Code(uint code)
        {
            // Big-endian: 0x12345678 becomes {0x12, 0x34, 0x56, 0x78}.
            return new byte[] { (byte)(code >> 24), (byte)(code >> 16), (byte)(code >> 8), (byte)code };
        }
    }
}
