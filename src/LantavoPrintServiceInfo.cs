using System;
using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Contains information about the LantavoPrintService.
    /// </summary>
    [DataContract]
    public class LantavoPrintServiceInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoPrintServiceInfo"/> class.
        /// </summary>
        /// <param name="clientId">The client identifier.</param>
        public LantavoPrintServiceInfo(Guid clientId)
        {
            ClientId = clientId;
        }

        /// <summary>
        /// Gets the client identifier.
        /// </summary>
        [DataMember]
        public Guid ClientId { get; private set; }
    }
}
