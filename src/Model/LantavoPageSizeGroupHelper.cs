/*
 * Extends a page-size group with the main-group object it belongs to, for UI binding. The
 * effective IsVisible and IsActive values combine the group's own flags with those of the attached
 * main group. The helper subscribes to the main group's PropertyChanged and re-raises visibility
 * and activity changes as its own, keeping MainGroupId equal to the main group's Id. Swapping the
 * main group moves that subscription and raises notifications only for the derived flags that
 * actually changed. Equality and copy overrides choose a helper-to-helper path that also compares
 * or copies the main group, and fall back to the plain group logic otherwise.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace De.Lantavo.Common.Model
{
    [DataContract]
    public class LantavoPageSizeGroupHelper : LantavoPageSizeGroup, INotifyPropertyChanged
    {
        #region Members

        /// <summary>
        /// Attached main group; constructors and the setter always assign a non-null object and
        /// keep a PropertyChanged subscription on whichever object is held.
        /// </summary>
        private LantavoPageSizeMainGroup _pageSizeMainGroup;

        /// <summary>
        /// The <see cref="PageSizeMainGroup" /> property's name.
        /// </summary>
        public const string PageSizeMainGroupPropertyName = "PageSizeMainGroup";

        #endregion Members

        #region Properties

        /// <summary>
        /// Gets/sets associated main group. Used for binding purposes in UI.
        /// </summary>
        [DataMember]
        public LantavoPageSizeMainGroup PageSizeMainGroup
        {
            get
            {
                return this._pageSizeMainGroup;
            }

            set
            {
                // Reference comparison, so assigning an equal but different instance still swaps
                // the object and moves the subscription.
                if (object.ReferenceEquals(value, this._pageSizeMainGroup) == false)
                {
                    // Unsubscribing first stops a detached main group from pushing notifications
                    // into this entry.
                    if (_pageSizeMainGroup != null)
                    {
                        _pageSizeMainGroup.PropertyChanged -= PageSizeMainGroup_PropertyChanged;
                    }

                    // IsVisible and IsActive depend on the main group, so they are captured before
                    // the swap to find out later whether their effective values changed.
                    bool oldVisibility = this.IsVisible;
                    bool oldActive = this.IsActive;

                    this._pageSizeMainGroup = value;

                    // A null value is replaced by a fresh default main group, so later code can
                    // dereference PageSizeMainGroup without a check.
                    if (this._pageSizeMainGroup == null)
                    {
                        this._pageSizeMainGroup = new LantavoPageSizeMainGroup();
                    }

                    if (_pageSizeMainGroup != null)
                    {
                        // MainGroupId follows the new main group's Id; the MainGroupId setter
                        // raises its own notification only if the id differs.
                        this.MainGroupId = this._pageSizeMainGroup.Id;
                        _pageSizeMainGroup.PropertyChanged += PageSizeMainGroup_PropertyChanged;
                    }

                    // Raised after the id sync and the new subscription, so listeners already see
                    // a consistent state.
                    this.OnPropertyChanged(PageSizeMainGroupPropertyName);

                    // Example: the own flag is true, the old main group was hidden and the new one
                    // is visible, so IsVisible goes from false to true and "IsVisible" is raised.
                    if (oldVisibility != this.IsVisible)
                    {
                        this.OnPropertyChanged("IsVisible");
                    }

                    if (oldActive != this.IsActive)
                    {
                        this.OnPropertyChanged("IsActive");
                    }
                }
            }
        }

        /// <summary>
        /// Gets/sets if entry is visible in UI
        /// </summary>
        public override bool IsVisible
        {
            // The effective visibility is the group's own flag AND the main group's: hiding the
            // main group hides every group attached to it, while the setter changes only the own
            // flag.
            get
            {
                if (_pageSizeMainGroup != null)
                {
                    // With no main group attached, the entry's own flag decides on its own.
                    return base.IsVisible && _pageSizeMainGroup.IsVisible;
                }

                return base.IsVisible;
            }

            set
            {
                base.IsVisible = value;
            }
        }

        /// <summary>
        /// Gets/sets if entry is active (IsVisible and IsActive)
        /// </summary>
        public override bool IsActive
        {
            get
            {
                if (_pageSizeMainGroup != null)
                {
                    return base.IsActive && _pageSizeMainGroup.IsActive;
                }

                return base.IsActive;
            }

            set
            {
                base.IsActive = value;
            }
        }

        /// <summary>
        /// Forwards main-group changes: a visibility or activity change there changes this entry's
        /// effective value, so the same property name is raised here.
        /// </summary>
        private void PageSizeMainGroup_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
                    case "IsVisible":
                        this.OnPropertyChanged("IsVisible");
                        break;
                    case "IsActive":
                        this.OnPropertyChanged("IsActive");
                        break;
                    // Keeps MainGroupId equal to the attached main group's Id whenever that Id
                    // changes.
                    case "Id":
                        if (_pageSizeMainGroup != null)
                        {
                            this.MainGroupId = _pageSizeMainGroup.Id;
                        }
                        else
                        {
                            this.MainGroupId = 0;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from listeners of the re-raised events are traced and swallowed, so
                // they do not reach the main group's setter that fired the event.
                LantavoTracer.TraceException(ex);
            }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public LantavoPageSizeGroupHelper()
        {
            // The default main group starts active, so a new helper's effective IsActive depends
            // only on its own flag.
            this._pageSizeMainGroup = new LantavoPageSizeMainGroup { IsActive = true };
            this._pageSizeMainGroup.PropertyChanged += PageSizeMainGroup_PropertyChanged;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoPageSizeGroupHelper" /> class.
        /// </summary>
        /// <param name="pageSizeGroup">copies <see cref="LantavoPageSizeGroup"/> of pageSizeGroup.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public LantavoPageSizeGroupHelper(LantavoPageSizeGroup pageSizeGroup)
            : this()
        {
            // The check runs after the default constructor, which has already attached a default
            // main group.
            if (pageSizeGroup == null)
            {
                throw new ArgumentNullException(nameof(pageSizeGroup));
            }

            // Calls the plain group copy without virtual dispatch, so only group fields,
            // MainGroupId included, are copied; the attached main group stays the default one.
            base.CopyContentFrom(pageSizeGroup, false);
        }

         /// <summary>
        /// Initializes a new instance of the <see cref="LantavoPageSizeGroupHelper" /> class.
        /// </summary>
        /// <param name="pageSizeGroup">copies <see cref="LantavoPageSizeGroup"/> of pageSizeGroup.</param>
        /// <param name="pageSizeMainGroup">copies <see cref="LantavoPageSizeMainGroup"/> of pageSizeMainGroup.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public LantavoPageSizeGroupHelper(LantavoPageSizeGroup pageSizeGroup, LantavoPageSizeMainGroup pageSizeMainGroup)
            : this(pageSizeGroup)
        {
            if (pageSizeGroup == null)
            {
                throw new ArgumentNullException(nameof(pageSizeGroup));
            }

            if (pageSizeMainGroup == null)
            {
                throw new ArgumentNullException(nameof(pageSizeMainGroup));
            }

            // Copies into the already attached main group rather than replacing it, so the
            // PropertyChanged subscription set up by the default constructor stays valid.
            this._pageSizeMainGroup.CopyContentFrom(pageSizeMainGroup, false);
            // Set explicitly after the copy so that MainGroupId matches the given main group even
            // when the copied group carried a different id.
            this.MainGroupId = pageSizeMainGroup.Id;
        }

        #endregion Constructors

        #region base overrides

        /// <summary>
        /// Checks if all properties have valid values.
        /// </summary>
        /// <returns>True if all properties have valid values</returns>
        public override bool CheckValidity()
        {
            // Valid only when the group itself and its main group are both valid; a null main
            // group counts as invalid.
            return base.CheckValidity() && (this.PageSizeMainGroup != null && this.PageSizeMainGroup.CheckValidity());
        }

        /// <summary>
        /// Get if group fulfils all requirements for grouping
        /// </summary>
        /// <param name="tagType">null for all artwork, hard/soft tags</param>
        /// <returns>true if the group has to be considered for grouping purposes</returns>
    public bool IsActiveVisibleGroup(LantavoTagType? tagType)
        {
            // Example: visible, active, any tag when tagType is null, but MainGroupId equals
            // MainGroupUnknownId (1), so the result is false. With a value, TagType must match
            // exactly.
            return
                (this.IsVisible && this.IsActive)
                && (!tagType.HasValue || this.TagType == tagType.Value)
                && (this.PageSizeMainGroup.IsVisible && this.PageSizeMainGroup.IsActive)
                && (this.MainGroupId != LantavoPageSizeMainGroup.MainGroupUnknownId);
        }

        /// <summary>
        /// Checks if all relevant properties are equal
        /// </summary>
        /// <param name="other">Other object compared to this instance</param>
        /// <param name="ignoreId">Id of data base is ignored</param>
        /// <param name="ignoreIsActive">IsActive can be ignored</param>
        public override bool ValueEquals(LantavoPageSizeGroup other, bool ignoreId, bool ignoreIsActive)
        {
            // When the other side is a helper, the more specific overload is picked at compile
            // time, which also compares main groups. Otherwise only the group fields are compared.
            LantavoPageSizeGroupHelper otherHelper = other as LantavoPageSizeGroupHelper;

            if (otherHelper != null)
            {
                return this.ValueEquals(otherHelper, ignoreId, ignoreIsActive);
            }
            else
            {
                return base.ValueEquals(other, ignoreId, ignoreIsActive);
            }
        }

        /// <summary>
        /// Checks if all relevant properties which describe content (DisplayName)
        /// </summary>
        /// <param name="other">Other object compared to this instance</param>
        public override bool ContentEquals(LantavoPageSizeGroup other)
        {
            // A helper and a plain group are compared on group content without a type check, so
            // the main group is ignored on that path.
            LantavoPageSizeGroupHelper otherHelper = other as LantavoPageSizeGroupHelper;

            if (otherHelper != null)
            {
                return this.ContentEquals(otherHelper);
            }
            else
            {
                return base.ContentEqualsWithoutTypeCheck(other);
            }
        }

        /// <summary>
        /// Copies Content from source
        /// </summary>
        public override bool CopyContentFrom(LantavoPageSizeGroup sourceEntry, bool ignoreId)
        {
            // A helper source also copies its main group's content; a plain group source updates
            // only the group fields.
            LantavoPageSizeGroupHelper otherHelper = sourceEntry as LantavoPageSizeGroupHelper;

            if (otherHelper != null)
            {
                return this.CopyContentFrom(otherHelper, ignoreId);
            }
            else
            {
                return base.CopyContentFrom(sourceEntry, ignoreId);
            }
        }

        #endregion base overrides

        #region Helpers

        /// <summary>
        /// Checks if all relevant properties are equal
        /// </summary>
        /// <param name="other">Other object compared to this instance</param>
        /// <param name="ignoreId">Id of data base is ignored</param>
        /// <param name="ignoreIsActive">IsActive can be ignored</param>
        public bool ValueEquals(LantavoPageSizeGroupHelper other, bool ignoreId, bool ignoreIsActive)
        {
            if (other == null)
            {
                return false;
            }

            // The base call binds non-virtually to the plain group comparison, so there is no
            // recursion back into the override.
            if (!base.ValueEquals(other, ignoreId, ignoreIsActive))
            {
                return false;
            }

            // The same ignoreId and ignoreIsActive flags apply to the nested main groups.
            if (!this.PageSizeMainGroup.ValueEquals(other.PageSizeMainGroup, ignoreId, ignoreIsActive))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks if all relevant properties which describe content (DisplayName)
        /// </summary>
        /// <param name="other">Other object compared to this instance</param>
        public bool ContentEquals(LantavoPageSizeGroupHelper other)
        {
            if (other == null)
            {
                return false;
            }

            if (this == other)
            {
                return true;
            }

            // On the helper-to-helper path both objects must have the same runtime type, so a
            // further subclass never matches a plain helper.
            if (!this.GetType().Equals(other.GetType()))
            {
                return false;
            }

            // This resolves to the type-checked group comparison of MainGroupId and DisplayName;
            // the types are already known to be equal here.
            if (!base.ContentEquals(other))
            {
                return false;
            }

            // Main groups are compared on their DisplayName, ignoring case.
            if (this.PageSizeMainGroup.ContentEquals(other.PageSizeMainGroup) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies Content from source
        /// </summary>
        public bool CopyContentFrom(LantavoPageSizeGroupHelper sourceEntry, bool ignoreId)
        {
            if (sourceEntry == null)
            {
                return false;
            }

            // Group fields are copied first, so when the main-group copy fails afterwards the
            // group fields stay changed and false is returned.
            if (!base.CopyContentFrom(sourceEntry, ignoreId))
            {
                return false;
            }

            // The content goes into the existing main group object, keeping this helper's
            // subscription. Any IsVisible, IsActive or Id notification that the copy raises passes
            // through the handler.
            if (!this.PageSizeMainGroup.CopyContentFrom(sourceEntry.PageSizeMainGroup, ignoreId))
            {
                return false;
            }
            
            return true;
        }

        #endregion Helpers
    }
}
