namespace De.Lantavo.Common
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.Serialization;

    using De.Lantavo.Common.Model;

    /// <summary>
    /// Contains a list of <see cref="ILantavoListEntry"/>.
    /// </summary>
    [DebuggerDisplay("Count = {Entries.Count}")]
    [DataContract]
    public class ScpListEntriesContainer
    {
        /// <summary>
        /// Gets the full name of a SCP entry list.
        /// </summary>
        [DataMember]
        public string FullName { get; private set; }

        /// <summary>
        /// Gets the display name of a SCP entry list.
        /// </summary>
        [DataMember]
        public string DisplayName { get; private set; }

        /// <summary>
        /// Gets or sets the additional resources used in this list.
        /// </summary>
        [DataMember(IsRequired = false)]
        public IList<ScpBinaryEntryContainer> Resources { get; set; }

        /// <summary>
        /// Gets a list of SCP entries.
        /// </summary>
        [DataMember]
        public IList<ILantavoListEntry> Entries { get; private set; } = new List<ILantavoListEntry>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpListEntriesContainer"/> class.
        /// </summary>
        /// <param name="fullName">The full name of a SCP entry list.</param>
        /// <param name="displayName">The display name of a SCP entry list.</param>
        /// <param name="resources">The resources of the SCP entry list.</param>
        public ScpListEntriesContainer(
            string fullName,
            string displayName,
            IList<ScpBinaryEntryContainer> resources)
        {
            this.FullName = fullName ?? throw new ArgumentNullException(nameof(fullName));
            this.DisplayName = displayName ?? this.FullName;
            this.Resources = resources;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpListEntriesContainer"/> class using an enabled list
        /// entries container.
        /// </summary>
        /// <param name="enabledListEntriesContainer">An enabled list entries container.</param>
        public ScpListEntriesContainer(ScpEnabledListEntriesContainer enabledListEntriesContainer)
        {
            if (enabledListEntriesContainer == null)
            {
                throw new ArgumentNullException(nameof(enabledListEntriesContainer));
            }

            this.FullName = enabledListEntriesContainer.FullName;
            this.DisplayName = enabledListEntriesContainer.DisplayName;
            this.Resources = enabledListEntriesContainer.Resources;

            foreach (ScpEnabledListEntry entry in enabledListEntriesContainer.Entries.Where(x => x.IsEnabled))
            {
                this.Entries.Add(entry.ListEntry);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpListEntriesContainer"/> class.
        /// </summary>
        /// <param name="type">The type of the SCP entry list.</param>
        public ScpListEntriesContainer(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            this.FullName = type.FullName;
            this.DisplayName = type.Name;
        }

        /// <summary>
        /// Adds the specified list entries to this list.
        /// </summary>
        /// <param name="listEntries">A sequence of list entries.</param>
        public void Add(IEnumerable<ILantavoListEntry> listEntries)
        {
            if (listEntries == null)
            {
                throw new ArgumentNullException(nameof(listEntries));
            }

            foreach (ILantavoListEntry item in listEntries)
            {
                this.Entries.Add(item);
            }
        }

        /// <summary>
        /// Adds the specified list entry to this list.
        /// </summary>
        /// <param name="item">The item to be added.</param>
        public void Add(ILantavoListEntry item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            this.Entries.Add(item);
        }

        /// <summary>
        /// Resets the IDs of the SCP entries to 0.
        /// </summary>
        /// <remarks>
        /// Depending upon a number of circumstances, SCP entries may be assigned internal IDs. When those items are
        /// to be inserted to a SCP entry list, it does not matter what ID it has and it should be reset.
        /// </remarks>
        public void ResetIds()
        {
            foreach (ILantavoListEntry entry in this.Entries)
            {
                entry.Id = 0;
            }
        }
    }
}
