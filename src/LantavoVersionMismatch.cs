/*
 * Compares a server and a client Version once, at construction, and exposes the outcome as three
 * flags. HasMismatch is true exactly when ServerNewer or ClientNewer is true.
 */
using System;

namespace De.Lantavo.Common
{
    public class LantavoVersionMismatch
    {
        public bool HasMismatch
        {
            get;
            private set;
        }

        public bool ServerNewer
        {
            get;
            private set;
        }

        public bool ClientNewer
        {
            get;
            private set;
        }

        public Version ServerVersion
        {
            get;
            private set;
        }

        public Version ClientVersion
        {
            get;
            private set;
        }

        public LantavoVersionMismatch(Version serverVersion, Version clientVersion)
        {
            if (serverVersion == null)
            {
                throw new ArgumentNullException("serverVersion");
            }
            if (clientVersion == null)
            {
                throw new ArgumentNullException("clientVersion");
            }

            ServerVersion = serverVersion;
            ClientVersion = clientVersion;

            // Version.CompareTo orders by Major, Minor, Build and Revision, with missing parts
            // ranked below zero. Server 2.1 against client 2.0.5 gives a positive result, so
            // ServerNewer. Server 1.2 against client 1.2.0 is already a mismatch, with the client
            // newer.
            int compareResult = serverVersion.CompareTo(clientVersion);

            HasMismatch = compareResult != 0;
            ServerNewer = compareResult > 0;
            ClientNewer = compareResult < 0;
        }
    }
}
