namespace GalraDor.WirelEx_Fire.Data
{
    /// <summary>
    /// Analog readings of one child device, keyed by its network device and child numbers; a
    /// reading without a value is left unchanged by the update.
    /// </summary>
    public class ChildDeviceAnalogValueData
    {
        public ChildDeviceAnalogValueData(int networkDeviceNumber, int childDeviceNumber)
        {
            NetworkDeviceNumber = networkDeviceNumber;
            ChildDeviceNumber = childDeviceNumber;
        }

        public int NetworkDeviceNumber { get; private set; }
        public int ChildDeviceNumber { get; private set; }
        public int? SmokeValue { get; set; }
        public int? TemperatureValue { get; set; }
        public int? ContaminationValue { get; set; }
        public int LastConnectionTimeCounter { get; set; }
    }
}
