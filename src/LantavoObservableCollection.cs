/*
 * Extends ObservableCollection with range operations and a second event,
 * CollectionChangedSuccessively. AddRange, ReplaceAllRange and ClearRange edit the inner Items
 * list directly, which skips per-item notifications. Instead they raise Count and Item[] changes
 * plus one standard CollectionChanged event, and OnCollectionChanged mirrors that event as a
 * successive one. The Successively methods go through base.Add and Clear, so each item raises its
 * own standard event. The shared guard stays busy during that work and suppresses the mirroring,
 * then the method raises one summarising successive event at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace De.Lantavo.Common
{
    public class LantavoObservableCollection<T> : ObservableCollection<T>
    {
        private const string _CountName = "Count";
        private const string _IndexerName = "Item[]";

        /// <summary>
        /// Busy while a Successively method is inside its using block. OnCollectionChanged reads it
        /// to decide whether to mirror an event.
        /// </summary>
        private readonly LantavoBlockGuard _successivelyEventBlockGuard = new LantavoBlockGuard();

        public void ClearRange()
        {
            var replacedItems = new List<T>(Items);
            Items.Clear();
            OnPropertyChanged(_CountName);
            OnPropertyChanged(_IndexerName);
            // Index 0 is used because the removed items started at the front. The copy taken
            // before Clear is the only record of the old contents.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, replacedItems, 0));
        }

        public void AddRange(IEnumerable<T> collection)
        {
            if (collection == null) { throw new ArgumentNullException("collection"); }

            // This is the starting index of the appended block: with 3 items and 2 new ones, the
            // Add event reports index 3.
            var index = Items.Count;
            var newItems = new List<T>();

            foreach (var item in collection)
            {
                Items.Add(item);
                newItems.Add(item);
            }

            OnPropertyChanged(_CountName);
            OnPropertyChanged(_IndexerName);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, newItems, index));
        }

        public void ReplaceAllRange(IEnumerable<T> collection)
        {
            if (collection == null) { throw new ArgumentNullException("collection"); }

            var replacedItems = new List<T>(Items);
            Items.Clear();

            var newItems = new List<T>();
            foreach (var item in collection)
            {
                Items.Add(item);
                newItems.Add(item);
            }

            // Count only changes when the lengths differ; for example, 4 items replaced by 4
            // raises just Item[]. A null collection throws before Items is touched, so the content
            // stays intact.
            if (replacedItems.Count != newItems.Count)
            {
                OnPropertyChanged(_CountName);
            }
            OnPropertyChanged(_IndexerName);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, newItems, replacedItems, 0));
        }

        public void AddRangeSuccessively(IEnumerable<T> collection)
        {
            if (collection == null) { throw new ArgumentNullException("collection"); }

            // The returned block is disposed even when enumeration or a handler throws. Standard
            // per-item events still fire inside the block.
            using (_successivelyEventBlockGuard.EnterBlock())
            {
                var newItems = new List<T>();

                foreach (var item in collection)
                {
                    base.Add(item);
                    newItems.Add(item);
                }

                OnCollectionChangedSuccessively(new LantavoNotifyCollectionChangedSuccessivelyEventArgs(LantavoNotifyCollectionChangedSuccessivelyAction.Add, newItems));
            }
        }

        public void ReplaceRangeSuccessively(IEnumerable<T> collection)
        {
            if (collection == null) { throw new ArgumentNullException("collection"); }

            using (_successivelyEventBlockGuard.EnterBlock())
            {
                var oldItems = new List<T>(Items);
                var newItems = new List<T>();

                // Clear raises a Reset through OnCollectionChanged, and the busy guard keeps it
                // from becoming a successive Remove.
                Clear();

                foreach (var item in collection)
                {
                    base.Add(item);
                    newItems.Add(item);
                }

                // A single Replace carries everything; for example, 3 old items and 2 new ones
                // give OldItems of 3 and NewItems of 2.
                OnCollectionChangedSuccessively(new LantavoNotifyCollectionChangedSuccessivelyEventArgs(LantavoNotifyCollectionChangedSuccessivelyAction.Replace, newItems, oldItems));
            }
        }

        public event EventHandler<LantavoNotifyCollectionChangedSuccessivelyEventArgs> CollectionChangedSuccessively;

        protected virtual void OnCollectionChangedSuccessively(LantavoNotifyCollectionChangedSuccessivelyEventArgs e)
        {
            LantavoNewToolsPortable.Raise(CollectionChangedSuccessively, this, e);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Wraps the name for the base overload, which raises PropertyChanged.
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        public override event NotifyCollectionChangedEventHandler CollectionChanged;

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // Base handling runs first. Then the handlers held by the overriding event are
            // invoked, since subscribers of this type register there.
            base.OnCollectionChanged(e);
            var ccEvent = CollectionChanged;
            ccEvent?.Invoke(this, e);
            {
                // swallow all successive notify events until the last
                if (!_successivelyEventBlockGuard.Busy && e != null)
                {
                    switch (e.Action)
                    {
                        case NotifyCollectionChangedAction.Add:
                            if (e.NewItems != null)
                            {
                                OnCollectionChangedSuccessively(new LantavoNotifyCollectionChangedSuccessivelyEventArgs(LantavoNotifyCollectionChangedSuccessivelyAction.Add, e.NewItems));
                            }
                            break;

                        case NotifyCollectionChangedAction.Remove:
                            if (e.OldItems != null)
                            {
                                OnCollectionChangedSuccessively(new LantavoNotifyCollectionChangedSuccessivelyEventArgs(LantavoNotifyCollectionChangedSuccessivelyAction.Remove, e.OldItems));
                            }
                            break;

                        case NotifyCollectionChangedAction.Replace:
                            if (e.NewItems != null && e.OldItems != null)
                            {
                                OnCollectionChangedSuccessively(new LantavoNotifyCollectionChangedSuccessivelyEventArgs(LantavoNotifyCollectionChangedSuccessivelyAction.Replace, e.NewItems, e.OldItems));
                            }
                            break;

                        case NotifyCollectionChangedAction.Reset:
                            // A Reset has no item lists, so it becomes a Remove with null
                            // OldItems. The cast selects the single-list constructor.
                            OnCollectionChangedSuccessively(new LantavoNotifyCollectionChangedSuccessivelyEventArgs(LantavoNotifyCollectionChangedSuccessivelyAction.Remove, (IList)null));
                            break;
                    }
                }
            }
        }
    }
}
