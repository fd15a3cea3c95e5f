namespace De.Lantavo.Common
{
    /// <summary>
    /// The type of a client that logs on or off.
    /// </summary>
    public enum LantavoClientTypes
    {
        Unknown
    }
}
