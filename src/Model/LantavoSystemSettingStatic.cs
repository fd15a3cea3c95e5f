/*
 * Holds two authentication-related settings, the PIN format string and a secure-printing flag,
 * with change notification. The constructor fills in defaults through the setters, and Merge
 * copies both values from another instance.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model {
	[DataContract]
	public class LantavoSystemSettingStatic : INotifyPropertyChanged {
		/// <summary>
		///     The property name of the <see cref="PinFormat" /> property.
		/// </summary>
		public const string PinFormatPropertyName = "PinFormat";

		private string _pinFormat;

		/// <summary>
		///     Gets or sets the pin format user for authentication.
		/// </summary>
		[DataMember]
		public string PinFormat {
			get {
				return this._pinFormat;
			}
			set {
				// String != compares by value, so assigning an equal string raises no event, and
				// null over null is treated as unchanged.
				if (value != this._pinFormat) {
					this._pinFormat = value;
					this.OnPropertyChanged(PinFormatPropertyName);
				}
			}
		}
		
		/// <summary>
		///     The property name of the <see cref="SetSecurePrintingModeToRequireUserForUnauthenticatedUser" /> property.
		/// </summary>
		public const string SetSecurePrintingModeToRequireUserForUnauthenticatedUserPropertyName = "SetSecurePrintingModeToRequireUserForUnauthenticatedUser";

		private bool _setSecurePrintingModeToRequireUserForUnauthenticatedUser;

		/// <summary>
		///     Gets or sets the flag if the secure printing mode is set to require a user for unauthenticated users.
		/// </summary>
		[DataMember]
		public bool SetSecurePrintingModeToRequireUserForUnauthenticatedUser {
			get { return this._setSecurePrintingModeToRequireUserForUnauthenticatedUser; }
			set {
				if (this._setSecurePrintingModeToRequireUserForUnauthenticatedUser != value) {
					this._setSecurePrintingModeToRequireUserForUnauthenticatedUser = value;
					this.OnPropertyChanged(SetSecurePrintingModeToRequireUserForUnauthenticatedUserPropertyName);
				}
			}
		}
				
		public LantavoSystemSettingStatic() {
			// Read as a .NET regular expression, this default accepts exactly four digits and
			// nothing else, because of the ^ and $ anchors.
			this.PinFormat = @"^\d{4}$";
			// Already false by default, so this changes nothing; since no handler can be
			// subscribed during construction, neither default assignment notifies anyone.
			this.SetSecurePrintingModeToRequireUserForUnauthenticatedUser = false;
		}

		/// <summary>
		/// Rejects a null source with ArgumentNullException, then assigns both values through the
		/// setters, so notifications fire only for values that differ; other's PinFormat is taken
		/// as is, including null.
		/// </summary>
		public void Merge( LantavoSystemSettingStatic other ) {
			if (other == null) {
				throw new ArgumentNullException(nameof(other));
			}

			this.PinFormat = other.PinFormat;
			this.SetSecurePrintingModeToRequireUserForUnauthenticatedUser = other.SetSecurePrintingModeToRequireUserForUnauthenticatedUser;			
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The setters use the string overload below, which forwards here, so overriding this
		/// method intercepts setter notifications.
		/// </summary>
		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e) {
			LantavoNewToolsPortable.Raise(this.PropertyChanged, this, e);
		}

		protected void OnPropertyChanged(string propertyName) {
			this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
		}
	}
}
