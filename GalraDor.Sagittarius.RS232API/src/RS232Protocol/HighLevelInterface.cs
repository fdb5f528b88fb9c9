using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Threading;

namespace GalraDor.Sagittarius.RS232Protocol
{
    /// <summary>
    /// One per serial port. The constructor opens the port; DetachThread closes it and
    /// AttachThread opens it again. Protected mode keeps the port for one thread: it nests on that
    /// thread, and requests of other threads wait until it ends.
    /// </summary>
    public class HighLevelInterface
    {
        /// <summary>How much longer than usual the unit may take to answer a slow command.</summary>
        public const int SLOW_ANSWER_FACTOR = 4;

        private readonly SerialPort port;
        private readonly object portLock = new object();
        private int protectedModeCount;

        public HighLevelInterface(string portName)
        {
            port = new SerialPort(portName);
            SerialLink.Configure(port);
            port.Open();
        }

        public bool IsProtectedMode
        {
            get { return protectedModeCount > 0; }
        }

        public void BeginProtectedMode()
        {
            Monitor.Enter(portLock);
            protectedModeCount++;
        }

        public void EndProtectedMode()
        {
            protectedModeCount--;
            Monitor.Exit(portLock);
        }

        public void AttachThread()
        {
            lock (portLock)
            {
                if (!port.IsOpen)
                {
                    port.Open();
                }
            }
        }

        public void DetachThread()
        {
            lock (portLock)
            {
                port.Close();
            }
        }

        /// <summary>
        /// Sends the request (retried up to SerialLink.RETRIES times) and returns the answer, or
        /// null when the unit did not answer. slowAnswer waits SLOW_ANSWER_FACTOR times longer,
        /// for a command after which the unit changes its mode of operation.
        /// </summary>
        public IAnswerPacket Execute(BackgroundWorker thread, IRequestPacket request, bool slowAnswer)
        {
            if (thread.CancellationPending)
            {
                throw new HighLevelJobCanceledException();
            }
            lock (portLock)
            {
                port.ReadTimeout = slowAnswer ? SerialLink.ANSWER_TIMEOUT * SLOW_ANSWER_FACTOR : SerialLink.ANSWER_TIMEOUT;
                try
                {
                    return SerialLink.Exchange(port, request, SerialLink.RETRIES);
                }
                finally
                {
                    port.ReadTimeout = SerialLink.ANSWER_TIMEOUT;
                }
            }
        }

        /// <summary>One attempt, no cancellation: null when the unit does not answer.</summary>
        public IAnswerPacket TryExecute(IRequestPacket request)
        {
            lock (portLock)
            {
                return SerialLink.Exchange(port, request, 1);
            }
        }

        public IAnswerPacket ExecuteRemoteReadFromMemory(BackgroundWorker thread, IRequestPacket request, ushort rfAddress, byte networkDeviceNumber)
        {
            return ExecuteRemote(thread, RequestPacketFactory.createRemotePacket(request, rfAddress, networkDeviceNumber));
        }

        public IAnswerPacket ExecuteRemoteWriteToMemory(BackgroundWorker thread, IRequestPacket request, ushort rfAddress, byte networkDeviceNumber)
        {
            return ExecuteRemote(thread, RequestPacketFactory.createRemotePacket(request, rfAddress, networkDeviceNumber));
        }

        public void ExecuteExpanderRemoteControl(BackgroundWorker thread, byte[] packet)
        {
            ExecuteRemote(thread, RequestPacketFactory.createExpanderRemoteControlPacket(packet));
        }

        /// <summary>
        /// NRA becomes RemoteDeviceException; no answer or a refusal by the local unit becomes
        /// LocalDeviceException.
        /// </summary>
        private IAnswerPacket ExecuteRemote(BackgroundWorker thread, IRequestPacket request)
        {
            IAnswerPacket answer = Execute(thread, request, true);
            if (answer == null)
            {
                throw new LocalDeviceException("The local device does not answer.");
            }
            if (answer.Answer == EAnswer.NRA)
            {
                throw new RemoteDeviceException();
            }
            if (answer.Answer != EAnswer.ACK)
            {
                throw new LocalDeviceException("The local device refused the request: " + answer.Answer);
            }
            return answer;
        }
    }
}
