using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using GalraDor.Sagittarius.RS232API;
using GalraDor.Sagittarius.RS232Protocol;

namespace Embedded.Tests
{
    /// <summary>
    /// Starts the device stand-in (or, when silent, a pty nobody answers on) behind socat; Port is
    /// the link's path.
    /// </summary>
    public sealed class DeviceStandIn : IDisposable
    {
        private static int counter;
        private readonly Process socat;

        public string Port { get; private set; }

        public DeviceStandIn(bool silent = false)
        {
            Port = "/tmp/embedded-test-" + Process.GetCurrentProcess().Id + "-" + Interlocked.Increment(ref counter);
            string exe = Path.Combine(RepositoryRoot, "stubs/SagittariusDevice/bin/Debug/net48/SagittariusDevice.exe");
            string peer = silent ? "SYSTEM:\"cat >/dev/null\"" : "EXEC:\"mono " + exe + "\"";
            socat = Process.Start(new ProcessStartInfo("socat", "pty,link=" + Port + ",raw,echo=0 " + peer) { UseShellExecute = false });
            // Polls at most 100 times, 50 ms apart, for about 5 s in all; if the link never
            // appears the constructor still returns, and later opens of Port fail.
            for (int i = 0; i < 100 && !File.Exists(Port); i++)
            {
                Thread.Sleep(50);
            }
        }

        public static string RepositoryRoot
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // Climbs parent directories from the test binaries until one holds Embedded.sln;
                // trimming the trailing slash first makes GetDirectoryName step up a level instead
                // of returning the same directory.
                while (!File.Exists(Path.Combine(dir, "Embedded.sln")))
                {
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                }
                return dir;
            }
        }

        /// <summary>Writes the unit's memory through the protocol, on the API's own port.</summary>
        public static void Write(SagittariusRS232API api, bool rom, ushort address, params byte[] data)
        {
            // Reads the private sagittariusInterface field so the write travels on the connection
            // the API already opened rather than on a second one.
            HighLevelInterface link = (HighLevelInterface)typeof(SagittariusRS232API)
                .GetField("sagittariusInterface", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(api);
            IRequestPacket request = rom ? RequestPacketFactory.createWriteToROMPacket(address, data)
                                         : RequestPacketFactory.createWriteToRAMPacket(address, data);
            // Any answer other than ACK ends the caller with an exception.
            if (link.Execute(new BackgroundWorker(), request, false).Answer != EAnswer.ACK)
            {
                throw new InvalidOperationException("write refused");
            }
        }

        public void Dispose()
        {
            // Kill throws InvalidOperationException when socat has already exited; that is ignored
            // so the wait below still runs.
            try
            {
                socat.Kill();
            }
            catch (InvalidOperationException)
            {
            }
            socat.WaitForExit(5000);
        }
    }
}
