using System;

// ReSharper disable CheckNamespace
namespace De.Lantavo.Common.FileSystem
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// <see cref="LantavoFileSystemExtensionsPortable"/>.
    /// </summary>
    public static class LantavoFileSystemExtensionsPortable
    {
        #region Extension Methods

        /// <summary>
        /// Gets a error message for <see cref="ILantavoFileInfoBasic"/> if there's a property with an unexpected value.
        /// </summary>
        public static string GetErrorMessage(this ILantavoFileInfoBasic fileInfoBasic, int? mailboxId)
        {
            if (fileInfoBasic == null)
                throw new ArgumentNullException(nameof(fileInfoBasic));
    
            if (mailboxId != null && fileInfoBasic.MailboxId != mailboxId.Value)
            {
                return LantavoNewToolsPortable.ExceptionFormat("{0} has invalid value '{1}' instead of '{2}'.", nameof(LantavoFileInfoBasic.MailboxId), fileInfoBasic.MailboxId,
                                                            mailboxId);
            }

            return null;
        }
    
        #endregion
    }
}
