/*
 * Carries one notification for the collection's second, summarising change event: the action that
 * happened plus the lists of added and removed items. The constructors check that the lists the
 * chosen action needs are non-null. The private initializers then store those lists as given and
 * leave the unused one null.
 */
using System;
using System.Collections;

namespace De.Lantavo.Common
{
    public class LantavoNotifyCollectionChangedSuccessivelyEventArgs : EventArgs
    {
        /// <summary>
        /// Add requires newItems, Remove requires oldItems, and Replace requires both. Any other
        /// action value falls through every case, leaving all properties at their defaults.
        /// </summary>
        public LantavoNotifyCollectionChangedSuccessivelyEventArgs(LantavoNotifyCollectionChangedSuccessivelyAction action, IList newItems, IList oldItems)
        {
            switch (action)
            {
                case LantavoNotifyCollectionChangedSuccessivelyAction.Add:
                    if (newItems == null) { throw new ArgumentNullException("newItems"); }
                    InitializeAdd(action, newItems);
                    break;

                case LantavoNotifyCollectionChangedSuccessivelyAction.Remove:
                    if (oldItems == null) { throw new ArgumentNullException("oldItems"); }
                    InitializeRemove(action, oldItems);
                    break;

                case LantavoNotifyCollectionChangedSuccessivelyAction.Replace:
                    if (newItems == null) { throw new ArgumentNullException("newItems"); }
                    if (oldItems == null) { throw new ArgumentNullException("oldItems"); }
                    InitializeMoveOrReplace(action, newItems, oldItems);
                    break;
            }
        }

        /// <summary>
        /// In the single-list form, Add stores the list as NewItems and Remove stores it as
        /// OldItems.
        /// </summary>
        public LantavoNotifyCollectionChangedSuccessivelyEventArgs(LantavoNotifyCollectionChangedSuccessivelyAction action, IList changedItems)
        {
            switch (action)
            {
                case LantavoNotifyCollectionChangedSuccessivelyAction.Add:
                    if (changedItems == null) { throw new ArgumentNullException("changedItems"); }
                    InitializeAdd(action, changedItems);
                    break;

                case LantavoNotifyCollectionChangedSuccessivelyAction.Remove:
                    // Remove accepts a null list. LantavoObservableCollection passes null for a
                    // Reset, so a null OldItems signals a Reset.
                    InitializeRemove(action, changedItems);
                    break;

                case LantavoNotifyCollectionChangedSuccessivelyAction.Replace:
                    throw new ArgumentException("Replace not allowed.", nameof(action));
            }
        }

        public LantavoNotifyCollectionChangedSuccessivelyAction Action { get; private set; }

        public IList NewItems { get; private set; }

        public IList OldItems { get; private set; }


        private void InitializeAdd(LantavoNotifyCollectionChangedSuccessivelyAction action, IList newItems)
        {
            Action = action;
            NewItems = newItems;
        }

        private void InitializeRemove(LantavoNotifyCollectionChangedSuccessivelyAction action, IList oldItems)
        {
            Action = action;
            OldItems = oldItems;
        }

        private void InitializeMoveOrReplace(LantavoNotifyCollectionChangedSuccessivelyAction action, IList newItems, IList oldItems)
        {
            // Both initializers set Action to the same value, so calling them in sequence only
            // adds the second list.
            InitializeAdd(action, newItems);
            InitializeRemove(action, oldItems);
        }
    }
}
