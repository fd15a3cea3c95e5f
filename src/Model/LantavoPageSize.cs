/*
 * Describes one page size in the catalogue: width, height, a group reference by id and an optional
 * short name, with change notifications for UI binding. Each property setter stores the value and
 * raises PropertyChanged only when the value really changes. The overrides of the generic
 * list-entry base add these four fields to value comparison, content comparison and copying, after
 * the base part has been handled. CorrectAndCheckValidity first puts the size into portrait order
 * (width never larger than height) and then defers to the base validity check.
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
    public class LantavoPageSize : LantavoListEntry<LantavoPageSize, ScpPageSizeIconKey>, INotifyPropertyChanged
    {
        #region Members

        /// <summary>
        /// Each backing field is written only through its property setter, so every real change
        /// raises PropertyChanged with the matching *PropertyName constant.
        /// </summary>
        private double _width;

        /// <summary>
        /// The <see cref="Width" /> property's name.
        /// </summary>
        public const string WidthPropertyName = "Width";

        private double _height;

        /// <summary>
        /// The <see cref="Height" /> property's name.
        /// </summary>
        public const string HeightPropertyName = "Height";

        private int _groupId;

        /// <summary>
        /// The <see cref="GroupId" /> property's name.
        /// </summary>
        public const string GroupIdPropertyName = "GroupId";

        private string _shortName;

        /// <summary>
        /// The <see cref="ShortName" /> property's name.
        /// </summary>
        public const string ShortNamePropertyName = "ShortName";

        #endregion Members

        #region Properties

        /// <summary>
        /// Gets the Width property.
        /// </summary>
        [DataMember]
        public double Width
        {
            get
            {
                return _width;
            }

            set
            {
                // Exact double comparison: assigning the value already held, such as 210 again,
                // raises no notification, while 210.0001 counts as a change.
                if (_width != value)
                {
                    _width = value;
                    OnPropertyChanged(WidthPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets the Height property.
        /// </summary>
        [DataMember]
        public double Height
        {
            get
            {
                return _height;
            }

            set
            {
                if (_height != value)
                {
                    _height = value;
                    OnPropertyChanged(HeightPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets identifier of group (height, width, ratio or custom)
        /// (reference <see cref="LantavoPageSizeGroup" />)
        /// </summary>
        [DataMember]
        public int GroupId
        {
            get
            {
                return _groupId;
            }

            set
            {
                if (_groupId != value)
                {
                    _groupId = value;
                    OnPropertyChanged(GroupIdPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets ISO A4, ISO A5, 4“x 6”, 5“x 7”, 8“x 10”, US Letter, HT-A4, HT-A5, or empty string
        /// for not defined components
        /// </summary>
        [DataMember(IsRequired = false)]
        public string ShortName
        {
            get
            {
                return _shortName;
            }

            set
            {
                if (_shortName != value)
                {
                    _shortName = value;
                    OnPropertyChanged(ShortNamePropertyName);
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
        public override bool ValueEquals(LantavoPageSize other, bool ignoreId, bool ignoreIsActive)
        {
            // The base part (Id and IsActive, unless ignored, plus whatever else the base
            // compares) is checked first; if it differs, the page-size fields are never looked at.
            if (!this.ValueEqualsBase(other, ignoreId, ignoreIsActive))
            {
                return false;
            }

            // Sizes are compared exactly, with no tolerance, so 210.0 and 210.0000001 make two
            // entries unequal.
            if (this.Width != other.Width)
            {
                return false;
            }

            if (this.Height != other.Height)
            {
                return false;
            }

            if (this.GroupId != other.GroupId)
            {
                return false;
            }

            // String == is ordinal and case-sensitive: "A4" and "a4" differ, while two null short
            // names count as equal.
            if (this.ShortName != other.ShortName)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks if all relevant properties which describe content are equal
        /// </summary>
        /// <param name="other">Other object compared to this instance</param>
        public override bool ContentEquals(LantavoPageSize other)
        {
            // With the type check on, a derived object such as a LantavoPageSizeHelper never
            // content-equals a plain LantavoPageSize, even when all four fields match.
            return this.ContentEqualsWithOptionalTypeCheck(other, doTypeCheck: true);
        }

        /// <summary>
        /// Copies Content from source
        /// </summary>
        /// <remarks>don't check Type</remarks>
        public override bool CopyContentFrom(LantavoPageSize sourceEntry, bool ignoreId)
        {
            // When the base copy reports failure, it returns false before any page-size field is
            // touched.
            if (!this.CopyContentFromBase(sourceEntry, ignoreId))
            {
                return false;
            }

            // Copying goes through the setters, so each field that actually changes raises its own
            // PropertyChanged, in the order Width, Height, GroupId, ShortName.
            this.Width = sourceEntry.Width;
            this.Height = sourceEntry.Height;
            this.GroupId = sourceEntry.GroupId;
            this.ShortName = sourceEntry.ShortName;

            return true;
        }
        /// <summary>
        /// Corrects invalid properties if feasible and checks validity
        /// </summary>
        /// <returns>True if all properties have valid values</returns>
        public override bool CorrectAndCheckValidity()
        {
            // Normalises to portrait: a 297 x 210 entry becomes Width 210, Height 297. A square or
            // an already portrait size is left unchanged. Both setters run, so two notifications
            // are raised.
            if (this.Width > this.Height)
            {
                double help = this.Height;
                this.Height = this.Width;
                this.Width = help;
            }
            // The result reflects only the base validity rules, applied after the swap.
            return this.CheckValidity();
        }

        #endregion base overrides

        #region Interfaces

        /// <summary>
        /// Checks if all relevant properties which describe content are equal
        /// </summary>
        /// <param name="other">Other object compared to this instance</param>
        /// <remarks>don't check type</remarks>
        public bool ContentEqualsWithoutTypeCheck(LantavoPageSize other)
        {
            // Lets a derived instance be compared with a plain page size on the four size fields
            // alone.
            return this.ContentEqualsWithOptionalTypeCheck(other, doTypeCheck: false);
        }

        #endregion Interfaces

        /// <summary>
        /// Checks if all relevant properties which describe content are equal
        /// </summary>
        /// <param name="other">Other object compared to this instance</param>
        /// <param name="doTypeCheck">check if GetType() of both objects is identical</param>
        private bool ContentEqualsWithOptionalTypeCheck(LantavoPageSize other, bool doTypeCheck)
        {
            // A null argument is simply unequal, so callers need no null check of their own.
            if (other == null)
            {
                return false;
            }

            // Comparing an object with itself succeeds at once, before any type or field check.
            if (this == other)
            {
                return true;
            }

            // The type check applies only for ContentEquals; the "without type check" path skips
            // it.
            if (doTypeCheck && !this.GetType().Equals(other.GetType()))
            {
                return false;
            }

            // Content equality ignores Id, IsActive and the other base fields and looks only at
            // width, height, group and short name.
            if (this.Width != other.Width)
            {
                return false;
            }

            if (this.Height != other.Height)
            {
                return false;
            }

            if (this.GroupId != other.GroupId)
            {
                return false;
            }

            if (this.ShortName != other.ShortName)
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
            // InvariantCulture keeps the decimal point fixed, e.g. "..., Height=297, Width=210.5,
            // GroupId=3, ShortName='A4'", and a null short name prints as '<n.a.>'.
            return string.Format(
                CultureInfo.InvariantCulture,
                "{0}, Height={1}, Width={2}, GroupId={3}, ShortName='{4}'",
                base.ToString(),
                Height,
                Width,
                GroupId,
                ShortName ?? "<n.a.>");
        }

        #endregion Object overrides
    }
}
