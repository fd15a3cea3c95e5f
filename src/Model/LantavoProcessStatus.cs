namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// Current status of a process
    /// </summary>
    public enum LantavoProcessStatus
    {
        Unknown,
        Active,
        Inactive,
        Undefined
    }
}
