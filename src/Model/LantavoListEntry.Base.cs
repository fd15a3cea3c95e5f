/*
 * Serves as the base for list entries: each property setter raises PropertyChanged only when the
 * stored value really changes, and does so through the imported Raise helper. A lock that is
 * assigned once from outside is held as a read lock between the OnSerializing and OnSerialized
 * callbacks, so data-contract serialization reads stable values. ValueEqualsBase and
 * CopyContentFromBase compare and copy the fields shared by all entries. Derived classes supply
 * the typed ValueEquals, ContentEquals and CopyContentFrom, and the interface overloads cast to T
 * and dispatch to them.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using static De.Lantavo.Common.LantavoNewToolsPortable;

namespace De.Lantavo.Common.Model {
  /// <summary>
  /// Base implementation for all list entries that are displayed in controls like the button bar or the queue.
  /// Note that the general most content is stored in the account specific entries !
  /// </summary>
  /// <remarks>
  /// Note that this class is NOT sealed in order to allow new entries to be quickly derived to add new features.
  /// </remarks>
  [DataContract]
  public abstract class LantavoListEntry<T, TIcon> : ILantavoListEntry<TIcon>
    where T : ILantavoListEntry<TIcon>
    where TIcon : struct {

    private int _id;
    private TIcon _iconKey;
    private string _localizationKey;
    /// <summary>
    /// Starts as empty rather than null, so the getter never returns null, but CheckValidity
    /// reports a new entry as invalid until a name is set.
    /// </summary>
    private string _displayName = string.Empty;
    private LantavoTagType _tagType;
    /// <summary>
    /// New entries start visible but inactive.
    /// </summary>
    private bool _isVisible = true;
    private bool _isActive;
    private bool _isInUse;
    private int _order;
    private System.Threading.ReaderWriterLockSlim _readerWriterLock; // protect read access during upload in multithreaded environment
    private bool _isPrivate;
    /// <summary>
    /// A null field is reported as "-1" by the UserSid getter, so callers never see null.
    /// </summary>
    private string _userSid;

    /// <summary>
    /// The database index.
    /// </summary>
    /// <value>The database index.</value>
    [DataMember]
    public int Id {
      get => _id;
      set {
        // Comparing first means assigning an equal value raises no event; every setter below
        // follows the same rule.
        if (_id != value) {
          _id = value;
          OnPropertyChanged(nameof(Id));
        }
      }
    }

    /// <summary>
    /// The icon for this entry is identified by a key in the translation dictionaries.
    /// </summary>
    /// <value>The icon key.</value>
    [DataMember]
    public TIcon IconKey {
      get => _iconKey;
      set {
        // A generic struct parameter has no == operator, so Equals is used instead.
        if (!_iconKey.Equals(value)) {
          _iconKey = value;
          OnPropertyChanged(nameof(IconKey));
        }
      }
    }

    /// <summary>
    /// Dictionary key to look up translated display names.
    /// May be empty for users to give the admin the opportunity remove translations if wanted (mainly for marker labels).
    /// </summary>
    /// <value>Key into the dictionaries for this entry.</value>
    /// <remarks>
    /// Locking the underlying collection via a ReaderWriter lock is necessary to prevent a deadlock
    /// in the tablet. It requires no locking in the ServerApp.
    ///
    /// The error can look like the following
    /// ---------------------------------------------
    /// Cannot serialize members of type System.String because they are currently being updated and may be in an
    /// inconsistent state.Wait on this WaitHandle until the event SOS_MscorlibStringCompletedEvent is signaled,
    /// and then retry this operation.
    /// ---------------------------------------------
    /// </remarks>
    [DataMember]
    public string LocalizationKey {
      get => _localizationKey;
      set {
        // Null is accepted here, unlike DisplayName, and string != compares ordinally.
        if (_localizationKey != value) {
          _localizationKey = value;
          OnPropertyChanged(nameof(LocalizationKey));
        }
      }
    }

    /// <summary>
    /// The name to display to the user in the control (button bar/queue).
    /// Set the translation to <see cref="string.Empty"/> to give the user the opportunity to disable the label.
    /// </summary>
    /// <value>The display name.</value>
    /// <remarks>
    /// Locking the underlying collection via a ReaderWriter lock is necessary to prevent a deadlock
    /// in the tablet. It requires no locking in the ServerApp.
    ///
    /// The error can look like the following
    /// ---------------------------------------------
    /// Cannot serialize members of type System.String because they are currently being updated and may be in an
    /// inconsistent state.Wait on this WaitHandle until the event SOS_MscorlibStringCompletedEvent is signaled,
    /// and then retry this operation.
    /// ---------------------------------------------
    /// </remarks>
    [DataMember]
    public string DisplayName {
      get => _displayName;
      set {
        // Because null is rejected, CopyContentFromBase throws ArgumentNullException when the
        // source has a null display name.
        if (value == null) {
          throw new ArgumentNullException(nameof(value));
        }
        // The comparison is case-sensitive, so changing "Tray" to "TRAY" raises an event even
        // though ValueEqualsBase treats the two as equal.
        if (!string.Equals(_displayName, value, StringComparison.Ordinal)) {
          _displayName = value;
          OnPropertyChanged(nameof(DisplayName));
        }
      }
    }

    /// <summary>
    /// Tag type for reference counting - must be unique within account but may differ between accounts.
    /// </summary>
    /// <value>The type of the tag.</value>
    [DataMember]
    public LantavoTagType TagType {
      get => _tagType;
      set {
        if (_tagType != value) {
          _tagType = value;
          OnPropertyChanged(nameof(TagType));
        }
      }
    }

    /// <summary>
    /// If the entry is visible to the users.
    /// </summary>
    /// <value><c>true</c> if the entry is visible to the users; otherwise, <c>false</c>.</value>
    /// <remarks>
    /// The difference to <see cref="IsActive"/> is that <see cref="IsVisible"/> is only used to generate the lists in the tablet.
    /// To make the entry available for use <see cref="IsActive"/> has to be set <see langword="true"/>.
    /// In other words: <see cref="IsVisible"/> <see langword="false"/> and <see cref="IsActive"/><see langword="true"/>
    /// are perfectly valid.
    /// </remarks>
    [DataMember]
    public virtual bool IsVisible {
      get => _isVisible;
      set {
        if (_isVisible != value) {
          _isVisible = value;
          OnPropertyChanged(nameof(IsVisible));
        }
      }
    }

    /// <summary>
    /// Use this list entry
    /// </summary>
    /// <value><c>true</c> if this list entry is active; otherwise, <c>false</c>.</value>
    [DataMember]
    public virtual bool IsActive {
      get => _isActive;
      set {
        if (_isActive != value) {
          _isActive = value;
          OnPropertyChanged(nameof(IsActive));
        }
      }
    }

    /// <summary>
    /// If this entry is currently used and cannot be deleted. May be updated at certain points in the program (e.g. when changing tabs) and
    /// should not be trusted at all times. Not stored to database, not send via commands, not send via syncs.
    /// </summary>
    public bool IsInUse {
      // This property has no DataMember, so it is not serialized, yet ValueEqualsBase compares it
      // and CopyContentFromBase copies it.
      get => _isInUse;
      set {
        if (_isInUse != value) {
          _isInUse = value;
          OnPropertyChanged(nameof(IsInUse));
        }
      }
    }

    /// <summary>
    /// Sort order for the entries.
    /// </summary>
    /// <remarks>
    /// It is not guaranteed that the order is stable if there would be inactive entries, i.e.<see cref="IsActive"/>==<see langword="false"/> .
    /// And for this reason the list(s) initialization handles this case.
    /// </remarks>
    /// <value>The order.</value>
    [DataMember]
    public int Order {
      get => _order;
      set {
        if (_order != value) {
          _order = value;
          OnPropertyChanged(nameof(Order));
        }
      }
    }

    /// <summary>
    /// The value can be written only once: the first non-null value is kept, and null or any later
    /// assignment is traced and dropped. Until a lock is assigned, the getter returns null and
    /// serialization runs without locking.
    /// </summary>
    public System.Threading.ReaderWriterLockSlim ReaderWriterLock {
      get => _readerWriterLock;
      set {
        if (_readerWriterLock == null) {
          if (value != null) {
            _readerWriterLock = value;
          }
          else {
            LantavoTracer.TraceWarning("Attempt to assign null to the lock -> assignment is ignored.");
          }
        }
        else {
          LantavoTracer.TraceWarning("Lock already assigned -> assignment is ignored.");
        }
      }
    }

    [DataMember]
    public bool IsPrivate {
      get => _isPrivate;
      set {
        if (_isPrivate != value) {
          _isPrivate = value;
          OnPropertyChanged(nameof(IsPrivate));
        }
      }
    }

    [DataMember]
    public string UserSid {
      // Setting "-1" while the field is null raises a change event even though the getter's value
      // stays the same, because the setter compares against the raw field.
      get => _userSid ?? "-1";
      set {
        if (_userSid != value) {
          _userSid = value;
          OnPropertyChanged(nameof(UserSid));
        }
      }
    }

    public override string ToString() {
      // Invariant culture keeps numbers formatted the same regardless of the thread's culture.
      return string.Format(CultureInfo.InvariantCulture,
        "DisplayName={0}, Id={1}, Type={2}, Visible={3}, Active={4}, UserSid={5}, Private={6}", DisplayName, Id, TagType,
        IsVisible, IsActive, UserSid, IsPrivate);
    }

    /// <summary>
    /// Lock while serializing a new objetc to write it to disk/database or to sediphore.
    /// The object contains strings (e.g. the file format of a profile command)
    /// that may be subject to changes during serialization - i.e. we need to enfore a stable source while
    /// we serialize them.
    /// </summary>
    /// <param name="context"></param>
    [OnSerializing]
    private void OnSerializingMethod(StreamingContext context) {
      // A read lock lets several serializations run at the same time, while code that holds the
      // write lock of the same instance excludes them until it releases.
      if (_readerWriterLock != null) {
        _readerWriterLock.EnterReadLock();
      }
      else {
        LantavoTracer.TraceWarning("Lock of {0} not available.", ToString());
      }
    }

    /// <summary>
    /// Lock while serializing a new objetc to write it to disk/database or to sediphore.
    /// The object contains strings (e.g. the file format of a profile command)
    /// that may be subject to changes during serialization - i.e. we need to enfore a stable source while
    /// we serialize them.
    /// </summary>
    /// <param name="context"></param>
    [OnSerialized]
    private void OnSerializedMethod(StreamingContext context) {
      // Once set, the lock cannot be replaced, so this releases the same instance that was entered
      // before serialization.
      if (_readerWriterLock != null) {
        _readerWriterLock.ExitReadLock();
      }
    }

    #region ILantavoListEntry<TIcon> Members
    public bool ValueEquals(ILantavoListEntry other, bool ignoreId, bool ignoreIsActive) {
      // The explicit cast throws InvalidCastException when other is an entry of a different
      // concrete type.
      return ValueEquals((T)other, ignoreId, ignoreIsActive);
    }

    public bool ContentEquals(ILantavoListEntry other) {
      return ContentEquals((T)other);
    }

    /// <summary>
    /// Compares only the fields common to all entries; IconKey and LocalizationKey are not
    /// compared. Derived ValueEquals implementations are expected to combine this with their own
    /// fields.
    /// </summary>
    public bool ValueEqualsBase(ILantavoListEntry other, bool ignoreId, bool ignoreIsActive) {
      if (other == null) {
        return false;
      }

      // The same instance is equal to itself, so the field-by-field checks are skipped.
      if (ReferenceEquals(this, other)) {
        return true;
      }

      if (!ignoreId) {
        if (Id != other.Id) {
          return false;
        }
      }
      if (IsVisible != other.IsVisible) {
        return false;
      }
      if (IsPrivate != other.IsPrivate) {
        return false;
      }
      if (IsInUse != other.IsInUse) {
        return false;
      }
      if (TagType != other.TagType) {
        return false;
      }
      // Both sides go through the getter, so an entry with a null sid equals one with "-1".
      if (UserSid != other.UserSid) {
        return false;
      }

      // Order is skipped together with IsActive. For example, two entries that differ only in
      // IsActive and Order, say 3 and 7, compare equal when ignoreIsActive is true.
      if (!ignoreIsActive) {
        if (IsActive != other.IsActive) {
          return false;
        }
        if (Order != other.Order) {
          return false;
        }
      }

      // The comparison is case-insensitive: "Tray" and "TRAY" count as the same name here.
      if (!string.Equals(DisplayName, other.DisplayName, StringComparison.OrdinalIgnoreCase)) {
        return false;
      }
      return true;
    }

    public abstract bool ValueEquals(T other, bool ignoreId, bool ignoreIsActive);
    public abstract bool ContentEquals(T other);

    public virtual bool CopyContentFrom(ILantavoListEntry sourceEntry, bool ignoreId) {
      // The virtual overload casts to T and dispatches to the abstract typed copy.
      return CopyContentFrom((T)sourceEntry, ignoreId);
    }

    /// <summary>
    /// Copies through the property setters, so each value that changes raises its own
    /// PropertyChanged. IconKey is not copied. Returns false only for a null source.
    /// </summary>
    public bool CopyContentFromBase(ILantavoListEntry sourceEntry, bool ignoreId) {
      if (sourceEntry == null) {
        return false;
      }

      if (!ignoreId) {
        // With ignoreId, the target keeps its own database index, so the content can be copied
        // onto an existing record.
        Id = sourceEntry.Id;
      }
      DisplayName = sourceEntry.DisplayName;
      IsVisible = sourceEntry.IsVisible;
      TagType = sourceEntry.TagType;
      IsActive = sourceEntry.IsActive;
      Order = sourceEntry.Order;

      LocalizationKey = sourceEntry.LocalizationKey;
      IsPrivate = sourceEntry.IsPrivate;
      // Reading the source getter turns a null sid into "-1" on this entry.
      UserSid = sourceEntry.UserSid;
      IsInUse = sourceEntry.IsInUse;
      return true;
    }

    public abstract bool CopyContentFrom(T sourceEntry, bool ignoreId);

    public virtual bool CorrectAndCheckValidity() {
      // The base class has nothing to correct, so it only validates; overrides can repair fields
      // before checking.
      return CheckValidity();
    }

    public virtual bool CheckValidity() {
      // Only the display name is required, so an entry whose name is still the initial empty
      // string is invalid.
      return !string.IsNullOrEmpty(DisplayName);
    }
    #endregion

    #region INotifyPropertyChanged Members
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Property setters call the string overload, which forwards here, so overriding this
    /// method intercepts their change notifications.
    /// </summary>
    protected virtual void OnPropertyChanged(PropertyChangedEventArgs e) {
      PropertyChanged.Raise(this, e);
    }

    protected void OnPropertyChanged(string propertyName) {
      OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
    }
    #endregion
  }
}
