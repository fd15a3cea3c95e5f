namespace De.Lantavo.Common
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// A list of <see cref="ScpEnabledListEntry"/>: list entries that are each switched on or off.
    /// </summary>
    [DataContract]
    public class ScpEnabledListEntriesContainer
    {
        /// <summary>
        /// Gets or sets the full name of the entry list.
        /// </summary>
        [DataMember]
        public string FullName { get; set; }

        /// <summary>
        /// Gets or sets the display name of the entry list.
        /// </summary>
        [DataMember]
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the additional resources used in this list.
        /// </summary>
        [DataMember(IsRequired = false)]
        public IList<ScpBinaryEntryContainer> Resources { get; set; }

        /// <summary>
        /// Gets the entries with their enabled state.
        /// </summary>
        [DataMember]
        public IList<ScpEnabledListEntry> Entries { get; private set; } = new List<ScpEnabledListEntry>();
    }
}
