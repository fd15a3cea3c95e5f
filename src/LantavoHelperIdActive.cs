/*
 * Holds a list entry's ID, active flag, order and optional unique name as a data contract, and
 * offers copying, field-by-field comparison and a conversion from any ILantavoListEntry. Id and
 * UniqueName have private setters, so once an object is built only CopyFrom can change them.
 */
namespace De.Lantavo.Common
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class LantavoHelperIdActive
    {
        [DataMember(Order = 0)]
        public int Id { get; private set; }

        [DataMember(Order = 1)]
        public bool IsActive { get; set; }

        /// <summary>
        /// Order and UniqueName are not required, so data written without them still loads, leaving
        /// Order at 0 and UniqueName null.
        /// </summary>
        [DataMember(Order = 2, IsRequired = false)]
        public int Order { get; set; }

        [DataMember(Order = 3, IsRequired = false)]
        public string UniqueName { get; private set; }

        public LantavoHelperIdActive(int id, bool isActive, int order, string uniqueName)
        {
            Id = id;
            IsActive = isActive;
            Order = order;
            UniqueName = uniqueName;
        }

        public LantavoHelperIdActive(int id, bool isActive, int order)
            : this(id, isActive, order, (string)null)
        { }

        public LantavoHelperIdActive(LantavoHelperIdActive source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            this.Id = source.Id;
            this.IsActive = source.IsActive;
            this.Order = source.Order;
            this.UniqueName = source.UniqueName;
        }

        /// <summary>
        /// A null entry gives null instead of throwing. The result never carries a UniqueName,
        /// because the three-argument constructor passes null.
        /// </summary>
        public static LantavoHelperIdActive FromListEntry<TEntry>(TEntry listEntry)
            where TEntry : Model.ILantavoListEntry
        {
            return
                (listEntry == null)
                ? (LantavoHelperIdActive)null
                : new LantavoHelperIdActive(listEntry.Id, listEntry.IsActive, listEntry.Order);
        }

        public void CopyFrom(LantavoHelperIdActive source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            this.Id = source.Id;
            this.IsActive = source.IsActive;
            this.Order = source.Order;
            this.UniqueName = source.UniqueName;
        }

        /// <summary>
        /// This compares values rather than references and is true only when all four fields match.
        /// UniqueName uses ordinal string equality, so two nulls count as equal. A null argument
        /// throws rather than returning false.
        /// </summary>
        public bool IsEqualTo(LantavoHelperIdActive source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            return
                this.Id == source.Id
                && this.IsActive == source.IsActive
                && this.Order == source.Order
                && this.UniqueName == source.UniqueName;
        }

        /// <summary>
        /// Formatting uses the invariant culture so the text is the same on every machine, and a
        /// null UniqueName shows as empty.
        /// </summary>
        public override string ToString()
        {
            return String.Format(
                System.Globalization.CultureInfo.InvariantCulture,
                "ID={0}, UniqueName={1}, IsActive={2}, Order={3}",
                this.Id, this.UniqueName, this.IsActive, this.Order);
        }
    }
}
