namespace De.Lantavo.Common
{
    /// <summary>
    /// Possible connection status of the mailbox connection
    /// </summary>
    public enum LantavoMailboxConnectionStatus
    {
        Unknown,
        ConnectionTestSuccessful,
        ConnectionTestFailed,
        ConnectionTestPending
    }
}
