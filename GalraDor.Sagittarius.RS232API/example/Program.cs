/*
 * Takes a port name as its only argument, opens a session on the unit there, prints its identity
 * fields as hexadecimal and then ends the session.
 */
using System;
using System.ComponentModel;
using GalraDor.Sagittarius.RS232API;

namespace GalraDor.Sagittarius.RS232API.Example
{
    /// <summary>Opens a PC session on the unit at the given port and prints its identity.</summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Wrong usage exits with code 2; a complete run returns 0.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: Example.exe PORT");
                return 2;
            }
            // A fresh worker that is never asked to cancel is handed to every call.
            BackgroundWorker worker = new BackgroundWorker();
            SagittariusRS232API unit = SagittariusRS232API.GetInstance(args[0]);
            unit.WaitConnection(worker, 0x11112222);
            // X2 prints two hex digits and X4 prints four, with leading zeros, e.g. 0x0A and
            // 0x00FF.
            Console.WriteLine("Device type: 0x" + unit.GetDeviceType(worker).ToString("X2"));
            Console.WriteLine("System code: 0x" + unit.GetSystemCode(worker).ToString("X4"));
            Console.WriteLine("RF address: 0x" + unit.GetRFAddress(worker).ToString("X4"));
            Console.WriteLine("Routing: " + (unit.IsDynamicRouting(worker) ? "dynamic" : "static"));
            Console.WriteLine("Last event pointer: " + unit.GetLastEventPointer(worker));
            unit.EndPcSession(worker);
            return 0;
        }
    }
}
