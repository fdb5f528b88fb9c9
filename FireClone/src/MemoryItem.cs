using System;

namespace FireClone
{
    /// <summary>One block of a MemoryImage: its ROM address and bytes.</summary>
    [Serializable]
    class MemoryItem
    {
        byte[] m_Data;

        public int Address { get; set; }

        public int DataLength { get; set; }

        public void SetDataArray(byte[] data)
        {
            m_Data = data;
        }

        public byte[] GetBuffer()
        {
            return m_Data;
        }
    }
}
