namespace GalraDor.WirelEx_Fire.Data
{
    /// <summary>
    /// Status of one network device. The number is fixed at construction, and the flags can be
    /// replaced at any time.
    /// </summary>
    public class NetworkDeviceStatusData
    {
        public NetworkDeviceStatusData(int networkDeviceNumber)
        {
            NetworkDeviceNumber = networkDeviceNumber;
        }

        /// <summary>
        /// Номер устройства сети
        /// </summary>
        public int NetworkDeviceNumber { get; private set; }
        /// <summary>
        /// Флаги состояния (одновременно может быть несколько)
        /// </summary>
        public FNetworkDeviceStatusFlags StatusFlags { get; set; }
    }
}
