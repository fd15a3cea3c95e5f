using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace De.Lantavo.Common
{
    /// <summary>
    /// An observable collection which keeps its items ordered by priority.
    /// </summary>
    /// <typeparam name="TItem">The type of the items.</typeparam>
    /// <typeparam name="TPriority">The type of the priorities.</typeparam>
    public class LantavoPrioritizedCollection<TItem, TPriority> : ObservableCollection<TItem>
    {
        protected object LockingObject { get; private set; }
        protected Collection<TPriority> Priorities { get; private set; }
        /// <summary>The functional is invoked with the default item to get its default priority if none is specified.</summary>
        protected Func<TItem, TPriority> DefaultPriorityOf { get; private set; }
        /// <summary>The functional is invoked with the priority getting previously added and the priority to add to get a result of -1 ... 1 for descending / 1 ... -1 for ascending.</summary>
        protected Func<TPriority, TPriority, int> ComparePriorities { get; private set; }

        /// <summary>Initializes a new instance of the <see cref="LantavoPrioritizedCollection{TItem,TPriority}" /> class.</summary>
        /// <param name="defaultPriorityOf">The functional is invoked with the default item to get its default priority if none is specified.</param>
        /// <param name="comparePriorities">The functional is invoked with the priority getting previously added and the priority to add to get a result of -1 ... 1 for descending / 1 ... -1 for ascending.</param>
        /// <exception cref="ArgumentNullException">
        /// defaultPriorityOf or comparePriorities could not be null.
        /// </exception>
        public LantavoPrioritizedCollection(Func<TItem, TPriority> defaultPriorityOf, Func<TPriority, TPriority, int> comparePriorities)
        {
            DefaultPriorityOf = defaultPriorityOf ?? throw new ArgumentNullException(nameof(defaultPriorityOf));
            ComparePriorities = comparePriorities ?? throw new ArgumentNullException(nameof(comparePriorities));
            Priorities = new Collection<TPriority>();
            LockingObject = new object();
        }

        /// <summary>
        /// Removes the first item from the beginning of the <see cref="LantavoPrioritizedCollection{TItem, TPriority}"/>.
        /// </summary>
        /// <param name="item">The removes item.</param>
        /// <returns>If found the item at the beginning will be removed and true. Otherwise false.</returns>
        public bool TryRemoveFirst(out TItem item)
        {
            lock (LockingObject)
            {
                if (this.Any())
                {
                    item = this[0];
                    RemoveItem(0);
                    return true;
                }
                else
                {
                    item = default(TItem);
                    return false;
                }
            }
        }

        /// <summary>
        /// Gets the first item from the beginning of the <see cref="LantavoPrioritizedCollection{TItem, TPriority}"/>
        /// </summary>
        /// <param name="item">The first item.</param>
        /// <returns>True if an item was found at the beginning. Otherwise false.</returns>
        public bool TryGetFirst(out TItem item)
        {
            lock (LockingObject)
            {
                if (this.Any())
                {
                    item = this[0];
                    return true;
                }
                else
                {
                    item = default(TItem);
                    return false;
                }
            }
        }

        /// <summary>
        /// Moves the specified item from its current position in the list to a given new position.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="newIndex">The new position.</param>
        /// <returns>True if succeeded. False if item isn't found.</returns>
        /// <exception cref="ArgumentOutOfRangeException">newIndex isn't in range of collection.</exception>
        public bool Move(TItem item, int newIndex)
        {
            lock (LockingObject)
            {
                if (!this.IsInRange(newIndex))
                {
                    throw new ArgumentOutOfRangeException(nameof(newIndex));
                }

                var oldIndex = this.IndexOf(item);
                if (oldIndex >= 0)
                {
                    CoreMoveItem(oldIndex, newIndex);
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Inserts a new item into the collection at a proper position regarding the priority.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="includeLikeAdd">if set to <c>true</c> insert item to end of priority else begin.</param>
        /// <returns>Inserted position or -1 if failed.</returns>
        public int Include(TItem item, bool includeLikeAdd)
        {
            return IncludeItem(item, DefaultPriorityOf(item), includeLikeAdd);
        }

        /// <summary>
        /// Inserts a new item into the collection at a proper position regarding the priority.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="priority">The priority.</param>
        /// <param name="includeLikeAdd">if set to <c>true</c> insert item to end of priority else begin.</param>
        /// <returns>Inserted position or -1 if failed.</returns>
        public int Include(TItem item, TPriority priority, bool includeLikeAdd)
        {
            return IncludeItem(item, priority, includeLikeAdd);
        }

        /// <summary>
        /// Inserts the new items in the order of iteration. Each item position is determined like single item version.
        /// </summary>
        /// <param name="items">The collection of new items.</param>
        /// <param name="prioritySelector">Functional, which selects the priority for an item.
        /// <para>The functional will be invoked once for each item and passed with the index of the current item.</para>
        /// <para>If the functional or its result is null the priority will be determined by the default priority property value.</para>
        /// </param>
        /// <param name="includeLikeAdd">Parameter for including (single item version).</param>
        /// <exception cref="ArgumentNullException">items is null.</exception>
        public void IncludeRange(IEnumerable<TItem> items, Func<int, TPriority> prioritySelector, bool includeLikeAdd)
        {
            if (items == null) { throw new ArgumentNullException(nameof(items)); }

            lock (LockingObject)
            {
                var ii = 0;
                foreach (var item in items)
                {
                    TPriority priority;
                    if (prioritySelector != null)
                    {
                        priority = prioritySelector(ii); // user specified
                    }
                    else
                    {
                        priority = DefaultPriorityOf(item); // default
                    }
                    IncludeItem(item, priority, includeLikeAdd);
                    ii++;
                }
            }
        }

        /// <summary>
        /// Adds the elements of the specified collection to the end of the <see cref="LantavoPrioritizedCollection{TItem,TPriority}"/>.
        /// </summary>
        /// <param name="collection">The collection whose elements should be added to the end of the <see cref="LantavoPrioritizedCollection{TItem,TPriority}"/>.
        /// The collection itself cannot be null, but it can contain elements that are null, if type T is a reference type.</param>
        /// <exception cref="ArgumentNullException">collection is null.</exception>
        public void AddRange(IEnumerable<TItem> collection)
        {
            if (collection == null) { throw new ArgumentNullException(nameof(collection)); }

            lock (LockingObject)
            {
                foreach (var item in collection)
                {
                    InsertItem(this.Count, item);
                }
            }
        }

        /// <summary>
        /// Removes all items from the collection that match the condition defined by functional. Linear runtime.
        /// </summary>
        /// <param name="match">functional that defines the match condition</param>
        /// <returns>Number of removed items.</returns>
        public int RemoveAll(Predicate<TItem> match)
        {
            TItem[] removables;
            lock (LockingObject)
            {
                removables = this.Where(item => match(item)).ToArray();
                foreach (var removable in removables)
                {
                    RemoveItem(this.IndexOf(removable));
                }
            }
            return removables.Length;
        }

        /// <summary>
        /// Sets priority of an item.
        /// </summary>
        /// <param name="item">Item to set the value of.</param>
        /// <param name="priority">Priority to set.</param>
        /// <returns>Repositioned index or -1 if failed.</returns>
        public int SetPriority(TItem item, TPriority priority)
        {
            lock (LockingObject)
            {
                var index = this.IndexOf(item);
                if (index >= 0)
                {
                    return SetItemPriority(index, priority);
                }
            }
            return -1;
        }

        /// <summary>
        /// Sets priority of an item at specified index.
        /// </summary>
        /// <param name="index">Index of the item to set the value of.</param>
        /// <param name="priority">Priority to set.</param>
        /// <returns>Repositioned index.</returns>
        /// <exception cref="ArgumentOutOfRangeException">index is out of range.</exception>
        public int SetPriorityAt(int index, TPriority priority)
        {
            lock (LockingObject)
            {
                if (!this.IsInRange(index))
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }

                return SetItemPriority(index, priority);
            }
        }

        /// <summary>
        /// Gets priority of an item at specified index.
        /// </summary>
        /// <param name="index">Index of the item.</param>
        /// <returns>Priority of item at specified index.</returns>
        public TPriority GetPriorityAt(int index)
        {
            lock (LockingObject)
            {
                if (!this.IsInRange(index))
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }

                return Priorities[index];
            }
        }

        /// <summary>
        /// Tries to gets the priority of an item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="priority">The priority or default if failed.</param>
        /// <returns>True if succeeded. False if the item was not found.</returns>
        public bool TryGetPriority(TItem item, out TPriority priority)
        {
            lock (LockingObject)
            {
                var index = this.IndexOf(item);
                if (index >= 0)
                {
                    priority = Priorities[index];
                    return true;
                }

                priority = default(TPriority);
                return false;
            }
        }

        // *** METHODS OF OBSERVABLE COLLECTION ***

        /// <summary>
        /// Removes all items and their priorities from the collection.
        /// </summary>
        protected override void ClearItems()
        {
            lock (LockingObject)
            {
                Priorities.Clear();
                base.ClearItems();
            }
        }

        /// <summary>
        /// Removes the item at the specified index of the <see cref="LantavoPrioritizedCollection{TItem,TPriority}"/>
        /// </summary>
        /// <param name="index">The zero-based index of the item to remove.</param>
        protected override void RemoveItem(int index)
        {
            lock (LockingObject)
            {
                Priorities.RemoveAt(index);
                base.RemoveItem(index);
            }
        }

        /// <summary>
        /// Replaces the element at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the element to replace.</param>
        /// <param name="item">The new value for the element at the specified index. 
        /// The value can be null for reference types.</param>
        protected override void SetItem(int index, TItem item)
        {
            lock (LockingObject)
            {
                // Retrieve default priority
                Priorities[index] = DefaultPriorityOf(item);

                // Compute adjusted priority by existing items
                TPriority adjustedPriority = ComputeAdjustedPriority(index);

                // Set priority without Computing
                PrioritySetter(index, adjustedPriority);

                base.SetItem(index, item);
            }
        }

        /// <summary>
        /// Inserts an item into the collection at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which item should be inserted.</param>
        /// <param name="item">The object to insert. 
        /// The value can be null for reference types.</param>
        protected override void InsertItem(int index, TItem item)
        {
            lock (LockingObject)
            {
                // Derive the default priority from the item
                Priorities.Insert(index, DefaultPriorityOf(item));

                TPriority adjustedPriority = ComputeAdjustedPriority(index);

                PrioritySetter(index, adjustedPriority);

                base.InsertItem(index, item);
            }
        }

        /// <summary>
        /// Moves the item at the specified index to a new location in the collection.
        /// </summary>
        /// <param name="oldIndex">The zero-based index specifying the location of the item to be moved.</param>
        /// <param name="newIndex">The zero-based index specifying the new location of the item.</param>
        /// <exception cref="ArgumentOutOfRangeException">oldIndex or newIndex is out of range.</exception>
        protected override void MoveItem(int oldIndex, int newIndex)
        {
            lock (LockingObject)
            {
                if (!this.IsInRange(oldIndex)) { throw new ArgumentOutOfRangeException(nameof(oldIndex)); }
                if (!this.IsInRange(newIndex)) { throw new ArgumentOutOfRangeException(nameof(newIndex)); }

                CoreMoveItem(oldIndex, newIndex);
            }
        }

        /// <summary>
        /// Moves the item at the specified index to a new location in the collection, if the new index can be corrected.
        /// </summary>
        /// <param name="oldIndex">The zero-based index specifying the location of the item to be moved.</param>
        /// <param name="newIndex">The zero-based index specifying the new location of the item.</param>
        protected virtual void CoreMoveItem(int oldIndex, int newIndex)
        {
            if (newIndex == oldIndex) { return; }

            lock (LockingObject)
            {
                this.Priorities.Move(oldIndex, newIndex);

                TPriority adjustedPriority = ComputeAdjustedPriority(newIndex);

                PrioritySetter(newIndex, adjustedPriority);

                base.MoveItem(oldIndex, newIndex);
            }
        }

        /// <summary>
        /// Determines the position by priority math and insert or move item there.
        /// </summary>
        /// <param name="item">For inserting.</param>
        /// <param name="priority">To determine the position.</param>
        /// <param name="includeLikeAdd">Determines which position (see return value.)</param>
        /// <returns>Position of item entities or -1 if failed.</returns>
        protected virtual int IncludeItem(TItem item, TPriority priority, bool includeLikeAdd)
        {
            lock (LockingObject)
            {
                var include = includeLikeAdd ? this.Priorities.Count : 0;

                // Add priority of item, but do not use index setter here
                this.Priorities.Insert(include, priority);

                var carrent = ComputeNewIndex(include);

                // Resetting priority
                if (carrent != include)
                {
                    this.Priorities.RemoveAt(include);
                    this.Priorities.Insert(carrent, priority);
                }

                // Add item to collection
                base.InsertItem(carrent, item);

                return carrent;
            }
        }

        /// <summary>
        /// Moves item to position determined by priority math.
        /// </summary>
        /// <param name="index">Index of item to move.</param>
        /// <param name="priority">To determine the position.</param>
        /// <returns>New position of item or -1 if failed.</returns>
        protected virtual int SetItemPriority(int index, TPriority priority)
        {
            lock (LockingObject)
            {
                this.PrioritySetter(index, priority);

                var carrent = ComputeNewIndex(index);

                if (index != carrent)
                {
                    this.Priorities.Move(index, carrent);
                    base.MoveItem(index, carrent);
                }

                return carrent;
            }
        }

        private void PrioritySetter(int index, TPriority value)
        {
            this.Priorities[index] = value;
        }

        private TPriority ComputeAdjustedPriority(int index)
        {
            // Retrieve the item's priority
            var current = this.Priorities[index];

            var prevIndex = (index > 0 ? index - 1 : -1);
            var nextIndex = (index < (this.Priorities.Count - 1) ? index + 1 : -1);

            // Correct relative error (should not occur)
            if ((prevIndex != -1) && (nextIndex != -1) && (this.ComparePriorities(this.Priorities[prevIndex], this.Priorities[nextIndex]) < 0))
            {
                LantavoTracer.TraceThisCannotHappen("A lower priority occurs before a higher priority! priority[{0}]={1}, priority[{2}]={3}.", prevIndex, this.Priorities[prevIndex], nextIndex, this.Priorities[nextIndex]);
                var temp = nextIndex;
                nextIndex = prevIndex;
                prevIndex = temp;
            }

            TPriority result;

            if ((nextIndex != -1) && (this.ComparePriorities(current, this.Priorities[nextIndex])) < 0)
            {
                result = this.Priorities[nextIndex]; // Priority descending order
            }
            else if ((prevIndex != -1) && (this.ComparePriorities(this.Priorities[prevIndex], current)) < 0)
            {
                result = this.Priorities[prevIndex]; // Priority ascending order
            }
            else
            {
                result = current; // Correctly placed
            }
            return result;
        }

        private int ComputeNewIndex(int oldIndex)
        {
            // Get the priority
            var current = this.Priorities[oldIndex];

            // Get first space above and below
            var prevIndex = -1;
            var nextIndex = -1;

            for (var ii = 0; ii < this.Priorities.Count; ii++)
            {
                var compare = this.ComparePriorities(this.Priorities[ii], current);
                if (compare > 0)
                {
                    prevIndex = ii;
                }
                else if ((compare < 0) && (nextIndex == -1))
                {
                    nextIndex = ii;
                }
            }

            // Correct relative error (should not occur)
            if ((prevIndex != -1) && (nextIndex != -1) && (nextIndex < prevIndex))
            {
                LantavoTracer.TraceThisCannotHappen("A lower priority occurs before a higher priority! priority[{0}]={1}, priority[{2}]={3}.", prevIndex, this.Priorities[prevIndex], nextIndex, this.Priorities[nextIndex]);
                var temp = nextIndex;
                nextIndex = prevIndex;
                prevIndex = temp;
            }

            int result;

            if ((prevIndex != -1) && (oldIndex < prevIndex))
            {
                result = prevIndex; // Priority ascending order
            }
            else if ((nextIndex != -1) && (nextIndex < oldIndex))
            {
                result = nextIndex; // Priority descending order
            }
            else
            {
                result = oldIndex; // Correctly placed
            }
            return result;
        }
    }
}
