using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    /// <summary> Package installation status </summary>
	[DataContract]
    public class LantavoPackageInstallationStatus
    {
        [DataMember]
        public bool InstallationSuccess { get; private set; }

        /// <summary>
        /// Create a <see cref="LantavoPackageInstallationStatus"/> object.
        /// </summary>
        /// <param name="success">Success or failure of the installation.</param>
        public LantavoPackageInstallationStatus(bool success)
        {
            InstallationSuccess = success;
        }
    }
}
