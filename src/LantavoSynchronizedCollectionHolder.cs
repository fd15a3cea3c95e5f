/*
 * Keeps a destination ObservableCollection that holds one converted item per element of a
 * read-only observable source, at the same index, and exposes it read-only as Items. Setting
 * SourceItems converts every element, runs the cleaner over the old pairs, moves the
 * CollectionChanged subscription to the new source and raises PropertyChanged; the instance's own
 * handler then snapshots the new source. After that, each source Add, Remove, Replace, Move or
 * Reset is replayed on the destination, removed pairs are cleaned and the snapshot is refreshed.
 * Because pairs share indices, a selected destination item can be mapped to its source element and
 * back. All collection work runs under one lock that the same thread may re-enter.
 */
namespace De.Lantavo.Common
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// A binding helper keeping a destination collection synchronized with a source collection.
    /// </summary>
    /// <typeparam name="TSource">The type of the source items.</typeparam>
    /// <typeparam name="TDestination">The type of the destination items.</typeparam>
    public class LantavoSynchronizedCollectionHolder<TSource, TDestination> : INotifyPropertyChanged
    {
        /// <summary>
        /// Creates a new instance of the class <see cref="LantavoSynchronizedCollectionHolder{TSource, TDestination}"/>.
        /// </summary>
        /// <param name="convertThere">Method to convert from source collection to destination collection.</param>
        /// <param name="cleanBoth">Method to clear the elelment in the collections.</param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="convertThere"/> is null or
        /// <paramref name="cleanBoth"/> is null.
        /// </exception>
        public LantavoSynchronizedCollectionHolder(
            Func<TSource, TDestination> convertThere, 
            Action<TSource, TDestination> cleanBoth)
        {
            // Both delegates are required up front because conversion runs for every added element
            // and cleaning for every removed pair; a null would otherwise only fail later inside
            // an event handler.
            if (convertThere == null)
            {
                throw new ArgumentNullException(nameof(convertThere));
            }

            if (cleanBoth == null)
            {
                throw new ArgumentNullException(nameof(cleanBoth));
            }
                        
            // The converter is used both for the full conversion when a source is set and for each
            // added or replacing element afterwards.
            this._sourceConverter = convertThere;
            this._originalCleaner = cleanBoth;
            // Wraps the same cleaner so it takes the destination item first and the source value
            // second.
            this._interchangedCleaner = (d, s) => cleanBoth(s, d);

            // Subscribing to its own event is what refreshes the source snapshot after SourceItems
            // changes, so it has to happen before any collection is set.
            this.PropertyChanged += this.This_PropertyChanged;
        }

        /// <summary>
        /// An object for locking this instance for threadsafety.
        /// </summary>
        private readonly object _syncLock = new object();

        /// <summary>
        /// Method to convert from source collection to destination collection.
        /// </summary>
        private readonly Func<TSource, TDestination> _sourceConverter;

        /// <summary>
        /// Method to clear the elelment in the collections.
        /// </summary>
        private readonly Action<TSource, TDestination> _originalCleaner;

        /// <summary>
        /// Method to clear the elelment in the collections with source and destination swapped.
        /// </summary>
        private readonly Action<TDestination, TSource> _interchangedCleaner;
        
        /// <summary>
        /// <c>true</c> during a synchronization operation, otherwise <c>false</c>.
        /// </summary>
        private bool _isSynchronizing = false;

        /// <summary>
        /// Copy of the source collection to know, what was removed.
        /// </summary>
        private ObservableCollection<TSource> _sourceCollectionBackup;

        /// <summary>
        /// Copy of the destination collection to know, what was removed. Maybe after target collection was reset.
        /// </summary>
        private ObservableCollection<TDestination> _destinationCollectionBackup;

        /// <summary>
        /// Backing store of the property <see cref="SourceItems"/>.
        /// </summary>
        private ReadOnlyObservableCollection<TSource> _sourceCollection = null;

        /// <summary>
        /// Backing store of the property <see cref="Items"/>.
        /// </summary>
        private ObservableCollection<TDestination> _destinationCollection = null;

        /// <summary>
        /// Backing store of the property <see cref="SelectedItem"/>.
        /// </summary>
        private TDestination _destinationSelection;

        /// <summary>
        /// The source collection.
        /// </summary>
        public ReadOnlyObservableCollection<TSource> SourceItems
        {
            get
            {
                return this._sourceCollection;
            }

            set
            {
                // The reference check means reassigning the same source instance does nothing,
                // while a different instance with equal contents still rebuilds and reconverts
                // every item.
                lock (this._syncLock)
                {
                    if (this._sourceCollection != value)
                    {
                        // Runs inside the lock. The PropertyChanged events it raises are handled
                        // by This_PropertyChanged, which takes the same lock again on this thread;
                        // C# lock allows that re-entry.
                        this.ReplaceCollectionsBySource(value);
                    }
                }
            }
        }

        /// <summary>
        /// The destination collection. The Getter always returns the same value. Only setting
        /// <see cref="SourceItems"/> to a different value an invoke <see cref="OnPropertyChanged(string)"/> triggers changing of this property.
        /// </summary>
        public ReadOnlyObservableCollection<TDestination> Items { get; private set; }

        /// <summary>
        /// The selected item in the destination collection.
        /// </summary>
        public TDestination SelectedItem
        {
            get
            {
                return this._destinationSelection;
            }

            set
            {
                // The setter takes no lock and compares with the default equality comparer for
                // TDestination. An item equal to the current one by Equals, even if it is a
                // different reference, raises nothing.
                if (!DestinationEquals(this._destinationSelection, value))
                {
                    this._destinationSelection = value;
                    this.OnPropertyChanged(nameof(SelectedItem));
                }
            }
        }
                
        /// <summary>
        /// Sets the <see cref="SelectedItem"/> corresponding <paramref name="value"/> from the source collection.
        /// </summary>
        /// <param name="value">The item for which the <see cref="SelectedItem"/> has to be corresponding.</param>
        /// <remarks>
        /// If the given value does not exist in the assigned source collection, SelectedItem is
        /// assigned the default value of <typeparamref name="TDestination"/>.
        /// </remarks>
        public void SetSelectedItemViaSourceItem(TSource value)
        {
            // The lock keeps the handler or another thread from swapping or editing the
            // collections between the IndexOf search and the indexer read.
            lock (this._syncLock)
            {
                TDestination itemCorrespondingToValue;
                // The return value is ignored. On a miss, or when either collection is null, the
                // out value is default(TDestination), so the selection is cleared, for example to
                // null for a reference type.
                TryGetCorrespondingItem(value, out itemCorrespondingToValue, _sourceCollection, _destinationCollection, "source", "destination");
                this.SelectedItem = itemCorrespondingToValue;
            }
        }

        /// <summary>
        /// Sets the <see cref="SelectedItem"/> corresponding <paramref name="value"/> from the source collection.
        /// </summary>
        /// <param name="value">The item for which the <see cref="SelectedItem"/> has to be corresponding.</param>
        /// <param name="forceSet">Whether the <see cref="SelectedItem"/> should be set even if no corresponding item could be found,
        /// in which case <paramref name="fallback"/> is set.</param>
        /// <param name="fallback">The item to set if no corresponding item could be found.</param>
        /// <returns>Whether the <see cref="SelectedItem"/> has been set to the corresponding item.</returns>
        public bool TrySetSelectedItemViaSourceItem(TSource value, bool forceSet, TDestination fallback)
        {
            lock (this._syncLock)
            {
                TDestination itemCorrespondingToValue;
                // A hit selects the item at the source element's index; for example, if value is
                // source[2], the selection becomes Items[2].
                if (TryGetCorrespondingItem(value, out itemCorrespondingToValue, _sourceCollection, _destinationCollection, "source", "destination"))
                {
                    this.SelectedItem = itemCorrespondingToValue;
                    return true;
                }
                else
                {
                    // Without forceSet, a miss leaves the previous selection in place. With
                    // forceSet the fallback is selected, yet the method still returns false
                    // because no match was found.
                    if (forceSet)
                    {
                        this.SelectedItem = fallback;
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }                
            }
        }

        /// <summary>
        /// Gets the <see cref="SourceItems"/> element corresponding to <see cref="SelectedItem"/>.
        /// </summary>
        /// <param name="value">Receives the corresponding item of the source collection.</param>
        /// <returns><c>true</c>, if <see cref="SelectedItem"/> was set to a non-<c>null</c> value that is an element of
        /// the source collection, otherwise <c>false</c>.</returns>
        public bool TryGetSourceItemFromSelectedItem(out TSource value)
        {
            lock (this._syncLock)
            {
                // The same lookup with the roles swapped: IndexOf on the destination finds the
                // selection's index, and the source element at that index is returned. A null or
                // absent selection gives false and default.
                return TryGetCorrespondingItem(SelectedItem, out value, _destinationCollection, _sourceCollection, "destination", "source");
            }
        }

        /// <summary>
        /// Sets the source and destination items to <c>null</c>.
        /// </summary>
        public void Cleanup()
        {
            lock (this._syncLock)
            {
                // Passing null cleans every current pair, unsubscribes from the source, sets
                // SourceItems and Items to null and raises both change events. That also sets the
                // source snapshot to null.
                this.ReplaceCollectionsBySource(null);
            }
        }

        /// <summary>
        /// Makes a copy of the current source collection and holds it in the field <see cref="_sourceCollectionBackup"/>.
        /// </summary>
        private void BackupSourceCollection()
        {
            // The copy is a separate collection, so later source changes do not reach it.
            // SourceCollection_CollectionChanged passes it to ApplyOperation as the state from
            // before the current change.
            this._sourceCollectionBackup = this._sourceCollection == null
                ? null
                : new ObservableCollection<TSource>(this._sourceCollection);
        }

        /// <summary>
        /// Makes a copy of the current destination collection and holds it in the field <see cref="_destinationCollectionBackup"/>.
        /// </summary>
        private void BackupDestinationCollection()
        {
            this._destinationCollectionBackup = this._destinationCollection == null
                ? null
                : new ObservableCollection<TDestination>(this._destinationCollection);
        }

        /// <summary>
        /// Sets the source collection and synchronizes the destination collection.
        /// </summary>
        /// <param name="source">The new source collection which may be null.</param>
        private void ReplaceCollectionsBySource(ReadOnlyObservableCollection<TSource> source)
        {
            ObservableCollection<TDestination> destination;
            // A null source gives a null destination, which is how Cleanup detaches everything.
            if (source == null)
            {
                destination = null;
            }
            else
            {
                // Every source element is converted now, in source order, so destination[i] is
                // always the conversion of source[i]. The ObservableCollection constructor
                // enumerates the Select, so a converter exception propagates before any field
                // changes.
                destination = new ObservableCollection<TDestination>(source.Select(x => this._sourceConverter(x)));
            }

            // Both flags are taken before the fields change. The destination is always a new
            // collection, so destinationCollectionChanged is false only when the old and new
            // destinations are both null.
            bool sourceCollectionChanged = this._sourceCollection != source;
            bool destinationCollectionChanged = this._destinationCollection != destination;

            // Clean and unsubscribe while the fields still refer to the old pair, then swap, then
            // subscribe to the new source. Reversing this order would clean the new items and
            // leave the handler attached to the old source.
            this.PrepareCollections(true);

            this._sourceCollection = source;
            this._destinationCollection = destination;
            // Items is reassigned on every source change, so bindings must follow the Items change
            // event rather than keep the old wrapper.
            if (this._destinationCollection == null)
            {                
                Items = null;
            }
            else
            {
                // Items wraps the live destination, so later replayed changes show through it
                // without a new Items instance.
                Items = new ReadOnlyObservableCollection<TDestination>(this._destinationCollection);
            }

            this.PrepareCollections(false);

            // The events are raised only after the new state is fully in place, so
            // This_PropertyChanged snapshots the new source.
            if (sourceCollectionChanged)
            {
                this.OnPropertyChanged(nameof(SourceItems));
            }

            if (destinationCollectionChanged)
            {
                this.OnPropertyChanged(nameof(Items));
            }
        }

        /// <summary>
        /// Decouples or couples <see cref="_sourceCollection"/> and the collection changed handler.
        /// </summary>
        /// <param name="cleanCollections">Whether to clean collections and decouple the handler; otherwise the handler is coupled.</param>
        private void PrepareCollections(bool cleanCollections)
        {
            // When both collections exist, the old pairs are cleaned before detaching. When only
            // the source exists, only the subscription moves. A lone destination needs nothing,
            // and the both-null case has no action. CheckAndActOnCollections also traces a count
            // mismatch or a one-sided null.
            CheckAndActOnCollections(_sourceCollection, _destinationCollection, "source", "destination"
                , // actionWhenBothCollectionsNotNull
                () =>
                {
                    if (cleanCollections)
                    {
                        // Cleaning runs before detaching, on the old pair. The casts below are
                        // needed because ReadOnlyObservableCollection exposes CollectionChanged
                        // publicly only through INotifyCollectionChanged.
                        ExecuteCleaner(_sourceCollection, _destinationCollection, _originalCleaner);
                        ((System.Collections.Specialized.INotifyCollectionChanged)this._sourceCollection).CollectionChanged -= this.SourceCollection_CollectionChanged;
                    }
                    else
                    {
                        ((System.Collections.Specialized.INotifyCollectionChanged)this._sourceCollection).CollectionChanged += this.SourceCollection_CollectionChanged;
                    }
                }
                , // actionWhenOnlyValueCollectionNotNull
                () =>
                {
                    // Only the subscription moves here; without a destination there are no pairs
                    // to clean.
                    if (cleanCollections)
                    {
                        ((System.Collections.Specialized.INotifyCollectionChanged)this._sourceCollection).CollectionChanged -= this.SourceCollection_CollectionChanged;
                    }
                    else
                    {
                        ((System.Collections.Specialized.INotifyCollectionChanged)this._sourceCollection).CollectionChanged += this.SourceCollection_CollectionChanged;
                    }
                }
                , // actionWhenOnlyItemCollectionNotNull
                () =>
                {
                }
                , // actionWhenBothCollectionsNull
                null);                        
        }
        
        /// <summary>
        /// Cleans the items of the source and destination collections.
        /// </summary>
        private static void CleanCollections<TValue, TItem>(
            IReadOnlyCollection<TValue> sourceCollection, 
            ObservableCollection<TItem> destinationCollection, 
            string valueString,
            string itemString,
            Action<TValue, TItem> cleaner)
        {
            // Used for Reset: pairs are cleaned only when both collections exist, and a null side
            // only produces a trace.
            CheckAndActOnCollections(sourceCollection, destinationCollection, valueString, itemString,
                () =>
                {
                    // Runs after any count-mismatch trace, so collections of different lengths are
                    // still cleaned as far as they go.
                    ExecuteCleaner(sourceCollection, destinationCollection, cleaner);                    
                },
                null,
                null,
                null);
        }

        /// <summary>
        /// Executes the cleaner action for each item from <paramref name="sourceCollection"/> and <paramref name="destinationCollection"/>.
        /// </summary>
        /// <typeparam name="TValue">The type of the source collection's elements.</typeparam>
        /// <typeparam name="TItem">The type of the destination collection's elements.</typeparam>
        /// <param name="sourceCollection">The source collection.</param>
        /// <param name="destinationCollection">The destination collection.</param>
        /// <param name="cleaner">The cleaning action.</param>
        private static void ExecuteCleaner<TValue, TItem>(
            IReadOnlyCollection<TValue> sourceCollection,            
            ObservableCollection<TItem> destinationCollection,
            Action<TValue, TItem> cleaner)
        {
            // Pairs are matched by index up to the shorter count, and leftovers on either side get
            // default as their partner. For example, 3 source and 2 destination items give
            // cleaner(s0,d0), cleaner(s1,d1), cleaner(s2,default), so the cleaner must accept a
            // default argument on either side.
            int minCount = Math.Min(sourceCollection.Count, destinationCollection.Count);

            for (int i = 0; i < minCount; ++i)
            {
                cleaner(sourceCollection.ElementAt(i), destinationCollection[i]);
            }

            // Source elements without a destination partner are still cleaned, with default as
            // their destination item.
            for (int i = minCount; i < sourceCollection.Count; ++i)
            {
                cleaner(sourceCollection.ElementAt(i), default(TItem));
            }

            for (int i = minCount; i < destinationCollection.Count; ++i)
            {
                // Destination items without a source partner are cleaned with default as their
                // source value.
                cleaner(default(TValue), destinationCollection[i]);
            }  
        }

        /// <summary>
        /// Tests whether the collection event <paramref name="e"/> belongs to an operation
        /// that can be applied by the method <see cref="ApplyOperation{TValue, TItem}(System.Collections.Specialized.NotifyCollectionChangedEventArgs, IReadOnlyCollection{TValue}, ObservableCollection{TItem}, string, string, Func{TValue, TItem}, Action{TValue, TItem})"/>.
        /// </summary>
        /// <param name="e">The event.</param>
        /// <returns><c>true</c>, if it is applicable, otherwise <c>false</c>.</returns>
        private static bool IsOperationApplicable(
            System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // The result only feeds the failure trace in ApplyOperation; no operation is skipped
            // because of it. A null event is reported as not applicable.
            bool result = false;

            if (e != null)
            {
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    {
                        // Add and Remove need their item list and a non-negative starting index,
                        // the same conditions the add and remove helpers check before touching the
                        // destination.
                        result = e.NewItems != null && e.NewStartingIndex >= 0;
                        break;
                    }
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    {
                        result = e.OldItems != null && e.OldStartingIndex >= 0;
                        break;
                    }
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
                    {
                        // Replace is applicable only when the old and new ranges start at the same
                        // index, which is what ApplyOperationReplace requires.
                        result = e.OldItems != null && e.NewItems != null && e.OldStartingIndex >= 0 && e.NewStartingIndex >= 0 && e.OldStartingIndex == e.NewStartingIndex;
                        break;
                    }
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
                    {
                        // Move also requires equal counts and the same elements in the same order
                        // in both lists. The == operator here compares object references.
                        result = e.OldItems != null && e.NewItems != null && e.OldItems.Count == e.NewItems.Count && e.OldStartingIndex >= 0 && e.NewStartingIndex >= 0;
                        if (result)
                        {
                            for (int i = 0; i < e.OldItems.Count; ++i)
                            {
                                result = result && e.OldItems[i] == e.NewItems[i];
                            }
                        }
                        break;
                    }
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                    {
                        // Reset carries no item lists, so it is always applicable.
                        result = true;
                        break;
                    }
                    default:
                    {
                        break;
                    }
                }
            }

            return result;
        }
        
        /// <summary>
        /// Applies the collection event <paramref name="e"/> to the collection <paramref name="destinationCollection"/>
        /// and expects it to be the corresponding collection to <paramref name="sourceCollection"/>. 
        /// </summary>
        /// <typeparam name="TValue">The type of the source items.</typeparam>
        /// <typeparam name="TItem">The type of the destination items.</typeparam>
        /// <param name="e">The collection event to apply. Must not be <c>null</c>.</param>
        /// <param name="sourceCollection">The source collection.</param>
        /// <param name="destinationCollection">The destination collection. Must not be <c>null</c>.</param>
        /// <param name="valueString">String representation of the value, used for throwing meaningful <see cref="ArgumentException"/>s.</param>
        /// <param name="itemString">String representation of the item, used for throwing meaningful <see cref="ArgumentException"/>s.</param>
        /// <param name="converter">The converter converting from <typeparamref name="TValue"/> to <typeparamref name="TItem"/>. Must not be <c>null</c>.</param>
        /// <param name="cleaner">
        /// The cleaner used to clean objects, i.e. get rid of causes of a memory leaks and maybe dispose them. 
        /// Must not be <c>null</c>.
        /// </param>
        private static void ApplyOperation<TValue, TItem>(
            System.Collections.Specialized.NotifyCollectionChangedEventArgs e, 
            IReadOnlyCollection<TValue> sourceCollection,
            ObservableCollection<TItem> destinationCollection,
            string valueString,
            string itemString,
            Func<TValue, TItem> converter, 
            Action<TValue, TItem> cleaner)
        {
            // With no destination there is nothing to mirror, and the event is dropped without a
            // trace.
            if (destinationCollection == null)
            {
                return;
            }

            // Any failure is traced and rethrown to the collection-changed handler, which traces
            // it again and swallows it.
            try
            {
                // The helpers trace and skip events that lack item lists or carry negative
                // indices, so only a Move with unequal counts or a bad index in the destination
                // throws from here.
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    {
                        ApplyOperationAdd(e, destinationCollection, converter);
                        break;
                    }
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    {
                        ApplyOperationRemove<TValue, TItem>(e, destinationCollection, cleaner);
                        break;
                    }
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
                    {
                        ApplyOperationReplace(e, destinationCollection, converter, cleaner);
                        break;
                    }
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
                    {
                        // Move needs no converter or cleaner because the same converted items only
                        // change position.
                        ApplyOperationMove(e, destinationCollection);
                        break;
                    }
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                    {
                        // Reset cleans using the sourceCollection argument, which the handler
                        // fills with the snapshot taken before the reset; by the time Reset is
                        // raised, the live source already holds its new state. After cleaning,
                        // every destination item is removed.
                        CleanCollections(sourceCollection, destinationCollection, valueString, itemString, cleaner);
                        destinationCollection.Clear();                        

                        break;
                    }
                    default:
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The message records whether e was null and whether IsOperationApplicable accepts
                // it, which separates a malformed event from a failing converter or cleaner.
                LantavoTracer.TraceThisCannotHappen(
                    LantavoTracer.Format("Applying the operation from the {0} e failed.", typeof(System.Collections.Specialized.NotifyCollectionChangedEventArgs).Name),                                            
                    LantavoTracer.Format("e is {0}null. e is {1}applicable.", e == null ? "" : "not ", IsOperationApplicable(e) ? "" : "not "),
                    LantavoTracer.Format("Exception: {0}", ex.MessageAndType()));
                                
                // throw; rethrows the same exception with its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Applies the move operation in the collection part of <paramref name="e"/> to the collection
        /// <paramref name="itemCollection"/>.
        /// </summary>
        /// <typeparam name="TItem">The type of the items of the collection <paramref name="itemCollection"/>.</typeparam>
        /// <param name="e">The collection event to apply. Must not be <c>null</c>.</param>
        /// <param name="itemCollection">The collection to apply the operation to. Must not be <c>null</c>.</param>
        /// <exception cref="ArgumentException">OldItems and NewItems have a different number of elements.</exception>
        private static void ApplyOperationMove<TItem>(
            System.Collections.Specialized.NotifyCollectionChangedEventArgs e, 
            ObservableCollection<TItem> itemCollection)            
        {            
            // Checked before any move, so a malformed event changes nothing; ApplyOperation traces
            // the exception and rethrows it.
            if (e.OldItems.Count != e.NewItems.Count)
            {
                throw new ArgumentException(
                    LantavoNewToolsPortable.ExceptionFormat("OldItems and NewItems have different number of elements (namely {1} and {2}; action: {0}).",
                    e.Action, e.OldItems.Count, e.NewItems.Count), nameof(e));
            }

            if (e.NewStartingIndex >= 0 && e.OldStartingIndex >= 0)
            {
                // With the collection having (a) depleted itself of the moved elements first and 
                // (b) in that place inserted new ones subsequently:

                // (1) If the new elements are inserted such that they will be located before the old ones with
                // invenable indices, then: The element after the last moved element (as they were located before the move operation)
                // will have the index of 'NewStartingIndex + New.Count', thus we have to remove from the collection in ascending order

                // (2) On the contrary, if they are located after the old ones, then the element right before the first
                // moved element will have the 'NewStartingIndex - 1', thus we have to remove from the collection in descending order

                if (e.NewStartingIndex != e.OldStartingIndex)
                {
                    // Moving two items from index 5 to 2 runs Move(5,2) then Move(6,3), and each
                    // step places the next item right after the previous one. Moving them from 2
                    // to 5 runs Move(3,6) then Move(2,5), so the later item is placed first and
                    // the earlier one lands before it. Equal indices need no moves.
                    if (e.OldStartingIndex >= e.NewStartingIndex)
                    {                        
                        // (1):
                        for (int j = 0; j < e.OldItems.Count; ++j)
                        {                            
                            itemCollection.Move(e.OldStartingIndex + j, e.NewStartingIndex + j);
                        }
                    }
                    else
                    {                        
                        // (2):
                        for (int j = e.OldItems.Count - 1; j >= 0; --j)
                        {                            
                            itemCollection.Move(e.OldStartingIndex + j, e.NewStartingIndex + j);
                        }
                    }
                }
            }
            else
            {
                // Negative indices leave the destination unchanged; the event is only traced.
                LantavoTracer.TraceWarning(
                    "{0} failed: {1} -> {2}",
                    e.Action.ToString(),
                    e.OldStartingIndex,
                    e.NewStartingIndex);
            }                                   
        }
                
        /// <summary>
        /// Applies the remove operation in the collection part of <paramref name="e"/> to the collection
        /// <paramref name="itemCollection"/> after cleaning the removed items
        /// using <paramref name="cleaner"/>.
        /// </summary>
        /// <typeparam name="TValue">The type of the values passed by the collection event.</typeparam>
        /// <typeparam name="TItem">The type of the items of the collection <paramref name="itemCollection"/>.</typeparam>
        /// <param name="e">The collection event to apply. Must not be <c>null</c>.</param>
        /// <param name="itemCollection">The collection to apply the operation to. Must not be <c>null</c>.</param>
        /// <param name="cleaner">The cleaner used to clean the removed items prior to removing them. Must not be <c>null</c>.</param>
        /// <exception cref="ArgumentOutOfRangeException">Collection has too many elements.</exception>
        private static void ApplyOperationRemove<TValue, TItem>(
            System.Collections.Specialized.NotifyCollectionChangedEventArgs e,
            ObservableCollection<TItem> itemCollection,
            Action<TValue, TItem> cleaner)
        {            
            // A missing item list or a negative index is traced and skipped, leaving the
            // destination untouched.
            if (e.OldItems != null)
            {
                if (e.OldStartingIndex >= 0)
                {
                    // Cleaning runs first, while the removed destination items are still at
                    // OldStartingIndex onward, pairing each removed source value with its
                    // converted item.
                    CleanOldItems(e.OldStartingIndex, e.OldItems, itemCollection, cleaner);

                    // Working from last index to first(!) index ensures that the modification of the base collections works as a kind of cascade.
                    for (int j = e.OldItems.Count - 1; j >= 0; --j)
                    {
                        // Removing from the highest index down keeps the lower indices still to be
                        // removed valid; for example, removing 2 items at index 4 deletes index 5,
                        // then index 4.
                        itemCollection.RemoveAt(e.OldStartingIndex + j);
                    }
                }
                else
                {
                    // A Remove without a starting index cannot be located in the destination, so
                    // it is traced and skipped.
                    LantavoTracer.TraceWarning(
                        "{0} failed: {1}, {2}",
                        e.Action,
                        e.OldItems.Count,
                        e.OldStartingIndex);
                }
            }
            else
            {
                LantavoTracer.TraceWarning(                        
                    "{0} failed: <na>, {1}",
                    e.Action,                        
                    e.OldStartingIndex);
            }                        
        }

        /// <summary>
        /// Applies the add operation in the collection part of <paramref name="e"/> to the collection
        /// <paramref name="itemCollection"/>, i.e. to <paramref name="itemCollection"/> insert the items
        /// of the collection <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs.NewItems"/> of <paramref name="e"/>
        /// after having converted each item using <paramref name="converter"/>.
        /// </summary>
        /// <typeparam name="TValue">The type of the values passed by the collection event.</typeparam>
        /// <typeparam name="TItem">The type of the items of the collection <paramref name="itemCollection"/>.</typeparam>
        /// <param name="e">The collection event to apply. Must not be <c>null</c>.</param>
        /// <param name="itemCollection">The collection to apply the operation to. Must not be <c>null</c>.</param>
        /// <param name="converter">The converter used to converting <see cref="TValue"/>-s to <see cref="TItem"/>-s. Must not be <c>null</c>.</param>
        private static void ApplyOperationAdd<TValue, TItem>(
            System.Collections.Specialized.NotifyCollectionChangedEventArgs e,
            ObservableCollection<TItem> itemCollection,
            Func<TValue, TItem> converter)            
        {
            if (e.NewItems != null)
            {
                if (e.NewStartingIndex >= 0)
                {
                    // All new items are converted before any insertion, so a converter exception
                    // leaves the destination unchanged.
                    System.Collections.Generic.IList<TItem> newItems = GetNewItems(e.NewItems, converter);

                    for (int j = 0; j < newItems.Count; ++j)
                    {
                        // Inserting at consecutive positions from NewStartingIndex keeps the order
                        // of NewItems; for example, 2 items added at index 3 land at indices 3 and
                        // 4.
                        itemCollection.Insert(e.NewStartingIndex + j, newItems[j]);
                    }
                }
                else
                {
                    LantavoTracer.TraceWarning(
                        "Add failed: {0}, {1}",
                        e.NewItems.Count,
                        e.NewStartingIndex);
                }
            }
            else
            {
                LantavoTracer.TraceWarning(
                    "Add failed: <na>, {0}",                    
                    e.NewStartingIndex);
            }                        
        }

        /// <summary>
        /// Applies the replace operation in the collection part of <paramref name="e"/> to the collection
        /// <paramref name="itemCollection"/> after cleaning away the replaced items
        /// in <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs.OldItems"/> using the cleaner <paramref name="cleaner"/>,
        /// i.e. for each old index i the old item is replaced with the item of the corresponding converted new item at i.
        /// </summary>
        /// <typeparam name="TValue">The type of the values passed by the collection event.</typeparam>
        /// <typeparam name="TItem">The type of the items of the collection <paramref name="itemCollection"/>.</typeparam>
        /// <param name="e">The collection event to apply. Must not be <c>null</c>.</param>
        /// <param name="itemCollection">The collection to apply the operation to. Must not be <c>null</c>.</param>
        /// <param name="converter">The converter used to convert the new values. Must not be <c>null</c>.</param>
        /// <param name="cleaner">The cleaner used to clean the replaced items prior to removing them. Must not be <c>null</c>.</param>
        /// <exception cref="ArgumentOutOfRangeException">Collection has too many elements.</exception>
        private static void ApplyOperationReplace<TValue, TItem>(
            System.Collections.Specialized.NotifyCollectionChangedEventArgs e,
            ObservableCollection<TItem> itemCollection,
            Func<TValue, TItem> converter,
            Action<TValue, TItem> cleaner)
        {            
            // Only events whose old and new ranges start at the same index are accepted; anything
            // else is traced and ignored.
            if (e.NewItems != null && e.OldItems != null && e.NewStartingIndex >= 0 && e.OldStartingIndex >= 0 && e.NewStartingIndex == e.OldStartingIndex)
            {
                // The old items are cleaned while still in place, before anything overwrites them.
                CleanOldItems(e.OldStartingIndex, e.OldItems, itemCollection, cleaner);

                var newItems = GetNewItems(e.NewItems, converter);                                

                // Example: 3 old items at index 2 replaced by 1 new item gives 1 replacement at
                // index 2, removes indices 4 and then 3, and inserts nothing. 1 old item replaced
                // by 3 new items replaces index 2 and inserts the other two at indices 3 and 4.
                int numberOfReplacings = Math.Min(newItems.Count, e.OldItems.Count);
                int startOfReplacing = e.NewStartingIndex;
                int numberOfRemovings = e.OldItems.Count - numberOfReplacings;
                int numberOfInsertings = newItems.Count - numberOfReplacings;
                int afterReplacing = startOfReplacing + numberOfReplacings;

                // ReplacingLoop
                for (int j = 0; j < numberOfReplacings; ++j)
                {                    
                    // Indexer assignment replaces in place, so each position raises a single
                    // Replace notification from the destination.
                    itemCollection[startOfReplacing + j] = newItems[j];
                }

                // RemovingLoop                
                for (int j = numberOfRemovings - 1; j >= 0; --j)
                {                    
                    // Descending removal keeps the indices still to be removed valid, as in the
                    // remove case.
                    itemCollection.RemoveAt(afterReplacing + j);
                }

                // InsertingLoop
                for (int j = 0; j < numberOfInsertings; ++j)
                {
                    // Extra new items go right after the replaced range, keeping the order of
                    // NewItems.
                    itemCollection.Insert(afterReplacing + j, newItems[numberOfReplacings + j]);
                }                                 
            }
            else
            {
                // Counts are formatted with the invariant culture, so the trace reads the same in
                // every culture.
                LantavoTracer.TraceWarning(
                    "{0} failed: {1}, {2} -> {3}, {4}", 
                    e.Action.ToString(), 
                    e.OldItems != null ? e.OldItems.Count.ToString(System.Globalization.CultureInfo.InvariantCulture) : "<na>", 
                    e.OldStartingIndex,
                    e.NewItems != null ? e.NewItems.Count.ToString(System.Globalization.CultureInfo.InvariantCulture) : "<na>",
                    e.NewStartingIndex);
            }                        
        }

        /// <summary>
        /// Gets the list of items converted from the values in the collection <paramref name="valueList"/>
        /// using the converter <paramref name="converter"/>.
        /// </summary>
        /// <typeparam name="TValue">The type of the values of the collection <paramref name="valueList"/>.</typeparam>
        /// <typeparam name="TItem">The type of the converted items.</typeparam>
        /// <param name="valueList">The collection whose values are to be converted. Must not be <c>null</c>.</param>
        /// <param name="converter">The converter to convert to <see cref="TItem"/>. Must not be <c>null</c>.</param>
        /// <returns>The requested list.</returns>
        private static System.Collections.Generic.IList<TItem> GetNewItems<TValue, TItem>(
            System.Collections.IList valueList,
            Func<TValue, TItem> converter)
        {
            // Conversion fills an array sized up front. Each element is cast from object to
            // TValue, so an element of another type throws InvalidCastException.
            TItem[] result = new TItem[valueList.Count];
            for (int i = 0; i < valueList.Count; ++i)
            {
                TValue oldValue = (TValue)valueList[i];
                TItem converted = converter(oldValue);
                result[i] = converted;
            }

            // The array is returned as IList, so callers can index it but not add to it.
            return result;
        }

        /// <summary>
        /// Cleans all items of <paramref name="itemCollection"/> relating to the items of the collection <paramref name="valueList"/>
        /// using the cleaner <paramref name="cleaner"/>.
        /// </summary>
        /// <typeparam name="TValue">The type of the values of the collection <paramref name="valueList"/>.</typeparam>
        /// <typeparam name="TItem">The type of the items of <paramref name="itemCollection"/>.</typeparam>
        /// <param name="startingIndex">The starting element index to modify in <paramref name="itemCollection"/>.</param>
        /// <param name="valueList">The collection whose values are to be cleaned. Must not be <c>null</c>.</param>
        /// <param name="itemCollection">The item collection to clean. Must not be <c>null</c>.</param>
        /// <param name="cleaner">The cleaner providing the cleaning method. Must not be <c>null</c>.</param>
        private static void CleanOldItems<TValue, TItem>(
            int startingIndex,
            System.Collections.IList valueList, 
            ObservableCollection<TItem> itemCollection, 
            Action<TValue, TItem> cleaner)            
        {            
            // Pairs OldItems[j] with the destination item at startingIndex + j, so it must run
            // before those items are removed or overwritten. The indexer throws
            // ArgumentOutOfRangeException if the destination is too short.
            for (int j = 0; j < valueList.Count; ++j)
            {                     
                var templateValue = (TValue)valueList[j];
                var targetB = itemCollection[startingIndex + j];

                // The cleaner receives the removed source value and its converted item together,
                // so it can undo whatever was set up for that pair.
                cleaner(templateValue, targetB);
            }            
        }

        /// <summary>
        /// Checks whether <paramref name="valueCollection"/> and <paramref name="itemCollection"/> are both not <c>null</c> and
        /// has the same number of elements.
        /// </summary>
        /// <typeparam name="TValue">The type of the elements of <paramref name="valueCollection"/>.</typeparam>
        /// <typeparam name="TItem">The type of the elements of <paramref name="itemCollection"/>.</typeparam>
        /// <param name="valueCollection">The source collection. May be <c>null</c>.</param>
        /// <param name="itemCollection">The destination collection. May be <c>null</c>.</param>
        /// <param name="valueString">The string denoting the source collection.</param>
        /// <param name="itemString">The string denoting the destination collection.</param>
        /// <param name="actionWhenBothCollectionsNotNull">Action to do when both collections are not null.</param>
        /// <param name="actionWhenOnlyValueCollectionNotNull">Action to do when only the source collection is not null.</param>
        /// <param name="actionWhenOnlyItemCollectionNotNull">Action to do when only the destination collection is not null.</param>
        /// <param name="actionWhenBothCollectionsNull">Action to do when both collections are null.</param>
        private static void CheckAndActOnCollections<TValue, TItem>(
            IEnumerable<TValue> valueCollection, 
            IEnumerable<TItem> itemCollection,
            string valueString,
            string itemString,
            Action actionWhenBothCollectionsNotNull,
            Action actionWhenOnlyValueCollectionNotNull,
            Action actionWhenOnlyItemCollectionNotNull,
            Action actionWhenBothCollectionsNull)
        {
            // A count mismatch is only traced; the action still runs on collections of different
            // lengths.
            if (valueCollection != null && itemCollection != null)
            {
                if (valueCollection.Count() != itemCollection.Count())
                {
                    LantavoTracer.TraceThisCannotHappen("The {0} collection has {2} elements, but the {1} collection has {3} elements.", valueString, itemString, valueCollection.Count(), itemCollection.Count());
                }

                // Every action is optional; a null action skips the branch after its trace.
                if (actionWhenBothCollectionsNotNull != null)
                {
                    actionWhenBothCollectionsNotNull();
                }
            }
            else if (valueCollection != null)
            {
                // The arguments are passed item-first, so the message names the null collection
                // first.
                LantavoTracer.TraceThisCannotHappen("The {0} collection is null, but the {1} collection is not null.", itemString, valueString);

                if (actionWhenOnlyValueCollectionNotNull != null)
                {
                    actionWhenOnlyValueCollectionNotNull();
                }
            }
            else if (itemCollection != null)
            {
                LantavoTracer.TraceThisCannotHappen("The {0} collection is null, but the {1} collection is not null.", valueString, itemString);

                if (actionWhenOnlyItemCollectionNotNull != null)
                {
                    actionWhenOnlyItemCollectionNotNull();
                }
            }
            else // valueCollection == null && itemCollection == null
            {
                if (actionWhenBothCollectionsNull != null)
                {
                    actionWhenBothCollectionsNull();
                }
            }
        }

        /// <summary>
        /// Tries to get the corresponding item in destination collection.
        /// </summary>
        /// <typeparam name="TValue">The type of the values in the source collection.</typeparam>
        /// <typeparam name="TItem">The type of the values in the destination collection.</typeparam>
        /// <param name="value">The item for which the item is to be found.</param>
        /// <param name="item">The item found, or the default value if none was found.</param>
        /// <param name="valueCollection">The source collection.</param>
        /// <param name="itemCollection">The destination collection.</param>
        /// <param name="valueString">The string denoting the value collection.</param>
        /// <param name="itemString">The string denoting the destination collection.</param>
        /// <returns><c>true</c>, if it succeeded.</returns>
        private static bool TryGetCorrespondingItem<TValue, TItem>(
            TValue value, 
            out TItem item, 
            IList<TValue> valueCollection, 
            IList<TItem> itemCollection,
            string valueString,
            string itemString)
        {
            TItem correspondingItem;
            bool succeeded = false;
            // Starts at default, so every path that finds no match reports default and false.
            correspondingItem = default(TItem);
            CheckAndActOnCollections(valueCollection, itemCollection, valueString, itemString,
                () =>
                {
                    // IndexOf uses the collection's own equality, so duplicate elements map to
                    // their first occurrence, and a value that is not present gives -1.
                    int indexExecutionID_MSC_E09TargetSelection = valueCollection.IndexOf(value);
                    if (indexExecutionID_MSC_E09TargetSelection >= 0) // Means not null or value is element of source collection.
                    {
                        try
                        {
                            // If the other collection is shorter, the indexer throws
                            // ArgumentOutOfRangeException, which is caught so the lookup reports
                            // false instead.
                            correspondingItem = itemCollection[indexExecutionID_MSC_E09TargetSelection];
                            succeeded = true;
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                        }
                    }
                },
                null,
                null,
                null);

            // The out parameter is written once here because C# does not allow an out parameter to
            // be used inside the lambda.
            item = correspondingItem;
            return succeeded;
        }

        /// <summary>
        /// Tests for equality of instances of type <typeparamref name="TDestination"/>.
        /// </summary>
        /// <param name="first">First object of type <typeparamref name="TDestination"/> to compare.</param>
        /// <param name="second">Second object of type <typeparamref name="TDestination"/> to compare.</param>
        /// <returns><c>true</c> if <paramref name="first"/> equals <paramref name="second"/>, otherwise <c>false</c>.</returns>
        private static bool DestinationEquals(TDestination first, TDestination second)
        {
            // The default comparer respects IEquatable and Equals overrides and compares null
            // without throwing.
            return System.Collections.Generic.EqualityComparer<TDestination>.Default.Equals(first, second);
        }

        /// <summary>
        /// Event handler for the collection changed event of the source collection.
        /// Applies the change to the destination collection.
        /// </summary>
        /// <param name="sender">The collection sending the event, i.e. the source collection.</param>
        /// <param name="e">The event object for collection changed events; holds the event data.</param>
        private void SourceCollection_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            try
            {
                lock (this._syncLock)
                {
                    // The flag drops a change event raised while another is being applied on this
                    // thread, for example by a converter or cleaner that edits the source. Other
                    // threads wait on the lock instead.
                    if (!this._isSynchronizing)
                    {
                        this._isSynchronizing = true;
                        try
                        {
                            // The snapshot, not the live source, is passed because for Reset it still
                            // holds the elements from before the change.
                            ApplyOperation(e, this._sourceCollectionBackup, this._destinationCollection, "source", "destination", this._sourceConverter, this._originalCleaner);
                        }
                        finally
                        {
                            // Make a new copy of the source collection to know what items were removed last time.
                            this.BackupSourceCollection();

                            this._isSynchronizing = false;
                        }
                    }              
                }              
            }
            catch (Exception ex)
            {
                // Exceptions are traced and swallowed, so a failing replay does not propagate into
                // the code that changed the source.
                LantavoTracer.TraceException(ex);
            }
        }

        /// <summary>
        /// Handles all property changed events of this instance of the class <see cref="LantavoSynchronizedCollectionHolder{TSource, TDestination}"/>.
        /// </summary>
        /// <param name="sender">The sender object that raised the event <see cref="E:System.ComponentModel.INotifyPropertyChanged.PropertyChanged"/>. Must be this instance of the class <see cref="LantavoSynchronizedCollectionHolder{TSource, TDestination}"/>.</param>
        /// <param name="e">The property changed event arguments.</param>
        private void This_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                lock (this._syncLock)
                {
                    // Only SourceItems and Items trigger snapshots; SelectedItem changes also
                    // arrive here and are ignored.
                    switch (e.PropertyName)
                    {
                        case nameof(SourceItems):
                        {                            
                            // Refreshing the snapshot here, after ReplaceCollectionsBySource has
                            // swapped the fields, gives the next Reset the elements of the new
                            // source.
                            this.BackupSourceCollection();

                            break;
                        }
                        case nameof(Items):
                        {                            
                            this.BackupDestinationCollection();

                            break;
                        }
                        default:
                        {
                            break;
                        }
                    }
                }                
            }
            catch (Exception ex)
            {
                LantavoTracer.TraceException(ex);
            }
        }
                
        /// <summary>
        /// Occurs when the value of a property has been changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises <see cref="PropertyChanged"/>.
        /// </summary>
        /// <param name="propertyName">The name of the property that has been changed.</param>
        protected void OnPropertyChanged(string propertyName)
        {            
            // Raised for SourceItems, Items and SelectedItem; the handler subscribed in the
            // constructor is one of the receivers.
            this.PropertyChanged.Raise(this, new PropertyChangedEventArgs(propertyName));
        }
    }    
}
