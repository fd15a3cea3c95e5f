namespace De.Lantavo.Common
{
    /// <summary>
    /// A user's credential: an account identifier with a plain or encrypted password or a token.
    /// </summary>
    public interface ILantavoCredential
    {
        string Identifier { get; }

        string DomainName { get; }

        string UserName { get; }

        bool IsValid();
    }
}
