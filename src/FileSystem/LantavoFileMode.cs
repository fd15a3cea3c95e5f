namespace De.Lantavo.Common.FileSystem
{
    /// <summary>
    /// Similar to <see cref="System.IO.FileMode"/>
    /// </summary>
    public enum LantavoFileMode
    {
        CreateNew = 1,
        Create = 2,
        Open = 3,
        OpenOrCreate = 4,
        Truncate = 5,
        Append = 6
    }
}
