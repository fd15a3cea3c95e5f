namespace De.Lantavo.Common
{
    /// <summary>
    /// The type of card a card reader reads.
    /// </summary>
    public enum LantavoCardType
    {
        Unknown
    }
}
