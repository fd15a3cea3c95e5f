namespace De.Lantavo.Common
{
    /// <summary>
    /// Where the recipient address of a mailbox comes from: given explicitly or the user's own.
    /// </summary>
    public enum LantavoEmailAddressMode
    {
        Explicit,
        UserEmail
    }
}
