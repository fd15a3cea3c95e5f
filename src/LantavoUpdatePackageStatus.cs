/*
 * Immutable record of one update package's result (verified flag, version text and comments)
 * carried over data contracts. The private setters are filled only by the constructor or by the
 * serializer, which DataMember on a private setter allows.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Represents the Status of a single update package.
    /// </summary>
    [DataContract]
    public class LantavoUpdatePackageStatus
    {
        /// <summary>
        /// Gets whether the Update Package was succesfully verified or not.
        /// </summary>
        [DataMember]
        public bool Verified
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the version number of the Update Package
        /// </summary>
        [DataMember]
        public string VersionNumber
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets all comments written by the upgrader.
        /// </summary>
        [DataMember]
        public IEnumerable<string> Comments
        {
            get;
            private set;
        }

        /// <summary>
        /// Filled from the constructor's localizedComments parameter.
        /// </summary>
        [DataMember]
        public IEnumerable<string> CommentLocalizationKeys
        {
            get;
            private set;
        }

        public LantavoUpdatePackageStatus(bool isVerified, String versionNumber, IEnumerable<string> comments, IEnumerable<string> localizedComments)
        {
            Verified = isVerified;
            VersionNumber = versionNumber;
            // Both sequences are stored by reference as passed. A null stays null, and a lazily
            // evaluated sequence is enumerated anew by each reader.
            Comments = comments;
            CommentLocalizationKeys = localizedComments;
        }
    }
}
