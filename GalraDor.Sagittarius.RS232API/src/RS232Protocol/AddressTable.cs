/*
 * Names fixed addresses in a unit's ROM and RAM, together with sizes and counts that go with them.
 * Callers pass these values to the read and write packet builders as 16-bit big-endian addresses.
 * Some sizes can be seen only from the gap to the next constant.
 */
namespace GalraDor.Sagittarius.RS232Protocol
{
    /// <summary>
    /// Memory map of a unit. ROM 0x6000..0x7FFF holds the configuration that the programming
    /// tools write (children's RF table from 0x6008, 8 bytes per child numbered from 1); the
    /// identity block lies in 0x7400..0x742F, outside the programmed windows; the event ring
    /// (256 records of 8 bytes) follows at 0x8000.
    /// </summary>
    public static class AddressTable
    {
        // ROM
        public const ushort ROM_CHILD_DEVICES_RF_TABLE = 0x6000;
        /// <summary>
        /// 0x7200 lies between the 0x7000..0x7100 and 0x7600..0x7FFF windows of
        /// SagittariusUtils.RomWindows, so a clone does not copy it.
        /// </summary>
        public const ushort ROM_CHILD_DEVICE_PARAMETERS = 0x7200;
        public const ushort ROM_DEVICE_TYPE = 0x7400;
        /// <summary>
        /// Two bytes lie between this and ROM_RF_DEVICE_ADDRESS, and two more before
        /// ROM_RF_DEVICE_TYPE.
        /// </summary>
        public const ushort ROM_SYSTEM_CODE = 0x7401;
        public const ushort ROM_RF_DEVICE_ADDRESS = 0x7403;
        public const ushort ROM_RF_DEVICE_TYPE = 0x7405;
        public const ushort ROM_FIRMWARE_VERSION = 0x7406;
        /// <summary>
        /// With ADDRESS_TABLE_SIZE 16, the table runs from 0x7410 to 0x741F.
        /// </summary>
        public const ushort ROM_ADDRESS_TABLE = 0x7410;
        /// <summary>
        /// 256 records of 8 bytes are 0x800 bytes, so the ring ends at 0x87FF.
        /// </summary>
        public const ushort ROM_EVENTS = 0x8000;

        // RAM
        public const ushort RAM_DEVICE_SERIAL_NUMBER = 0x0010;
        public const ushort RAM_STATUS1 = 0x0014;
        public const ushort RAM_RF_DEVICE_TYPE = 0x0015;
        public const ushort RAM_TOTAL_CHILD_DEVICES_NUMBER = 0x0016;
        public const ushort RAM_FIRMWARE_VERSION = 0x0017;
        public const ushort RAM_THIS_DEVICE_ADDRESS = 0x0018;
        public const ushort RAM_CHILD_DEVICE_PARAMETERS = 0x001A;
        public const ushort RAM_CHILD_DEVICE_SUBTYPE = 0x0022;
        public const ushort RAM_CHILD_DEVICE_SECRET_KEY = 0x0023;
        public const ushort RAM_LINK_STATUS1 = 0x0030;
        public const ushort RAM_EXP_LINK_STATUS1 = 0x0032;
        public const ushort RAM_MAIN_POWER_SUPPLY_FAULT = 0x0034;
        public const ushort RAM_BACKUP_POWER_SUPPLY_FAULT = 0x0036;
        public const ushort RAM_EXP_MAIN_POWER_SUPPLY_FAULT = 0x0038;
        public const ushort RAM_EXP_BACKUP_POWER_SUPPLY_FAULT = 0x003A;
        public const ushort RAM_LAST_EVENT = 0x003C;
        public const ushort RAM_DATE_TIME = 0x0040;
        public const ushort RAM_PACKET_NUMBERS = 0x0048;
        /// <summary>
        /// With ANSWER_BUFFER_LENGHT 32, the buffer runs from 0x0050 to 0x006F and ends just before
        /// RAM_QUALITY1.
        /// </summary>
        public const ushort RAM_ANSWER_BUFFER = 0x0050;
        public const ushort RAM_QUALITY1 = 0x0070;
        /// <summary>
        /// 32 bytes lie between 0x0080 and RAM_CONNECTION_TIME_COUNTERS, the same count as
        /// MAX_CHILD_DEVICES_NUMBER.
        /// </summary>
        public const ushort RAM_CHILD_DEVICES_TABLE = 0x0080;
        public const ushort RAM_CONNECTION_TIME_COUNTERS = 0x00A0;
        public const ushort RAM_RSSI_CURRENT = 0x00C7;
        public const ushort RSSI_AVERAGE = 0x00C8;
        public const ushort RSSI_PACKET_NUMBER = 0x00C9;
        public const ushort RAM_LINK_LEVELS = 0x00E0;
        public const ushort RAM_EXPANDERS_PARENTS = 0x0100;
        public const ushort RAM_ANALOG_SMOKE_VALUES = 0x0120;
        public const ushort RAM_ANALOG_TEMPERATURE_VALUES = 0x0140;
        public const ushort RAM_TESTS_AND_PROGRAMMING = 0x0160;

        // Other values
        public const byte DYNAMIC_ROUTING_MASK = 0xE0;
        public const int ADDRESS_TABLE_SIZE = 16;
        public const byte ANSWER_BUFFER_LENGHT = 32;
    }

    public static class Limits
    {
        public const int TOTAL_NETWORK_DEVICES_NUMBER = 32;
        public const int CURTAIN_ROUTERS_NUMBER = 8;
        public const int TOTAL_EXPANDERS_NUMBER = 16;
        public const int MAX_CHILD_DEVICES_NUMBER = 32;
    }
}
