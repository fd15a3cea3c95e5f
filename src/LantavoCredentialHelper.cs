using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Converts account names.
    /// </summary>
    public static class LantavoCredentialHelper
    {
        /// <summary>
        /// Retrieves the domain name and and the user name from a name identifier in the format domain\user.
        /// </summary>
        /// <param name="accountName">The account name.</param>
        /// <returns>Account name.</returns>
        public static ( string DomainName, string UserName ) GetUserNameAndDomainNameFromAccountName ( this string accountName )
        {
            if(!string.IsNullOrEmpty(accountName))
            {
                var delimiter = accountName.IndexOf(@"\", StringComparison.Ordinal);
                var domain = delimiter > -1 ? accountName.Substring(0, delimiter) : string.Empty;
                var user = delimiter > -1 ? accountName.Substring(delimiter + 1, accountName.Length - delimiter - 1) : accountName;

                LantavoTracer.TraceInfo($@"'{accountName}' -> domain: '{domain}', user: '{user}'");
                return ( DomainName: domain, UserName: user );
            }

            return ( DomainName: null, UserName: accountName );
        }

        /// <summary>
        /// Get user name from ad account name (user name)
        /// </summary>
        /// <param name="accountName">The ad account name.</param>
        /// <returns>User name.</returns>
        public static string GetUserNameFromIdentifier(this string accountName)
        {
            if (!string.IsNullOrEmpty(accountName))
            {
                var delimiter = accountName.IndexOf(@"\", StringComparison.Ordinal);
                return delimiter > -1 ? accountName.Substring(delimiter + 1, accountName.Length - delimiter - 1) : accountName;
            }

            return accountName;
        }

        /// <summary>
        /// Get domain name from ad account name (e.g. user name)
        /// </summary>
        /// <param name="accountName">The ad account name.</param>
        /// <returns>Domain name.</returns>
        public static string GetDomainNameFromIdentifier(this string accountName)
        {
            if (!string.IsNullOrEmpty(accountName))
            {
                var delimiter = accountName.IndexOf(@"\", StringComparison.Ordinal);
                return delimiter > -1 ? accountName.Substring(0, delimiter) : string.Empty;
            }

            return accountName;
        }

        #region SCP AD specific

        /// <summary>
        /// Decomposes SCP AD specific server name consisting of server name and DC=... parts.
        /// </summary>
        /// <param name="serverName">Server name.</param>
        /// <returns>Server name and domain container.</returns>
        public static ( string ServerName, string DomainContainer ) DecomposeServerName (this string serverName )
        {
            if(!string.IsNullOrEmpty(serverName))
            {
                var splitted = serverName.Split('.');
                var server = splitted.First();

                if(splitted.Count() > 1)
                {
                    var _ = from s in splitted.Skip(1) select string.Format(CultureInfo.InvariantCulture, "DC={0}", s);
                    var container = string.Join(",", _);
                    return (ServerName: server, DomainContainer: container);
                }

                return ( ServerName: server, DomainContainer: null );
            }

            return ( ServerName: serverName, DomainContainer: null );
        }

        /// <summary>
        /// Assembles the server name from the given address and domain container.
        /// </summary>
        /// <param name="domainServerName">The domain server name.</param>
        /// <param name="domainContainer">The domain container.</param>
        /// <returns>Assembled server name.</returns>
        public static string AssembleServerName (string domainServerName, string domainContainer)
        {
            var names = new List<string>();

            if (!string.IsNullOrEmpty(domainServerName))
            {
                names.Add(domainServerName);
            }

            if (!string.IsNullOrEmpty(domainContainer))
            {
                var _ = from s in domainContainer.Replace(" ", string.Empty).Split(',')
                        where s.StartsWith("DC=", StringComparison.InvariantCultureIgnoreCase)
                        select s.Remove(0, 3).Trim();

                names.AddRange(_);
            }

            var name = string.Join(".", names);
            return name;                
        }
        #endregion
    }
}
