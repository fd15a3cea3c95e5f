/*
 * Supplies property-name strings and two shared comparers for list entries. Equality goes by Id
 * alone, while sort order compares Order, then TagType, then Id.
 */
using System;
using System.Collections.Generic;

namespace De.Lantavo.Common.Model
{
    public static class LantavoListEntry
    {
        // Constants
        public const string UserSidNone = "-1";
        public const string IdPropertyName = "Id";
        public const string IconKeyPropertyName = "IconKey";
        public const string LocalizationKeyPropertyName = "LocalizationKey";
        public const string DisplayNamePropertyName = "DisplayName";
        public const string TagTypePropertyName = "TagType";
        public const string UserSidPropertyName = "UserSid";
        public const string IsPrivatePropertyName = "IsPrivate";
        public const string IsVisiblePropertyName = "IsVisible";
        public const string IsActivePropertyName = "IsActive";
        public const string OrderPropertyName = "Order";
        public const string IsInUsePropertyName = "IsInUse";

        // Fields
        public static readonly IEqualityComparer<ILantavoIdAndTagType> IdComparer = new LantavoTransformationComparer<ILantavoIdAndTagType, long>(t => t.Id);
        /// <summary>
        /// One stateless instance serves all callers, since the comparer keeps no fields.
        /// </summary>
        public static readonly IComparer<ILantavoListEntry> SortComparer = new LantavoListEntryComparer();
    }

    public class LantavoListEntryComparer : IComparer<ILantavoListEntry>
    {
        #region IComparer<LantavoListEntry> interface

        public int Compare(ILantavoListEntry x, ILantavoListEntry y)
        {
            // Null entries are rejected with an exception instead of being ordered, so sorting a
            // list that holds null fails.
            if (x == null) throw new ArgumentNullException("x");
            if (y == null) throw new ArgumentNullException("y");

            var result = x.Order.CompareTo(y.Order);
            // Each later key is consulted only on a tie; for example, Orders 1 and 2 give a
            // negative result whatever the TagType or Id.
            if (result == 0)
            {
                result = x.TagType.CompareTo(y.TagType);
                if (result == 0)
                {
                    // Only when Order, TagType and Id all match is 0 returned.
                    result = x.Id.CompareTo(y.Id);
                }
            }

            return result;
        }

        #endregion
    }
}
