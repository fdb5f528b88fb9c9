/*
 * Links a network device number to the number of its parent device, and both numbers are fixed
 * when the object is created.
 */
namespace GalraDor.WirelEx_Fire.Data
{
    public class NetworkDeviceParentData
    {
        /// <summary>
        /// Neither number is range-checked here.
        /// </summary>
        public NetworkDeviceParentData(int currentNetworkDeviceNumber, int parentNetworkDeviceNumber)
        {
            CurrentNetworkDeviceNumber = currentNetworkDeviceNumber;
            ParentNetworkDeviceNumber = parentNetworkDeviceNumber;
        }

        /// <summary>
        /// Номер устройства сети
        /// </summary>
        public int CurrentNetworkDeviceNumber { get; private set; }
        /// <summary>
        /// Номер родительского устройства сети
        /// </summary>
        public int ParentNetworkDeviceNumber { get; private set; }
    }
}
