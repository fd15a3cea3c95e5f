using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// The mail server the system sends its e-mails through: server, port, SSL use, sender and
    /// login. Each setter raises PropertyChanged only on a real change; Merge goes through the
    /// setters.
    /// </summary>
    [DataContract]
    public class LantavoSmtpSetting : INotifyPropertyChanged
    {
        /// <summary>
        /// The standard SMTP port.
        /// </summary>
        private const int DEFAULT_PORT = 25;

        /// <summary>
        /// The SSL usage by default, as for the domain setting.
        /// </summary>
        private const LantavoSslUsage DEFAULT_SSL_USAGE = LantavoSslUsage.NoSsl;

        public const string ServerPropertyName = "Server";
        public const string PortPropertyName = "Port";
        public const string SslUsagePropertyName = "SslUsage";
        public const string SenderEmailAddressPropertyName = "SenderEmailAddress";
        public const string UserNamePropertyName = "UserName";
        public const string PasswordPropertyName = "Password";

        private string _server;
        private int _port;
        private LantavoSslUsage _sslUsage;
        private string _senderEmailAddress;
        private string _userName;
        private string _password;

        public event PropertyChangedEventHandler PropertyChanged;

        public LantavoSmtpSetting()
        {
            _server = string.Empty;
            _port = DEFAULT_PORT;
            _sslUsage = DEFAULT_SSL_USAGE;
            _senderEmailAddress = string.Empty;
            _userName = string.Empty;
            _password = string.Empty;
        }

        /// <summary>
        /// Gets or sets the host name or address of the SMTP server.
        /// </summary>
        [DataMember]
        public string Server
        {
            get { return _server; }
            set
            {
                if (value == _server) return;
                _server = value;
                OnPropertyChanged(ServerPropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the TCP port of the SMTP server.
        /// </summary>
        [DataMember]
        public int Port
        {
            get { return _port; }
            set
            {
                if (value == _port) return;
                _port = value;
                OnPropertyChanged(PortPropertyName);
            }
        }

        /// <summary>
        /// Gets or sets whether the connection uses SSL.
        /// </summary>
        [DataMember]
        public LantavoSslUsage SslUsage
        {
            get { return _sslUsage; }
            set
            {
                if (value == _sslUsage) return;
                _sslUsage = value;
                OnPropertyChanged(SslUsagePropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the address the e-mails are sent from.
        /// </summary>
        [DataMember]
        public string SenderEmailAddress
        {
            get { return _senderEmailAddress; }
            set
            {
                if (value == _senderEmailAddress) return;
                _senderEmailAddress = value;
                OnPropertyChanged(SenderEmailAddressPropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the user name for the login at the server; empty for none.
        /// </summary>
        [DataMember]
        public string UserName
        {
            get { return _userName; }
            set
            {
                if (value == _userName) return;
                _userName = value;
                OnPropertyChanged(UserNamePropertyName);
            }
        }

        /// <summary>
        /// Gets or sets the password for the login at the server.
        /// </summary>
        [DataMember]
        public string Password
        {
            get { return _password; }
            set
            {
                if (value == _password) return;
                _password = value;
                OnPropertyChanged(PasswordPropertyName);
            }
        }

        /// <summary>
        /// Copies all values of another instance into this instance.
        /// </summary>
        /// <exception cref="ArgumentNullException"><paramref name="other"/> is <c>null</c>.</exception>
        public void Merge(LantavoSmtpSetting other)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }
            Server = other.Server;
            Port = other.Port;
            SslUsage = other.SslUsage;
            SenderEmailAddress = other.SenderEmailAddress;
            UserName = other.UserName;
            Password = other.Password;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            LantavoNewToolsPortable.Raise(PropertyChanged, this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
