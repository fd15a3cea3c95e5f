namespace De.Lantavo.Common
{
    /// <summary>
    /// The restriction of an accounting field.
    /// </summary>
    public enum LantavoAccountingFieldRestriction
    {
        Unknown
    }
}
