/*
 * Describes a group of page sizes that belongs to a main group through MainGroupId, which raises
 * PropertyChanged when it changes. Value equality and copying extend the base entry logic with
 * MainGroupId. Content equality looks only at MainGroupId and a case-insensitive DisplayName,
 * optionally requiring identical runtime types.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace De.Lantavo.Common.Model
{
    [DataContract]
    public class LantavoPageSizeGroup : LantavoListEntry<LantavoPageSizeGroup, ScpPageSizeGroupIconKey>, INotifyPropertyChanged
    {
        /// <summary>
        /// Group id that LantavoPageSizeHelper.IsActiveVisibleGroup refuses, so sizes in this
        /// group are never used for grouping.
        /// </summary>
        public const int GroupUnknownId = 1;

        #region Members

        /// <summary>
        /// Id of the owning main group; LantavoPageSizeGroupHelper keeps it in step with the Id of
        /// its attached main group.
        /// </summary>
        private int _mainGroupId;

        /// <summary>
        /// The <see cref="MainGroupId" /> property's name.
        /// </summary>
        public const string MainGroupIdPropertyName = "MainGroupId";

        #endregion Members

        #region Properties

        /// <summary>
        /// Gets identifier of main group (e.g. document types).
        /// (reference <see cref="LantavoPageSizeMainGroup" />)
        /// </summary>
        [DataMember]
        public int MainGroupId
        {
            get
            {
                return _mainGroupId;
            }

            set
            {
                if (_mainGroupId != value)
                {
                    _mainGroupId = value;
                    OnPropertyChanged(MainGroupIdPropertyName);
                }
            }
        }

        #endregion Properties

        #region base overrides

        /// <summary>
        /// Checks if all relevant properties are equal
        /// </summary>
        /// <param name="other">Other object compared to this instance</param>
        /// <param name="ignoreId">Id of data base is ignored</param>
        /// <param name="ignoreIsActive">IsActive can be ignored</param>
        public override bool ValueEquals(LantavoPageSizeGroup other, bool ignoreId, bool ignoreIsActive)
        {
            // The base comparison decides Id and IsActive handling through the two flags; only
            // MainGroupId is added here.
            if (!this.ValueEqualsBase(other, ignoreId, ignoreIsActive))
            {
                return false;
            }

            // Two groups with equal base values but in different main groups are not value-equal.
            if (this.MainGroupId != other.MainGroupId)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks if all relevant properties which describe content (DisplayName)
        /// </summary>
        /// <param name="other">Other object compared to this instance</param>
        public override bool ContentEquals(LantavoPageSizeGroup other)
        {
            // Type-checked variant: a helper-derived group is never content-equal to a plain group
            // through this path.
            return this.ContentEqualsWithOptionalTypeCheck(other, doTypeCheck: true);
        }

        /// <summary>
        /// Copies Content from source
        /// </summary>
        /// <remarks>don't check type</remarks>
        public override bool CopyContentFrom(LantavoPageSizeGroup sourceEntry, bool ignoreId)
        {
            if (!this.CopyContentFromBase(sourceEntry, ignoreId))
            {
                return false;
            }

            // Set through the property, so a changed main group id raises PropertyChanged, and
            // only after the base copy has succeeded.
            this.MainGroupId = sourceEntry.MainGroupId;

            return true;
        }
        #endregion base overrides

        #region Interfaces

        /// <summary>
        /// Checks if all relevant properties which describe content (DisplayName)
        /// </summary>
        /// <param name="other">Other object compared to this instance</param>
        /// <remarks>don't check type</remarks>
        public bool ContentEqualsWithoutTypeCheck(LantavoPageSizeGroup other)
        {
            return this.ContentEqualsWithOptionalTypeCheck(other, doTypeCheck: false);
        }

        #endregion Interfaces

        /// <summary>
        /// Checks if all relevant properties which describe content (DisplayName)
        /// </summary>
        /// <param name="other">Other object compared to this instance</param>
        /// <param name="doTypeCheck">check if GetType() of both objects is identical</param>
        private bool ContentEqualsWithOptionalTypeCheck(LantavoPageSizeGroup other, bool doTypeCheck)
        {
            // A null argument gives false, and comparing an object with itself gives true without
            // further checks.
            if (other == null)
            {
                return false;
            }

            if (this == other)
            {
                return true;
            }

            // Skipped by ContentEqualsWithoutTypeCheck, which derived helpers use when the other
            // side is a plain group.
            if (doTypeCheck && !this.GetType().Equals(other.GetType()))
            {
                return false;
            }

            if (this.MainGroupId != other.MainGroupId)
            {
                return false;
            }

            // Case-insensitive ordinal comparison: "Photo" and "PHOTO" match. Two null names
            // match, and a null name never matches a non-null one.
            if (string.Compare(this.DisplayName, other.DisplayName, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return false;
            }

            return true;
        }

        #region Object overrides

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // InvariantCulture formatting; a null DisplayName prints as '<n.a.>'.
            return string.Format(
                CultureInfo.InvariantCulture,
                "{0}, MainGroupId={1}, DisplayName='{2}'",
                base.ToString(),
                this.MainGroupId,
                this.DisplayName ?? "<n.a.>");
        }

        #endregion Object overrides
    }
}
