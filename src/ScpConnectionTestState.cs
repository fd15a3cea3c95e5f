namespace De.Lantavo.Common
{
    public enum ScpConnectionTestState
    {
        Unknown,
        Succeeded,
        Failed,
        InProgress
    }
}
