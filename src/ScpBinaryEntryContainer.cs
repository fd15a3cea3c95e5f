/*
 * Holds an entry name, a type name and a byte payload as a data contract, so the three are
 * serialized together. The constructor rejects null or empty values for all three, so every new
 * instance starts with non-empty members.
 */
using System;
using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    [DataContract]
    public class ScpBinaryEntryContainer
    {
        [DataMember]
        public string NameOfEntry { get; set; }
        [DataMember]
        public string NameOfType { get; private set; }
        [DataMember]
        public byte[] Data { get; private set; }

        public ScpBinaryEntryContainer(string nameOfEntry, string nameOfType, byte[] data)
        {
            if (nameOfEntry == null)
                { throw new ArgumentNullException(nameof(nameOfEntry)); }
            if (nameOfType == null)
                { throw new ArgumentNullException(nameof(nameOfType)); }
            if (data == null)
                { throw new ArgumentNullException(nameof(data)); }
            // Nulls were already rejected above, so these checks only catch empty strings and a
            // zero-length array, and they throw ArgumentException rather than
            // ArgumentNullException.
            if (string.IsNullOrEmpty(nameOfEntry))
                { throw new ArgumentException("String is empty", nameof(nameOfEntry)); }
            if (string.IsNullOrEmpty(nameOfType))
                { throw new ArgumentException("String is empty", nameof(nameOfType)); }
            if (data.Length == 0)
                { throw new ArgumentException("Array is empty", nameof(data)); }
            NameOfEntry = nameOfEntry;
            NameOfType = nameOfType;
            Data = data;
        }
    }
}
