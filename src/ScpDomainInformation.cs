using System.Globalization;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Provides information about the domain membership.
    /// </summary>
    public class ScpDomainInformation
    {
        /// <summary>
        /// Informs whether it is part of a domain or not.
        /// </summary>
        public bool? IsInDomain { get; }

        /// <summary>
        /// Defines the domain name
        /// </summary>
        public string DomainName { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpDomainInformation"/> class.
        /// </summary>
        /// <param name="isInDomain">Is part of a domain?</param>
        /// <param name="domainName">Name of the domain.</param>
        public ScpDomainInformation( bool? isInDomain, string domainName )
        {
            this.IsInDomain = isInDomain;
            this.DomainName = domainName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScpDomainInformation" /> class.
        /// </summary>
        /// <param name="setting">The setting.</param>
        public ScpDomainInformation((bool? IsToDomain, string DomainName) setting)
        {
            DomainName = setting.DomainName;
            IsInDomain = setting.IsToDomain;
        }

        /// <summary>
        /// Deconstruct to domain setting.
        /// </summary>
        /// <param name="isInDomain">Is to domain?</param>
        /// <param name="domainName">Domain name</param>
        public void Deconstruct(out bool? isInDomain, out string domainName)
        {
            isInDomain = IsInDomain;
            domainName = DomainName;
        }

        /// <summary>
        /// Converts the setting to a displayable string object.
        /// </summary>
        /// <returns>A displayable string object.</returns>
        public override string ToString()
        {
            if (IsInDomain.HasValue)
            {
                if (IsInDomain == false)
                {
                    return string.Format(CultureInfo.InvariantCulture, "not part of domain");
                }

                return string.Format(CultureInfo.InvariantCulture, "part to '{0}'", DomainName);
            }

            return base.ToString();
        }
    }
}
