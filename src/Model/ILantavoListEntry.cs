using System.ComponentModel;
using System.Threading;

namespace De.Lantavo.Common.Model
{
    // ReSharper disable InconsistentNaming

    public interface ILantavoListEntry : ILantavoIdAndTagType, INotifyPropertyChanged
    {
        bool IsVisible { get; set; }

        bool IsActive { get; set; }

        bool IsInUse { get; set; }

        int Order { get; set; }

        bool IsPrivate { get; set; }

        /// <summary>
        /// The owner ("server user") of this list entry.
        /// </summary>
        string UserSid { get; set; }

        ReaderWriterLockSlim ReaderWriterLock { get; set; }

        bool ValueEquals(ILantavoListEntry other, bool ignoreId, bool ignoreIsActive);
        bool ContentEquals(ILantavoListEntry other);
        bool CopyContentFrom(ILantavoListEntry sourceEntry, bool ignoreId);
        bool CorrectAndCheckValidity();
        bool CheckValidity();
    }

    public interface ILantavoListEntryPresettableSetting<T>
    {
        bool ValueEquals(T other, bool ignoreId, bool ignoreIsActive);
        bool ContentEquals(T other);
        bool CopyContentFrom(T sourceEntry, bool ignoreId);
    }

    /// <summary>
    /// LANTAVO Presetable List Entry Setting. Do not remove from project.
    /// </summary>
    /// <typeparam name="TIcon">PresettablePictureSettingIconKey</typeparam>
    public interface ILantavoListEntry<TIcon> : ILantavoListEntry where TIcon : struct
    {
        TIcon IconKey { get; set; }
    }
    // ReSharper restore InconsistentNaming
}
