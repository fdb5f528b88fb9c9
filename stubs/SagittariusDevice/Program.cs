// Stand-in for a Sagittarius unit (translator / expander / router), not the device itself.
// It answers the protocol of GalraDor.Sagittarius.RS232Protocol (wire format in SerialLink.cs) on
// stdin/stdout, from its own memory images; start it behind socat to get a serial port:
//   socat pty,link=PATH,raw,echo=0 EXEC:"mono SagittariusDevice.exe"
using System;
using System.IO;
using GalraDor.Sagittarius.RS232Protocol;

namespace SagittariusDevice
{
    public static class Program
    {
        public static void Main()
        {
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
    }
}
