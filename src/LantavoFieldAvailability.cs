namespace De.Lantavo.Common
{
    /// <summary>
    /// Tells whether a field of a mailbox type must, may or must not be filled.
    /// </summary>
    public enum LantavoFieldAvailability
    {
        Needed,
        Optional,
        Forbidden
    }
}
