// Stand-in for a Sagittarius unit (translator / expander / router), not the device itself.
// It answers the protocol of GalraDor.Sagittarius.RS232Protocol (wire format in SerialLink.cs) on
// stdin/stdout, from its own memory images; start it behind socat to get a serial port:
//   socat pty,link=PATH,raw,echo=0 EXEC:"mono SagittariusDevice.exe"
// As a client of a unit on PORT (before a program connects to it):
//   SagittariusDevice.exe write PORT ADDRESS HEXBYTES   writes ROM (address in hex)
//   SagittariusDevice.exe ram PORT ADDRESS HEXBYTES     writes RAM (link levels, RSSI, traffic...)
//   SagittariusDevice.exe remote PORT NUMBER ADDRESS HEXBYTES
//                 writes the ROM of network device NUMBER over the radio link (its address table
//                 entry programmed and its link bit set)
//   SagittariusDevice.exe push PORT HEXRECORD...        pushes 8-byte event records
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using GalraDor.Sagittarius.RS232API;
using GalraDor.Sagittarius.RS232Protocol;

namespace SagittariusDevice
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length >= 3)
            {
                RunClient(args);
                return;
            }
            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            Unit unit = new Unit();
            byte code;
            byte[] payload;
            while (true)
            {
                bool valid;
                try
                {
                    valid = SerialLink.ReadFrame(input, out code, out payload);
                }
                catch (IOException)
                {
                    return;
                }
                if (payload == null)
                {
                    return;
                }
                if (!valid)
                {
                    continue;
                }
                byte[] answerData;
                EAnswer? answer = unit.Handle((ECommand)code, payload, out answerData);
                if (answer.HasValue)
                {
                    byte[] frame = SerialLink.Encode((byte)answer.Value, answerData);
                    output.Write(frame, 0, frame.Length);
                    output.Flush();
                }
            }
        }

        private static void RunClient(string[] args)
        {
            BackgroundWorker worker = new BackgroundWorker();
            if (args[0] == "ram")
            {
                // The API has no RAM write: the request goes through the protocol layer itself.
                HighLevelInterface link = new HighLevelInterface(args[1]);
                link.Execute(worker, RequestPacketFactory.createBeginPCSessionPacket(Unit.DEFAULT_ACCESS_CODE), false);
                link.Execute(worker, RequestPacketFactory.createWriteToRAMPacket(ushort.Parse(args[2], NumberStyles.HexNumber), Hex(args[3])), false);
                link.Execute(worker, RequestPacketFactory.createEndPCSessionPacket(), false);
                link.DetachThread();
                return;
            }
            SagittariusRS232API unit = SagittariusRS232API.GetInstance(args[1]);
            unit.WaitConnection(worker, Unit.DEFAULT_ACCESS_CODE);
            if (args[0] == "write")
            {
                ushort address = ushort.Parse(args[2], NumberStyles.HexNumber);
                unit.ProgramROM(worker, new DataBlock { BaseAddress = address, Content = Hex(args[3]), CheckWritedData = true });
            }
            else if (args[0] == "remote")
            {
                byte number = byte.Parse(args[2]);
                unit.ProgramROMRemote(worker, Hex(args[4]), ushort.Parse(args[3], NumberStyles.HexNumber), unit.GetStaticAddressTable(worker)[number], number);
            }
            else
            {
                for (int i = 2; i < args.Length; i++)
                {
                    unit.PushEvent(worker, Hex(args[i]));
                }
            }
            unit.EndPcSession(worker);
            unit.DetachThread();
        }

        private static byte[] Hex(string text)
        {
            byte[] data = new byte[text.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = byte.Parse(text.Substring(2 * i, 2), NumberStyles.HexNumber);
            }
            return data;
        }
    }
}
