namespace De.Lantavo.Common
{
    using System.Runtime.Serialization;

    using De.Lantavo.Common.Model;

    /// <summary>
    /// A list entry and whether it is enabled.
    /// </summary>
    [DataContract]
    public class ScpEnabledListEntry
    {
        /// <summary>
        /// Gets or sets the list entry.
        /// </summary>
        [DataMember]
        public ILantavoListEntry ListEntry { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the entry is enabled.
        /// </summary>
        [DataMember]
        public bool IsEnabled { get; set; }
    }
}
