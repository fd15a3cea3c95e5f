namespace De.Lantavo.Common
{
    /// <summary>
    /// Common attributes of a (scanning or printing) target; <see cref="LantavoTarget"/> holds their property names.
    /// </summary>
    public interface ILantavoTarget
    {
        long Id { get; }

        string DisplayName { get; }

        string Description { get; }

        bool IsAvailable { get; }

        bool IsPaused { get; }

        bool IsInConfiguration { get; }
    }
}
