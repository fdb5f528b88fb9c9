/*
 * Defines a byte block at a 16-bit base address and byte-sized network device type codes.
 */
namespace GalraDor.Sagittarius.RS232API {
    public struct DataBlock {
        public ushort BaseAddress;
        public byte[] Content;
        public bool CheckWritedData;
    }
    /// <summary>
    /// The values skip 0x03, so the codes are not contiguous.
    /// </summary>
    public enum ENetworkDeviceRFType : byte {
        RROP_1A = 0x01,
        ASB_RS_1A = 0x02,
        RRP_240_2A = 0x04,
        RROP_2A = 0x05,
        ASB_RS_2A = 0x06
    };
}
