/*
 * Extends a prioritized collection with one cursor per category. Each cursor is an index into the
 * item list, and TryGetNextForCategory scans forward from it for the next item the category
 * predicate accepts. Every mutation path (insert, include by priority, remove, replace, move,
 * priority change and clear) is overridden to make the base change first and then shift the
 * cursors. This keeps each cursor on the same logical item, and a cursor is pulled back onto a
 * newly placed item that qualifies for its category. All of it runs under LockingObject, so other
 * threads see an item change and its cursor adjustment as one step.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace De.Lantavo.Common {
  /// <summary>
  /// A prioritized collection which allows to classify added items into categories.
  /// </summary>
  /// <typeparam name="TItem">Item type.</typeparam>
  /// <typeparam name="TPriority">Priority type.</typeparam>
  /// <typeparam name="TCategory">Category type.</typeparam>
  public class LantavoCategorizedPrioritizedCollection<TItem,TPriority,TCategory> : LantavoPrioritizedCollection<TItem,TPriority>, INotifyCollectionChanged, INotifyPropertyChanged {

    #region Properties
    /// <summary>
    /// For category iteration the index of the next item to be compared
    /// for eligibility of being the next delivered item to any category.
    /// </summary>
    protected Dictionary<TCategory,int> NextIndexes { get; private set; }

    /// <summary>
    /// The predicate determining whether an item at an index position is eligible
    /// for being the next delivered item to a category.
    /// </summary>
    protected Func<int, TItem, TPriority, TCategory, bool> CategoryPredicate { get; private set; }
    #endregion

    #region Constructors
    /// <summary>
    /// Create a new instance of the prioritized collection.
    /// </summary>
    /// <param name="categoryPredicate">The category predicate.</param>
    /// <param name="defaultPriorityOf">The default priority function.</param>
    /// <param name="comparePriorities">The priority comparison function.</param>
    public LantavoCategorizedPrioritizedCollection(Func<int,TItem,TPriority,TCategory, bool> categoryPredicate, Func<TItem, TPriority> defaultPriorityOf, Func<TPriority, TPriority, int> comparePriorities) : base(defaultPriorityOf, comparePriorities) {
      // The predicate is required because every delivery and every cursor adjustment calls it.
      if(categoryPredicate == null) {
        throw new ArgumentNullException("categoryPredicate");
      }
      CategoryPredicate = categoryPredicate;
      // Each value is the index of the next item to test for that category. A value equal to Count
      // means the category has scanned to the end.
      NextIndexes = new Dictionary<TCategory, int>();
    }
    #endregion

    #region Collection manipulation
    /// <summary>
    /// Replace an item.
    /// </summary>
    /// <param name="index">Item's index position.</param>
    /// <param name="item">New item to be inserted.</param>
    /// <exception cref="ArgumentOutOfRangeException">Thrown if <paramref name="index"/> is out of range.</exception>
    public void Replace(int index, TItem item) {
      // The range is checked here because this path skips the cursor adjustment that SetItem
      // performs. A cursor already past the index therefore does not revisit the new item.
      lock (LockingObject) {
        if (!this.IsInRange(index)) {
          throw new ArgumentOutOfRangeException("index");
        }
        ReplaceItem(index, item, false);
      }
    }
    #endregion

    #region Category manipulation
    /// <summary>
    /// Retrieves a read-only list of currently set categories.
    /// </summary>
    /// <returns>The list of currently set categories.</returns>
    public ReadOnlyCollection<TCategory> GetCategories() {
      // The keys are copied into a new list, so the returned collection does not follow later
      // category changes.
      lock (LockingObject) {
        return new ReadOnlyCollection<TCategory>(NextIndexes.Keys.ToList());
      }
    }
    /// <summary>
    /// Clears all categories.
    /// </summary>
    public void ClearCategories() {
      lock (LockingObject) {
        // After this every category is unknown, and TryGetNextForCategory returns false until the
        // category is added again.
        NextIndexes.Clear();
      }
    }
    /// <summary>
    /// Add a new category or reset an existing category.
    /// </summary>
    /// <param name="category">The category.</param>
    public void AddOrResetCategory(TCategory category) {
      lock (LockingObject) {
        // Indexer assignment both adds a new category and resets an existing one, so the next scan
        // starts again at the first item.
        NextIndexes[category] = 0;
      }
    }
    /// <summary>
    /// Remove a category.
    /// </summary>
    /// <param name="category">The category.</param>
    /// <returns>True if the category has been removed; otherwise false.</returns>
    public bool RemoveCategory(TCategory category) {
      lock (LockingObject) {
        return NextIndexes.Remove(category);
      }
    }
    #endregion

    #region Item delivery
    /// <summary>
    /// Determine whether a category has been set.
    /// </summary>
    /// <param name="category">The category to check.</param>
    /// <returns>True if the category is set; otherwise false.</returns>
    public bool ContainsCategory(TCategory category) {
      lock (LockingObject) {
        return NextIndexes.ContainsKey(category);
      }
    }

    /// <summary>
    /// Try to find the next item for a category starting at the
    /// currently set position next.
    /// </summary>
    /// <param name="category">The category.</param>
    /// <param name="item">[out] The next item for the category; default(TItem) if none has been found.</param>
    /// <returns>True if a next item for the category has been found; otherwise false.</returns>
    public bool TryGetNextForCategory(TCategory category, out TItem item) {
      item = default(TItem);
      var found = false;
      lock (LockingObject) {
        int index;
        // An unknown category returns false with the default item and does not create a cursor.
        if (!NextIndexes.TryGetValue(category, out index)) {
          return false;
        }
        // The index also steps past the found item, so the saved cursor points just after it. For
        // example, with items A, B and C, cursor 0 and a predicate true only for B, index 0 fails,
        // index 1 matches and the loop ends at 2. The next call then starts at C.
        while (!found && index < this.Count) {
          if (CategoryPredicate(index, this[index], Priorities[index], category)) {
            item = this[index];
            found = true;
          }
          index += 1;
        }
        // The cursor is saved even when nothing matched, so it ends at Count and the items already
        // tested are not tested again. Later calls return false until an item arrives at or after
        // the cursor or the category is reset.
        NextIndexes[category] = index;
        return found;
      }
    }
    #endregion

    #region Collection operations interceptor
    /// <summary>
    /// <see cref="LantavoObservableCollection{TItem}.ClearItems"/>.
    /// </summary>
    /// <remarks><see cref="ClearItems"/> is overriden to make sure that the collection is cleared first and afterwards
    ///  all category position indexes are set to 0.</remarks>
    protected override void ClearItems() {
      lock (LockingObject) {
        // The items are cleared first, then every cursor goes back to 0, so an emptied collection
        // leaves no cursor beyond Count.
        base.ClearItems();
        AdjustNextIndexesAfterClear();
      }
    }
    /// <summary>
    /// <see cref="LantavoObservableCollection{TItem}.RemoveItem"/>.
    /// </summary>
    /// <remarks><see cref="RemoveItem"/> is overriden to make sure that the item is removed first and afterwards
    ///  the category position indexes behind the removed item are decremented by 1.</remarks>
    protected override void RemoveItem(int index) {
      lock (LockingObject) {
        // Only after the base removal do the cursors behind the removed slot move down, matching
        // the shifted positions.
        base.RemoveItem(index);
        AdjustNextIndexesAfterRemove(index);
      }
    }
    /// <summary>
    /// <see cref="LantavoObservableCollection{TItem}.SetItem"/>.
    /// </summary>
    /// <remarks><see cref="SetItem"/> is overriden to make sure that the item is replaced first and afterwards
    ///  the category position indexes are updated to reflect the replaced item.</remarks>
    protected override void SetItem(int index, TItem item) {
      // Locking and the cursor update both happen inside ReplaceItem.
      ReplaceItem(index, item, true);
    }
    /// <summary>
    /// <see cref="LantavoObservableCollection{TItem}.InsertItem"/>.
    /// </summary>
    /// <remarks><see cref="InsertItem"/> is overriden to make sure that the item is inserted first and afterwards
    ///  the category position indexes are updated to reflect the position of the inserted item.</remarks>
    protected override void InsertItem(int index, TItem item) {
      lock (LockingObject) {
        base.InsertItem(index, item);
        // The adjustment runs after the insert because it reads the new item at index through the
        // predicate.
        AdjustNextIndexesAfterInsert(index);
      }
    }
    /// <summary>
    /// <see cref="LantavoObservableCollection{TItem}.CoreMoveItem"/>.
    /// </summary>
    /// <remarks><see cref="CoreMoveItem"/> is overriden to make sure that the item is moved first and afterwards
    ///  the category position indexes are updated to reflect the changes made by the move operation.</remarks>
    protected override void CoreMoveItem(int oldIndex, int newIndex) {
      lock (LockingObject) {
        base.CoreMoveItem(oldIndex, newIndex);
        AdjustNextIndexesAfterMove(oldIndex, newIndex);
      }
    }
    /// <summary>
    /// <see cref="LantavoPrioritizedCollection{TItem,TPriority}.IncludeItem"/>.
    /// </summary>
    /// <remarks><see cref="IncludeItem"/> is overriden to make sure that the item is included first and afterwards
    /// the category position indexes are updated to reflect the position of the inserted item.</remarks>
    protected override int IncludeItem(TItem item, TPriority priority, bool includeLikeAdd) {
      lock (LockingObject) {
        // The base class picks the position from the priority, so the cursor update must use the
        // index it returns and not an assumed end position.
        var index = base.IncludeItem(item, priority, includeLikeAdd);
        AdjustNextIndexesAfterInsert(index);
        return index;
      }
    }
    /// <summary>
    /// <see cref="LantavoPrioritizedCollection{TItem,TPriority}.SetItemPriority"/>.
    /// </summary>
    /// <remarks><see cref="SetItemPriority"/> is overriden to make sure that the priority is set first and afterwards
    /// the category position indexes are updated to reflect the reinserted item's new position.</remarks>
    protected override int SetItemPriority(int index, TPriority priority) {
      lock (LockingObject) {
        // A priority change can reposition the item, so the cursors are adjusted as for a move
        // from the old index to the returned one.
        var newIndex = base.SetItemPriority(index, priority);
        AdjustNextIndexesAfterMove(index, newIndex);
        return newIndex;
      }
    }

    /// <summary>
    /// Replaces an item like <see cref="SetItem"/> but allows
    /// suppressing position index updates during item replacement.
    /// </summary>
    /// <param name="index">Item's index position.</param>
    /// <param name="item">Item to assign.</param>
    /// <param name="adjustNext">
    /// If set to true (like in standard <see cref="SetItem"/>) next-indicies are adjusted after item replacement;
    /// otherwise they are not adjusted.
    /// </param>
    protected virtual void ReplaceItem(int index, TItem item, bool adjustNext) {
      lock (LockingObject) {
        // Calling base.SetItem reaches the base implementation directly; calling this class's
        // SetItem override would re-enter ReplaceItem.
        base.SetItem(index, item);
        if (adjustNext) {
          AdjustNextIndexesAfterReplace(index);
        }
      }
    }
    #endregion

    #region Adjust next iteration indexes
    /// <summary>
    /// Adjust the category's position indexes after full collection clearance.
    /// </summary>
    private void AdjustNextIndexesAfterClear() {
      // The keys are copied first so the loop can write values without enumerating the dictionary
      // at the same time.
      foreach(var category in NextIndexes.Keys.ToList()) {
        NextIndexes[category] = 0;
      }
    }
    /// <summary>
    /// Adjust the category's position indexes after an item removal.
    /// </summary>
    /// <param name="index">Index of removed item.</param>
    private void AdjustNextIndexesAfterRemove(int index) {
      // Only cursors strictly after the removed index move down. For example, cursor 3 becomes 2
      // after removing index 1 and still points at the same item. A cursor equal to the index now
      // points at the item that slid into that slot, which has not been tested yet.
      foreach(var category in NextIndexes.Keys.Where(c => index < NextIndexes[c]).ToList()) {
        NextIndexes[category] -= 1;
      }
    }
    /// <summary>
    /// Adjust the category's position indexes after an item replacement.
    /// </summary>
    /// <param name="index">Index of replaced item.</param>
    private void AdjustNextIndexesAfterReplace(int index) {
      // A cursor at or before the index will reach the new item by scanning. A cursor already past
      // it is pulled back to the index only if the new item qualifies, so that item is delivered
      // next.
      foreach(var category in NextIndexes.Keys.Where(c => index < NextIndexes[c]).ToList()) {
        if(CategoryPredicate(index, this[index], Priorities[index], category)) {
          NextIndexes[category] = index;
        }
      }
    }
    /// <summary>
    /// Adjust the category's position indexes after an item insertion.
    /// </summary>
    /// <param name="index">Index of inserted item.</param>
    private void AdjustNextIndexesAfterInsert(int index) {
      // Cursors at or after the insert point either move onto the new item when it qualifies or
      // step up by one to stay on the same item. For example, with cursor 2 and a non-qualifying
      // insert at 1, the cursor becomes 3. With cursor 2 and a qualifying insert at 2, it stays 2
      // and now points at the new item.
      foreach(var category in NextIndexes.Keys.Where(c => index <= NextIndexes[c]).ToList()) {
        if(CategoryPredicate(index, this[index], Priorities[index], category)) {
          NextIndexes[category] = index;
        } else { 
          NextIndexes[category] += 1;
        }
      }
    }
    /// <summary>
    /// Adjust the category's position indexes after an item move.
    /// </summary>
    /// <param name="oldIndex">Old index position of moved item.</param>
    /// <param name="newIndex">New item index position of moved item.</param>
    private void AdjustNextIndexesAfterMove(int oldIndex, int newIndex) {
      // On a forward move the items between oldIndex+1 and newIndex shift left by one, so cursors
      // in that range move down with them. For example, after moving 1 to 4, cursor 3 becomes 2,
      // the new place of the same item.
      if(oldIndex < newIndex) {
        foreach(var category in NextIndexes.Keys.Where(c => oldIndex < NextIndexes[c] && NextIndexes[c] <= newIndex).ToList()) {
          NextIndexes[category] -= 1;
        }
      } else if(newIndex < oldIndex) {
        // On a backward move the items from newIndex to oldIndex-1 shift right by one. A cursor in
        // that range goes to newIndex if the moved item qualifies; otherwise it steps up by one.
        // For example, after moving 4 to 1, cursor 2 with a non-qualifying moved item becomes 3.
        // When both indexes are equal nothing changes.
        foreach(var category in NextIndexes.Keys.Where(c => newIndex <= NextIndexes[c] && NextIndexes[c] <= oldIndex).ToList()) {
          if(CategoryPredicate(newIndex, this[newIndex], Priorities[newIndex], category)) {
            NextIndexes[category] = newIndex;
          } else { 
            NextIndexes[category] += 1;
          }
        }
      }
    }
    #endregion
  }

}
