/*
 * Card reader setting merge modes; Unknown is the zero default value.
 */
namespace De.Lantavo.Common
{
    public enum LantavoCardReaderSettingMergeMode
    {
        Unknown,
        FromController,
        FromUser,
        All,
    }
}
