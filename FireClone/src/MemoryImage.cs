/*
 * Serializable list of address/data rows kept in a fixed array of 1024 slots with a count.
 * DownloadWorker fills it with AddRow, and UploadWorker reads rows 0 to Size-1 with GetRow.
 */
using System;

namespace FireClone
{
    [Serializable]
    class MemoryImage
    {
        MemoryItem[] m_Row;
        int m_iSize;

        public int Size
        {
            get
            {
                return m_iSize;
            }
        }

        public MemoryImage()
        {
            m_Row = new MemoryItem[1024];
            m_iSize = 0;
        }

        public void ClearImage()
        {
            m_iSize = 0;
        }

        public void AddRow(int address, byte[] data)
        {
            MemoryItem item = new MemoryItem();
            item.Address = address;
            item.DataLength = data.Length;
            item.SetDataArray(data);
            // Adding a 1025th row throws IndexOutOfRangeException.
            m_Row[m_iSize] = item;
            m_iSize++;
        }

        public MemoryItem GetRow(int index)
        {
            // Indexes below 1024 but at or above Size return null or a row left over from before
            // ClearImage, which only resets the count.
            if (index > m_Row.GetUpperBound(0)) return null;

            return m_Row[index];
        }
    }
}
