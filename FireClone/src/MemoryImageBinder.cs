using System;
using System.Runtime.Serialization;

namespace FireClone
{
    /// <summary>
    /// Lets a clone file bring back only a MemoryImage and its MemoryItems; any other type named in
    /// the file is refused with a SerializationException before it is created.
    /// </summary>
    sealed class MemoryImageBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            if (typeName == typeof(MemoryImage).FullName)
            {
                return typeof(MemoryImage);
            }
            if (typeName == typeof(MemoryItem).FullName)
            {
                return typeof(MemoryItem);
            }
            throw new SerializationException("Not a clone file: " + typeName);
        }
    }
}
