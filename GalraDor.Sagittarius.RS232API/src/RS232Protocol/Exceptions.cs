using System;

namespace GalraDor.Sagittarius.RS232Protocol
{
    /// <summary>The worker asked to cancel before a request was sent.</summary>
    public class HighLevelJobCanceledException : Exception
    {
    }

    /// <summary>The local unit refused or did not answer a remote request.</summary>
    public class LocalDeviceException : Exception
    {
        public LocalDeviceException(string message) : base(message) { }
    }

    /// <summary>The remote network device did not answer.</summary>
    public class RemoteDeviceException : Exception
    {
    }
}
