/*
 * Describes one mailbox type as a plugin reports it to the server: identity, display text, group,
 * default port, logo, which setup fields are required or optional, and which actions are
 * supported. The derived properties turn those flag sets into one availability value per field: a
 * required flag wins over an optional one, and a field in neither set is Forbidden. The derived
 * and shortened properties are not data members, so a receiver recomputes them from the
 * transferred flags.
 */
using System.Runtime.Serialization;
using De.Lantavo.Common.Model;

namespace De.Lantavo.Common
{
    /// <summary>
    /// Used for encapsulating the mailbox type description that is being sent by <see cref="Plugins.ILantavoMailbox"/> to the server when configuring it.
    /// </summary>
    [DataContract]
    public class LantavoMailboxType : ILantavoLocalizedDisplayNameReadOnly
    {
        /// <inheritdoc/>
        [DataMember]
        public string DisplayName { get; private set; }

        /// <inheritdoc/>
        [DataMember]
        public string LocalizationKey { get; private set; }

        /// <summary>
        /// The group that this mailbox type will be displayed in on the client.
        /// </summary>
        [DataMember]
        public LantavoMailboxGroup Group { get; private set; }

        /// <summary>
        /// <para>Each mailbox type has a unique ID inside registered at the server to identify which mailbox plugin should be used for a certain mailbox entry, if there are more than one to choose from in the future.</para>
        /// <para>This could become buggy if there are two mailbox plugins running that respond to the same mailbox type. But there is no workaround allowed for that at this point.</para>
        /// <para>ID valid range from 1 to 100.</para>
        /// </summary>
        [DataMember]
        public int MailboxTypeId { get; private set; }

        /// <summary>
        /// A description of the fields the user must fill out when configuring a mailbox of this type.
        /// </summary>
        [DataMember]
        public LantavoMailboxSetupFields RequiredFields { get; private set; }

        /// <summary>
        /// A description of the fields the user can optionally fill out when configuring a mailbox of this type.
        /// </summary>
        [DataMember]
        public LantavoMailboxSetupFields OptionalFields { get; private set; }

        /// <summary>
        /// A description of the operations this mailbox is able to do.
        /// </summary>
        [DataMember]
        public LantavoMailboxActions SupportedMailboxActions { get; private set; }

        /// <summary>
        /// A default port that is suggested for the mailbox on the client.
        /// </summary>
        [DataMember]
        public ushort DefaultPort { get; private set; }

        /// <summary>
        /// The logo of the mailbox.
        /// </summary>
        [DataMember]
        public byte[] MailboxLogo { get; private set; }

        /// <summary>
        /// Infer how <see cref="LantavoMailboxSetupFields.Username"/> is declared.
        /// </summary>
        public LantavoFieldAvailability UserNameNeeded
        {
            // Same three-step pattern as all the field getters below: required is tested first,
            // then optional, then Forbidden as the fallback.
            get
            {
                // Because RequiredFields is checked first, a field listed in both sets counts as
                // Needed; for example, Username in both RequiredFields and OptionalFields gives
                // Needed.
                if (RequiredFields.HasFlag(LantavoMailboxSetupFields.Username))
                {
                    return LantavoFieldAvailability.Needed;
                }
                else if (OptionalFields.HasFlag(LantavoMailboxSetupFields.Username))
                {
                    // Reached only when the field is not required but is listed as optional.
                    return LantavoFieldAvailability.Optional;
                }

                // A field that appears in neither set is reported as Forbidden, which is also the
                // result when both flag sets are empty.
                return LantavoFieldAvailability.Forbidden;
            }
        }

        /// <summary>
        /// Infer how <see cref="LantavoMailboxSetupFields.Password"/> is declared.
        /// </summary>
        public LantavoFieldAvailability PasswordNeeded
        {
            get
            {
                // Password follows the same precedence as Username, so the two can differ, for
                // example a required user name with an optional password.
                if (RequiredFields.HasFlag(LantavoMailboxSetupFields.Password))
                {
                    return LantavoFieldAvailability.Needed;
                }
                else if (OptionalFields.HasFlag(LantavoMailboxSetupFields.Password))
                {
                    return LantavoFieldAvailability.Optional;
                }

                return LantavoFieldAvailability.Forbidden;
            }
        }

        /// <summary>
        /// Infer how <see cref="LantavoMailboxSetupFields.Url"/> is declared.
        /// </summary>
        public LantavoFieldAvailability UrlNeeded
        {
            get
            {
                // URL and UNC availability are derived separately, so one type may declare both.
                if (RequiredFields.HasFlag(LantavoMailboxSetupFields.Url))
                {
                    return LantavoFieldAvailability.Needed;
                }
                else if (OptionalFields.HasFlag(LantavoMailboxSetupFields.Url))
                {
                    return LantavoFieldAvailability.Optional;
                }

                return LantavoFieldAvailability.Forbidden;
            }
        }

        /// <summary>
        /// Infer how <see cref="LantavoMailboxSetupFields.Unc"/> is declared.
        /// </summary>
        public LantavoFieldAvailability UncNeeded
        {
            get
            {
                if (RequiredFields.HasFlag(LantavoMailboxSetupFields.Unc))
                {
                    return LantavoFieldAvailability.Needed;
                }
                else if (OptionalFields.HasFlag(LantavoMailboxSetupFields.Unc))
                {
                    return LantavoFieldAvailability.Optional;
                }

                return LantavoFieldAvailability.Forbidden;
            }
        }

        /// <summary>
        /// Infer how <see cref="LantavoMailboxSetupFields.Server"/> is declared.
        /// </summary>
        public LantavoFieldAvailability ServerNeeded
        {
            get
            {
                if (RequiredFields.HasFlag(LantavoMailboxSetupFields.Server))
                {
                    return LantavoFieldAvailability.Needed;
                }
                else if (OptionalFields.HasFlag(LantavoMailboxSetupFields.Server))
                {
                    return LantavoFieldAvailability.Optional;
                }

                return LantavoFieldAvailability.Forbidden;
            }
        }

        /// <summary>
        /// Infer how <see cref="LantavoMailboxSetupFields.PortNumber"/> is declared.
        /// </summary>
        public LantavoFieldAvailability PortNumberNeeded
        {
            get
            {
                // Port availability comes only from the flag sets and does not depend on
                // DefaultPort, which always carries some value between 0 and 65535.
                if (RequiredFields.HasFlag(LantavoMailboxSetupFields.PortNumber))
                {
                    return LantavoFieldAvailability.Needed;
                }
                else if (OptionalFields.HasFlag(LantavoMailboxSetupFields.PortNumber))
                {
                    return LantavoFieldAvailability.Optional;
                }

                return LantavoFieldAvailability.Forbidden;
            }
        }

        /// <summary>
        /// Infer how <see cref="LantavoMailboxSetupFields.NamingSchema"/> is declared.
        /// </summary>
        public LantavoFieldAvailability NamingSchemaNeeded
        {
            get
            {
                if (RequiredFields.HasFlag(LantavoMailboxSetupFields.NamingSchema))
                {
                    return LantavoFieldAvailability.Needed;
                }
                else if (OptionalFields.HasFlag(LantavoMailboxSetupFields.NamingSchema))
                {
                    return LantavoFieldAvailability.Optional;
                }

                return LantavoFieldAvailability.Forbidden;
            }
        }

        /// <summary>
        /// Infer how <see cref="LantavoMailboxSetupFields.NamingSchemaCounter"/> is declared.
        /// </summary>
        public LantavoFieldAvailability NamingSchemaCounterNeeded
        {
            get
            {
                // The counter's availability is derived on its own and is not tied to
                // NamingSchemaNeeded, so the two may differ.
                if (RequiredFields.HasFlag(LantavoMailboxSetupFields.NamingSchemaCounter))
                {
                    return LantavoFieldAvailability.Needed;
                }
                else if (OptionalFields.HasFlag(LantavoMailboxSetupFields.NamingSchemaCounter))
                {
                    return LantavoFieldAvailability.Optional;
                }

                return LantavoFieldAvailability.Forbidden;
            }
        }

        /// <summary>
        /// Infer how <see cref="LantavoMailboxSetupFields.DefaultScanTargetFolder"/> is declared.
        /// </summary>
        public LantavoFieldAvailability DefaultScanTargetFolderNeeded
        {
            get
            {
                if (RequiredFields.HasFlag(LantavoMailboxSetupFields.DefaultScanTargetFolder))
                {
                    return LantavoFieldAvailability.Needed;
                }
                else if (OptionalFields.HasFlag(LantavoMailboxSetupFields.DefaultScanTargetFolder))
                {
                    return LantavoFieldAvailability.Optional;
                }

                return LantavoFieldAvailability.Forbidden;
            }
        }

        /// <summary>
        /// Infer how <see cref="LantavoMailboxSetupFields.RootFolder"/> is declared.
        /// </summary>
        public LantavoFieldAvailability RootFolderNeeded
        {
            get
            {
                // Same precedence for the root folder: a required flag outranks an optional one.
                if (RequiredFields.HasFlag(LantavoMailboxSetupFields.RootFolder))
                {
                    return LantavoFieldAvailability.Needed;
                }
                else if (OptionalFields.HasFlag(LantavoMailboxSetupFields.RootFolder))
                {
                    return LantavoFieldAvailability.Optional;
                }

                return LantavoFieldAvailability.Forbidden;
            }
        }

        /// <summary>
        /// Infer how <see cref="LantavoMailboxSetupFields.UseSsl"/> is declared.
        /// </summary>
        public LantavoFieldAvailability UseSslNeeded
        {
            get
            {
                if (RequiredFields.HasFlag(LantavoMailboxSetupFields.UseSsl))
                {
                    return LantavoFieldAvailability.Needed;
                }
                else if (OptionalFields.HasFlag(LantavoMailboxSetupFields.UseSsl))
                {
                    return LantavoFieldAvailability.Optional;
                }

                return LantavoFieldAvailability.Forbidden;
            }
        }

        /// <summary>
        /// Infer how <see cref="LantavoMailboxSetupFields.RecipientEmailAddress"/> is declared.
        /// </summary>
        public LantavoFieldAvailability RecipientEmailAddressNeeded
        {
            get
            {
                if (RequiredFields.HasFlag(LantavoMailboxSetupFields.RecipientEmailAddress))
                {
                    return LantavoFieldAvailability.Needed;
                }
                else if (OptionalFields.HasFlag(LantavoMailboxSetupFields.RecipientEmailAddress))
                {
                    return LantavoFieldAvailability.Optional;
                }

                return LantavoFieldAvailability.Forbidden;
            }
        }

        /// <summary>
        /// Infer how <see cref="LantavoMailboxActions.CanTestConnection"/> is declared.
        /// </summary>
        public LantavoFieldAvailability ConnectionTestNeeded
        {
            get
            {
                // Gives only Needed or Forbidden, never Optional, because it reads the single
                // action flag and not the setup-field sets.
                if (SupportedMailboxActions.HasFlag(LantavoMailboxActions.CanTestConnection))
                {
                    return LantavoFieldAvailability.Needed;
                }

                return LantavoFieldAvailability.Forbidden;
            }
        }

        /// <summary>
        /// Infer how <see cref="LantavoMailboxActions.CanTestConnectionExplicitly"/> is declared.
        /// </summary>
        public LantavoFieldAvailability ExplicitTestPossible
        {
            get
            {
                // Gives only Optional or Forbidden, never Needed, so an explicit connection test
                // is at most offered, never required.
                if (SupportedMailboxActions.HasFlag(LantavoMailboxActions.CanTestConnectionExplicitly))
                {
                    return LantavoFieldAvailability.Optional;
                }

                return LantavoFieldAvailability.Forbidden;
            }
        }

        /// <summary>
        /// Infer how <see cref="LantavoMailboxSetupFields.SenderEmailAddress"/> is declared.
        /// </summary>
        public LantavoFieldAvailability SenderEmailAddressNeeded
        {
            get
            {
                // Same required-before-optional precedence applies to the sender address,
                // independently of RecipientEmailAddressNeeded.
                if (RequiredFields.HasFlag(LantavoMailboxSetupFields.SenderEmailAddress))
                {
                    return LantavoFieldAvailability.Needed;
                }
                else if (OptionalFields.HasFlag(LantavoMailboxSetupFields.SenderEmailAddress))
                {
                    return LantavoFieldAvailability.Optional;
                }

                return LantavoFieldAvailability.Forbidden;
            }
        }

        #region Shortened property accessors

        /// <inheritdoc cref="LantavoMailboxActions.CanBeWritten"/>
        public bool CanBeWritten => SupportedMailboxActions.HasFlag(LantavoMailboxActions.CanBeWritten);

        /// <inheritdoc cref="LantavoMailboxActions.CanBeRead"/>
        public bool CanBeRead => SupportedMailboxActions.HasFlag(LantavoMailboxActions.CanBeRead);

        /// <inheritdoc cref="LantavoMailboxActions.CanBeTransfered"/>
        public bool CanBeTransfered => SupportedMailboxActions.HasFlag(LantavoMailboxActions.CanBeTransfered);

        /// <inheritdoc cref="LantavoMailboxActions.CanBeCleaned"/>
        public bool CanBeCleaned => SupportedMailboxActions.HasFlag(LantavoMailboxActions.CanBeCleaned);

        /// <inheritdoc cref="LantavoMailboxActions.CanTestConnection"/>
        public bool CanTestConnection => SupportedMailboxActions.HasFlag(LantavoMailboxActions.CanTestConnection);
        #endregion

        /// <inheritdoc cref="ILantavoLocalizedDisplayNameReadOnly"/>
        /// <param name="displayName"><inheritdoc cref="DisplayName"/></param>
        /// <param name="localizationKey"><inheritdoc cref="LocalizationKey"/></param>
        /// <param name="mailboxTypeId"><inheritdoc cref="MailboxTypeId"/></param>
        /// <param name="group"><inheritdoc cref="Group"/></param>
        /// <param name="requiredFields"><inheritdoc cref="RequiredFields"/></param>
        /// <param name="optionalFields"><inheritdoc cref="OptionalFields"/></param>
        /// <param name="supportedMailboxActions"><inheritdoc cref="SupportedMailboxActions"/></param>
        /// <param name="defaultPort"><inheritdoc cref="DefaultPort"/></param>
        /// <param name="mailboxLogo"><inheritdoc cref="MailboxLogo"/></param>
        public LantavoMailboxType(string displayName, string localizationKey, int mailboxTypeId, LantavoMailboxGroup group, LantavoMailboxSetupFields requiredFields, LantavoMailboxSetupFields optionalFields, LantavoMailboxActions supportedMailboxActions, ushort defaultPort, byte[] mailboxLogo)
        {
            // Values are stored unchecked: any MailboxTypeId, a null display name or a null logo
            // is accepted, and RequiredFields and OptionalFields may overlap, in which case the
            // derived getters give Needed.
            DisplayName = displayName;
            LocalizationKey = localizationKey;
            MailboxTypeId = mailboxTypeId;
            RequiredFields = requiredFields;
            OptionalFields = optionalFields;
            SupportedMailboxActions = supportedMailboxActions;
            Group = group;
            MailboxLogo = mailboxLogo;
            DefaultPort = defaultPort;
        }
    }
}
