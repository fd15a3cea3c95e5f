/*
 * Describes the top level of the page-size catalogue, with no fields beyond those of the base list
 * entry. Value equality and copying are left entirely to the base logic. Content equality is only
 * a case-insensitive comparison of DisplayName, with an optional same-runtime-type check. The
 * helpers subscribe to PropertyChanged on instances of this type.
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
    public class LantavoPageSizeMainGroup : LantavoListEntry<LantavoPageSizeMainGroup, ScpPageSizeMainGroupIconKey>
    {
        /// <summary>
        /// LantavoPageSizeGroupHelper.IsActiveVisibleGroup refuses groups whose MainGroupId equals
        /// MainGroupUnknownId.
        /// </summary>
        public const int MainGroupUnknownId = 1;
        public const int MainGroupUserId = 2;

        #region base overrides
        /// <summary>
        /// Checks if all relevant properties are equal
        /// </summary>
        /// <param name="other">Other object compared to this instance</param>
        /// <param name="ignoreId">Id of data base is ignored</param>
        /// <param name="ignoreIsActive">IsActive can be ignored</param>
        public override bool ValueEquals(LantavoPageSizeMainGroup other, bool ignoreId, bool ignoreIsActive)
        {
            // Adds nothing to the base comparison; the flags are passed through unchanged.
            return base.ValueEqualsBase(other, ignoreId, ignoreIsActive);
        }

        /// <summary>
        /// Checks if all relevant properties which describe content (DisplayName)
        /// </summary>
        /// <param name="other">Other object compared to this instance</param>
        public override bool ContentEquals(LantavoPageSizeMainGroup other)
        {
            // Type-checked variant: an instance of a derived type never matches a plain main group
            // here.
            return this.ContentEqualsWithOptionalTypeCheck(other, doTypeCheck: true);
        }

        /// <summary>
        /// Copies Content from source
        /// </summary>
        public override bool CopyContentFrom(LantavoPageSizeMainGroup sourceEntry, bool ignoreId)
        {
            // No fields of its own, so copying is exactly the base copy and returns its result.
            return base.CopyContentFromBase(sourceEntry, ignoreId);
        }
        #endregion base overrides

        #region Interfaces

        /// <summary>
        /// Checks if all relevant properties which describe content (DisplayName)
        /// </summary>
        /// <param name="other">Other object compared to this instance</param>
        /// <remarks>don't check type</remarks>
        public bool ContentEqualsWithoutTypeCheck(LantavoPageSizeMainGroup other)
        {
            return this.ContentEqualsWithOptionalTypeCheck(other, doTypeCheck: false);
        }

        #endregion Interfaces

        #region Internals

        /// <summary>
        /// Checks if all relevant properties which describe content (DisplayName)
        /// </summary>
        /// <param name="other">Other object compared to this instance</param>
        /// <param name="doTypeCheck">check if GetType() of both objects is identical</param>
        private bool ContentEqualsWithOptionalTypeCheck(LantavoPageSizeMainGroup other, bool doTypeCheck)
        {
            if (other == null)
            {
                return false;
            }

            if (this == other)
            {
                return true;
            }

            // Skipped by ContentEqualsWithoutTypeCheck, which compares names across differing
            // runtime types.
            if (doTypeCheck && !this.GetType().Equals(other.GetType()))
            {
                return false;
            }
            
            // Static string.Equals with ordinal ignore-case: "Photo" matches "PHOTO", two nulls
            // match, and null never matches text.
            if (!string.Equals(this.DisplayName, other.DisplayName, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            return true;
        }
        #endregion Internals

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
                "{0}, DisplayName='{1}'",
                base.ToString(),
                this.DisplayName ?? "<n.a.>");
        }

        #endregion Object overrides
    }
}
