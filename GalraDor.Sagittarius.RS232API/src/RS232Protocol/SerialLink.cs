/*
 * Wire format of the Sagittarius RS232 protocol (PC <-> unit).
 *
 * Line: 19200 baud, 8 data bits, no parity, 1 stop bit, no handshake.
 *
 * Frame (both directions): STX(0x02) CODE LEN PAYLOAD[LEN] CHK
 *   CODE  request: an ECommand value; answer: an EAnswer value
 *   LEN   payload length, 0..255
 *   CHK   sum of CODE, LEN and every payload byte, modulo 256
 *
 * Requests (addresses are 16 bit, big-endian):
 *   READ_ROM / READ_RAM     addrHi addrLo size        -> ACK with exactly `size` bytes
 *   WRITE_ROM / WRITE_RAM   addrHi addrLo data...     -> ACK
 *   BEGIN_PC_SESSION        code (4 bytes)            -> ACK, or PWL on a wrong access code
 *   END_PC_SESSION, PROGRAM_MODE, OPERATIVE_MODE      -> ACK
 *   RESET                   -> ACK, then the unit is silent while it restarts; the session is closed
 *   PUSH_EVENT              8-byte event record       -> ACK (appended to the event ring)
 *   SET_ACCESS_CODE         old code (4) new code (4) -> ACK, or PWL when the old code is wrong
 *   REMOTE                  rfHi rfLo networkDeviceNumber, then a whole READ_ROM/READ_RAM/
 *                           WRITE_ROM/WRITE_RAM request's CODE LEN PAYLOAD
 *                           -> the remote unit's answer, or NRA when it cannot be reached
 *   EXPANDER_REMOTE_CONTROL 16-byte packet (in programming mode only) -> ACK, or NRA
 *
 * Answers: ACK (done), NAK (malformed or refused request), PWL (no PC session open, or a wrong
 * access code), NRA (the remote network device does not answer).
 * While no PC session is open the unit answers PWL to everything but BEGIN_PC_SESSION.
 *
 * Timing: an answer is waited for ANSWER_TIMEOUT ms; a request is sent up to RETRIES times.
 * Every packet sent and answer received is traced in the "SerialPortActivity" category.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Text;

namespace GalraDor.Sagittarius.RS232Protocol
{
    public enum ECommand : byte
    {
        READ_ROM = 0x10,
        READ_RAM = 0x11,
        WRITE_ROM = 0x12,
        WRITE_RAM = 0x13,
        BEGIN_PC_SESSION = 0x20,
        END_PC_SESSION = 0x21,
        PROGRAM_MODE = 0x22,
        OPERATIVE_MODE = 0x23,
        RESET = 0x24,
        PUSH_EVENT = 0x25,
        SET_ACCESS_CODE = 0x26,
        REMOTE = 0x30,
        EXPANDER_REMOTE_CONTROL = 0x31
    }

    public enum EAnswer : byte
    {
        ACK = 0x06,
        NAK = 0x15,
        PWL = 0x07,
        NRA = 0x08
    }

    /// <summary>
    /// Framing, line settings and the exchange of one request and its answer over an open port.
    /// </summary>
    public static class SerialLink
    {
        public const byte STX = 0x02;
        public const int BAUD_RATE = 19200;
        public const int ANSWER_TIMEOUT = 500;
        public const int RETRIES = 3;
        public const string TRACE_CATEGORY = "SerialPortActivity";

        public static void Configure(SerialPort port)
        {
            port.BaudRate = BAUD_RATE;
            port.DataBits = 8;
            port.Parity = Parity.None;
            port.StopBits = StopBits.One;
            port.Handshake = Handshake.None;
            port.ReadTimeout = ANSWER_TIMEOUT;
            port.WriteTimeout = ANSWER_TIMEOUT;
        }

        public static byte[] Encode(byte code, byte[] payload)
        {
            byte[] frame = new byte[payload.Length + 4];
            frame[0] = STX;
            frame[1] = code;
            frame[2] = (byte)payload.Length;
            Array.Copy(payload, 0, frame, 3, payload.Length);
            frame[frame.Length - 1] = Checksum(code, payload);
            return frame;
        }

        public static byte Checksum(byte code, byte[] payload)
        {
            int sum = code + payload.Length;
            foreach (byte b in payload)
            {
                sum += b;
            }
            return (byte)sum;
        }

        /// <summary>
        /// Reads one frame; returns false at the end of the stream or on a wrong checksum.
        /// Bytes before STX are skipped.
        /// </summary>
        public static bool ReadFrame(Stream stream, out byte code, out byte[] payload)
        {
            code = 0;
            payload = null;
            int b;
            do
            {
                b = stream.ReadByte();
                if (b < 0)
                {
                    return false;
                }
            } while (b != STX);
            int c = stream.ReadByte();
            int length = stream.ReadByte();
            if (c < 0 || length < 0)
            {
                return false;
            }
            byte[] data = new byte[length];
            for (int i = 0; i < length; i++)
            {
                b = stream.ReadByte();
                if (b < 0)
                {
                    return false;
                }
                data[i] = (byte)b;
            }
            int chk = stream.ReadByte();
            code = (byte)c;
            payload = data;
            return chk == Checksum(code, data);
        }

        public static void Trace(string direction, byte code, byte[] payload)
        {
            StringBuilder text = new StringBuilder(direction).Append(' ').Append(code.ToString("X2")).Append(':');
            foreach (byte b in payload)
            {
                text.Append(' ').Append(b.ToString("X2"));
            }
            System.Diagnostics.Trace.WriteLine(text.ToString(), TRACE_CATEGORY);
        }

        /// <summary>
        /// Sends the request up to `attempts` times and returns the first answer with a valid
        /// frame, or null when none came within ANSWER_TIMEOUT.
        /// </summary>
        public static IAnswerPacket Exchange(SerialPort port, IRequestPacket request, int attempts)
        {
            byte[] frame = Encode(request.Code, request.Payload);
            for (int attempt = 0; attempt < attempts; attempt++)
            {
                port.DiscardInBuffer();
                Trace("TX", request.Code, request.Payload);
                port.Write(frame, 0, frame.Length);
                try
                {
                    byte code;
                    byte[] payload;
                    if (ReadFrame(port.BaseStream, out code, out payload))
                    {
                        Trace("RX", code, payload);
                        return new AnswerPacket((EAnswer)code, payload);
                    }
                }
                catch (TimeoutException)
                {
                    System.Diagnostics.Trace.WriteLine("RX timeout", TRACE_CATEGORY);
                }
            }
            return null;
        }
    }
}
