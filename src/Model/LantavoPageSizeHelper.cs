/*
 * Extends a page size with a group helper for UI binding, forming a chain of page size, group
 * helper and main group. Effective IsVisible and IsActive combine the size's own flags with the
 * group helper's, which in turn include the main group's. Notifications travel up the same chain:
 * hiding a main group makes its group helper raise "IsVisible", and this class then raises it too.
 * GroupId is kept equal to the attached group helper's Id. Equality and copy overrides go down
 * into the group helper when both sides are helpers, and fall back to the plain page-size fields
 * otherwise.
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
    public class LantavoPageSizeHelper : LantavoPageSize, INotifyPropertyChanged
    {
        #region Members

        /// <summary>
        /// Attached group helper; the constructors and the setter never leave it null and keep a
        /// PropertyChanged subscription on the object held.
        /// </summary>
        private LantavoPageSizeGroupHelper _pageSizeGroupHelper;

        /// <summary>
        /// The <see cref="PageSizeGroupHelper" /> property's name.
        /// </summary>
        public const string PageSizeGroupHelperPropertyName = "PageSizeGroupHelper";

        #endregion Members

        #region Properties

        /// <summary>
        /// Gets/sets associated group. Used for binding purposes in UI.
        /// </summary>
        [DataMember]
        public LantavoPageSizeGroupHelper PageSizeGroupHelper
        {
            get
            {
                return this._pageSizeGroupHelper;
            }

            set
            {
                // Reference comparison: assigning another instance with the same content still
                // swaps the object and moves the subscription.
                if (object.ReferenceEquals(value, this._pageSizeGroupHelper) == false)
                {
                    // The old group helper's subscription is removed first so its later changes no
                    // longer reach this entry.
                    if (_pageSizeGroupHelper != null)
                    {
                        _pageSizeGroupHelper.PropertyChanged -= PageSizeGroupHelper_PropertyChanged;
                    }

                    // Effective flags depend on the group helper, so they are captured before the
                    // swap and compared afterwards to raise only real changes.
                    bool oldVisibility = this.IsVisible;
                    bool oldActive = this.IsActive;

                    this._pageSizeGroupHelper = value;

                    // A null value is replaced by a default group helper, whose own default main
                    // group starts active.
                    if (this._pageSizeGroupHelper == null)
                    {
                        this._pageSizeGroupHelper = new LantavoPageSizeGroupHelper();
                    }

                    if (this._pageSizeGroupHelper != null)
                    {
                        // GroupId follows the new group helper's Id; the GroupId setter raises a
                        // notification only if the value differs.
                        this.GroupId = this._pageSizeGroupHelper.Id;
                        _pageSizeGroupHelper.PropertyChanged += PageSizeGroupHelper_PropertyChanged;
                    }
                    
                    this.OnPropertyChanged(PageSizeGroupHelperPropertyName);

                    // Example: the size's own flag is true and the old group was hidden through
                    // its main group, while the new group is visible, so "IsVisible" is raised.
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
            // The effective visibility is the size's own flag AND the group helper's effective
            // visibility, which already includes the main group, so hiding anything up the chain
            // hides the size.
            get
            {
                if (_pageSizeGroupHelper != null)
                {
                    return base.IsVisible && _pageSizeGroupHelper.IsVisible;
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
            // The same chained AND applies to IsActive; the setter changes only the size's own
            // flag.
            get
            {
                if (_pageSizeGroupHelper != null)
                {
                    return base.IsActive && _pageSizeGroupHelper.IsActive;
                }

                return base.IsActive;
            }

            set
            {
                base.IsActive = value;
            }
        }

        /// <summary>
        /// Re-raises the group helper's visibility and activity changes, which also carry changes
        /// first raised by its main group, and syncs GroupId on an Id change.
        /// </summary>
        private void PageSizeGroupHelper_PropertyChanged(object sender, PropertyChangedEventArgs e)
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
                    case "Id":
                        if (_pageSizeGroupHelper != null)
                        {
                            this.GroupId = _pageSizeGroupHelper.Id;
                        }
                        else
                        {
                            this.GroupId = 0;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from listeners are traced and swallowed so they do not propagate into
                // the group helper that raised the event.
                LantavoTracer.TraceException(ex);
            }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public LantavoPageSizeHelper()
        {
            // The default group helper starts active, and its default main group does too, so a
            // new page size is active exactly when its own flag is.
            this._pageSizeGroupHelper = new LantavoPageSizeGroupHelper { IsActive = true };
            this._pageSizeGroupHelper.PropertyChanged += PageSizeGroupHelper_PropertyChanged;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoPageSizeHelper"/> class.
        /// </summary>
        /// <param name="pageSize">copies <see cref="LantavoPageSize"/> of pageSize.</param>
        public LantavoPageSizeHelper(LantavoPageSize pageSize)
            : this()
        {
            // Checked after the default constructor, which has already attached a default group
            // helper.
            if (pageSize == null)
            {
                throw new ArgumentNullException("pageSize");
            }

            // The non-virtual base call copies only width, height, GroupId, short name and base
            // fields; the attached group helper stays at its defaults.
            base.CopyContentFrom(pageSize, false);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoPageSizeHelper"/> class.
        /// </summary>
        /// <param name="pageSize">copies <see cref="LantavoPageSize"/> of pageSize.</param>
        /// <param name="pageSizeGroupHelper">copies <see cref="LantavoPageSizeGroupHelper"/> of pageSizeGroupHelper.</param>
        public LantavoPageSizeHelper(LantavoPageSize pageSize, LantavoPageSizeGroupHelper pageSizeGroupHelper)
            : this(pageSize)
        {
            if (pageSize == null)
            {
                throw new ArgumentNullException("pageSize");
            }

            if (pageSizeGroupHelper == null)
            {
                throw new ArgumentNullException("pageSizeGroupHelper");
            }

            // The argument's static type selects the helper-to-helper copy, so both group and main
            // group content go into the existing objects and the subscription stays in place.
            this._pageSizeGroupHelper.CopyContentFrom(pageSizeGroupHelper, false);
            // Set after the copy so GroupId matches the supplied group helper rather than the
            // value taken from pageSize.
            this.GroupId = pageSizeGroupHelper.Id;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoPageSizeHelper"/> class.
        /// </summary>
        /// <param name="pageSize">copies <see cref="LantavoPageSize"/> of pageSize.</param>
        /// <param name="pageSizeGroup">copies <see cref="LantavoPageSizeGroup"/> of pageSizeGroup.</param>
        /// <param name="pageSizeMainGroup">copies <see cref="LantavoPageSizeMainGroup"/> of pageSizeMainGroup.</param>
        public LantavoPageSizeHelper(LantavoPageSize pageSize, LantavoPageSizeGroup pageSizeGroup, LantavoPageSizeMainGroup pageSizeMainGroup)
            : this(pageSize)
        {
            if (pageSize == null)
            {
                throw new ArgumentNullException("pageSize");
            }

            if (pageSizeGroup == null)
            {
                throw new ArgumentNullException("pageSizeGroup");
            }

            if (pageSizeMainGroup == null)
            {
                throw new ArgumentNullException("pageSizeMainGroup");
            }

            // Virtual dispatch: a plain group copies only group fields, while a group that is
            // really a helper also brings its main group, which the next line then overwrites.
            this._pageSizeGroupHelper.CopyContentFrom(pageSizeGroup, false);
            // Must run after the group copy so that the given main group's content ends up in the
            // chain.
            this._pageSizeGroupHelper.PageSizeMainGroup.CopyContentFrom(pageSizeMainGroup, false);
            // Overrides the GroupId copied from pageSize so the size points at the supplied group.
            this.GroupId = pageSizeGroup.Id;
            // Overrides the MainGroupId copied from pageSizeGroup so the group helper points at
            // the supplied main group.
            this._pageSizeGroupHelper.MainGroupId = pageSizeMainGroup.Id;
        }

        #endregion Constructors

        #region base overrides

        /// <summary>
        /// Checks if all properties have valid values.
        /// </summary>
        /// <returns>True if all properties have valid values</returns>
        public override bool CheckValidity()
        {
            // Valid only when the page size, its group helper and, through that helper, the main
            // group are all valid.
            return base.CheckValidity() && (this.PageSizeGroupHelper != null && this.PageSizeGroupHelper.CheckValidity());
        }

        /// <summary>
        /// Get if group fulfils all requirements for grouping
        /// </summary>
        /// <param name="tagType">null for all artwork, hard/soft tags</param>
        /// <returns>true if the group has to be considered for grouping purposes</returns>
        public bool IsActiveVisibleGroup(LantavoTagType? tagType)
        {
            // Example: a visible, active size whose GroupId equals GroupUnknownId (1) is still
            // refused. A null tagType accepts every TagType.
            return
                (this.IsVisible && this.IsActive)
                && (!tagType.HasValue || this.TagType == tagType.Value)
                && (this.PageSizeGroupHelper.IsVisible && this.PageSizeGroupHelper.IsActive)
                && (this.GroupId != LantavoPageSizeGroup.GroupUnknownId);
        }

        /// <summary>
        /// Checks if all relevant properties are equal
        /// </summary>
        /// <param name="other">Other object compared to this instance</param>
        /// <param name="ignoreId">Id of data base is ignored</param>
        /// <param name="ignoreIsActive">IsActive can be ignored</param>
        public override bool ValueEquals(LantavoPageSize other, bool ignoreId, bool ignoreIsActive)
        {
            // A helper argument selects the more specific overload, which also compares group
            // helpers; a plain page size is compared on the base fields alone.
            LantavoPageSizeHelper otherHelper = other as LantavoPageSizeHelper;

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
        /// Checks if all relevant properties which describe content are equal
        /// </summary>
        /// <param name="other">Other object compared to this instance</param>
        public override bool ContentEquals(LantavoPageSize other)
        {
            // Mixed comparison with a plain page size skips the type check and ignores the group
            // helper.
            LantavoPageSizeHelper otherHelper = other as LantavoPageSizeHelper;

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
        public override bool CopyContentFrom(LantavoPageSize sourceEntry, bool ignoreId)
        {
            // A helper source also copies its group helper and main group; a plain source changes
            // only the page-size fields.
            LantavoPageSizeHelper otherHelper = sourceEntry as LantavoPageSizeHelper;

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
        public bool ValueEquals(LantavoPageSizeHelper other, bool ignoreId, bool ignoreIsActive)
        {
            if (other == null)
            {
                return false;
            }

            // The base call binds to the plain page-size comparison, so the override is not
            // entered again.
            if (!base.ValueEquals(other, ignoreId, ignoreIsActive))
            {
                return false;
            }

            // This recurses one level down: the group helper compares its own fields and then its
            // main group, with the same flags.
            if (!this.PageSizeGroupHelper.ValueEquals(other.PageSizeGroupHelper, ignoreId, ignoreIsActive))
            {
                return false;
            }
                
            return true;
        }

        /// <summary>
        /// Checks if all relevant properties which describe content are equal
        /// </summary>
        /// <param name="other">Other object compared to this instance</param>
        public bool ContentEquals(LantavoPageSizeHelper other)
        {
            if (other == null)
            {
                return false;
            }

            if (this == other)
            {
                return true;
            }

            // The helper-to-helper path needs identical runtime types on both sides.
            if (!this.GetType().Equals(other.GetType()))
            {
                return false;
            }

            // Type-checked page-size comparison of width, height, group id and short name.
            if (!base.ContentEquals(other))
            {
                return false;
            }

            // The group helper comparison covers MainGroupId, DisplayName and the main group's
            // DisplayName.
            if (this.PageSizeGroupHelper.ContentEquals(other.PageSizeGroupHelper) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies Content from source
        /// </summary>
        public bool CopyContentFrom(LantavoPageSizeHelper sourceEntry, bool ignoreId)
        {
            if (sourceEntry == null)
            {
                return false;
            }

            // Page-size fields are copied first; if the group helper copy then fails, they stay
            // changed and false is returned.
            if (!base.CopyContentFrom(sourceEntry, ignoreId))
            {
                return false;
            }

            // Copies into the existing group helper, so subscriptions along the chain are kept and
            // notifications reach this entry through the handler.
            if (!this.PageSizeGroupHelper.CopyContentFrom(sourceEntry.PageSizeGroupHelper, ignoreId))
            {
                return false;
            }

            return true;
        }
        
        #endregion Helpers
    }
}
