namespace De.Lantavo.Common
{
    /// <summary>
    /// The state of a connection.
    /// </summary>
    public enum LantavoConnectionState
    {
        Connected,
        Disconnected,
        Connecting,
        Disconnecting,
        Error
    }
}
