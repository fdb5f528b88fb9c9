using System.IO.Ports;
using GalraDor.Sagittarius.RS232Protocol;

namespace SagittariusLibrary
{
    public static class SerialPortEx
    {
        /// <summary>Sets the protocol's line settings and timeouts and opens the port.</summary>
        public static void OpenEx(SerialPort port)
        {
            SerialLink.Configure(port);
            port.Open();
        }
    }
}
