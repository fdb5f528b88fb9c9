namespace GalraDor.WirelEx_Fire.Data
{
    /// <summary>
    /// Status of one child device, keyed by its network device and child numbers. Both numbers are
    /// fixed, and the flags can be replaced.
    /// </summary>
    public class ChildDeviceStatusData
    {
        public ChildDeviceStatusData(int networkDeviceNumber, int childDeviceNumber)
        {
            NetworkDeviceNumber = networkDeviceNumber;
            ChildDeviceNumber = childDeviceNumber;
        }

        /// <summary>
        /// Номер устройства сети
        /// </summary>
        public int NetworkDeviceNumber { get; private set; }
        /// <summary>
        /// Номер дочернего устройства сети
        /// </summary>
        public int ChildDeviceNumber { get; private set; }
        /// <summary>
        /// Флаги состояния (одновременно может быть несколько)
        /// </summary>
        public FChildDeviceStatusFlags StatusFlags { get; set; }
    }
}
