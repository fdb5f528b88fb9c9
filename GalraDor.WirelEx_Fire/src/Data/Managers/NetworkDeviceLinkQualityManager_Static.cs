using System;
using System.Data;
using System.Linq;

using GalraDor.WirelEx_Fire.Data.Runtime;
using GalraDor.WirelEx_Fire.Data.History;

namespace GalraDor.WirelEx_Fire.Data.Managers
{
    /// <summary>
    /// Link quality of the network devices themselves in static routing: the rows with child
    /// device number 0 of RFDeviceLinkQuality_Static.
    /// </summary>
    public static class NetworkDeviceLinkQualityManager_Static
    {
        public static void ResetCurrentValues(int networkDeviceNumber)
        {
            DataManager.RuntimeDataSet.RFDeviceLinkQuality_Static.ResetNetworkDeviceValues(networkDeviceNumber);
        }

        /// <summary>A copy of the device's history rows, as ChildDeviceLinkQualityManager_Static gives it.</summary>
        public static DataView GetValuesHistory(int networkDeviceNumber)
        {
            return ChildDeviceLinkQualityManager_Static.GetValuesHistory(networkDeviceNumber, 0);
        }
    }

    /// <summary>Whether the program is connected to a unit; set by the connection job.</summary>
    public static class ConnectedNetworkDeviceManager
    {
        public static bool IsConnected { get; set; }
    }
}
