namespace De.Lantavo.Common
{
    public enum ScpCardReaderSettingMergeMode
    {
        Unknown,
        FromController,
        FromUser,
    }
}
