/*
 * Holds the system-wide settings: two boolean flags with change notification plus a fixed set of
 * sub-setting objects, one per area, each created in the constructor and exposed through a private
 * setter. Merge copies another instance into this one. It assigns the flags through their setters
 * and hands each sub-setting to that sub-setting's own Merge, so the objects this instance owns
 * are updated in place and never replaced. Callers holding a reference to a sub-setting therefore
 * keep seeing current values after a merge.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model {
	/// <summary>
	///     Represents a class holding the Lantavo Settings.
	/// </summary>
	[DataContract]
	public class LantavoSystemSetting : INotifyPropertyChanged {
		/// <summary>
		/// Initial value for UseTransportSecurity; it equals the field's default, so the
		/// constructor assignment raises no PropertyChanged.
		/// </summary>
		private const bool DEFAULT_USE_TRANSPORT_SECURITY = false;

		/// <summary>
		///     The property name of the <see cref="UseTransportSecurity" /> property.
		/// </summary>
		public const string UseTransportSecurityPropertyName = "UseTransportSecurity";

		private bool _useTransportSecurity;

		/// <summary>
		///     Gets or sets the flag if the client shall make use of the SSL transport security.
		/// </summary>
		[DataMember]
		public bool UseTransportSecurity {
			get { return this._useTransportSecurity; }
			set {
				// Assigning the current value again does nothing, so handlers fire only on a real
				// change.
				if (value != this._useTransportSecurity) {
					this._useTransportSecurity = value;
					this.OnPropertyChanged(UseTransportSecurityPropertyName);
				}
			}
		}

		/// <summary>
		///     The property name of the <see cref="UseKipConnect" /> property.
		/// </summary>
		public const string UseKipConnectPropertyName = "UseKipConnect";

		private bool _useKipConnect;

		/// <summary>
		///     Gets or sets the flag if the client shall enable the KIPConnect features.
		/// </summary>

		[DataMember]
		public bool UseKipConnect {
			get { return this._useKipConnect; }
			set {
				// Same guard as UseTransportSecurity; the constructor never assigns this flag, so
				// it starts as false.
				if (value != this._useKipConnect) {
					this._useKipConnect = value;
					this.OnPropertyChanged(UseKipConnectPropertyName);
				}
			}
		}
		
		/// <summary>
		///     Gets the <see cref="LantavoPowerSaveSetting" />.
		/// </summary>
		[DataMember]
		public ScpPowerSaveSetting PowerSaveSetting { get; private set; }

		/// <summary>
		///     Gets the <see cref="LantavoDealerInfoSetting" />.
		/// </summary>
		[DataMember]
		public ScpDealerInfoSetting DealerInfoSetting { get; private set; }

		/// <summary>
		///     Gets the <see cref="LantavoSmtpSetting" />.
		/// </summary>
		[DataMember]
		public LantavoSmtpSetting SmtpSetting { get; private set; }

		/// <summary>
		///     Gets the <see cref="LantavoSystemScannerSetting" />.
		/// </summary>
		[DataMember]
		public LantavoSystemScannerSetting ScannerSetting { get; private set; }

		/// <summary>
		///     Gets the <see cref="LantavoHostPrinterSetting" />.
		/// </summary>
		[DataMember]
		public LantavoHostPrinterSetting HostPrinterSetting { get; private set; }

		/// <summary>
		///     Gets the <see cref="LantavoWorkflowSetting" />.
		/// </summary>
		[DataMember]
		public LantavoWorkflowSetting WorkflowSetting { get; private set; }

		/// <summary>
		///     Gets the <see cref="LantavoFileFormatSetting" />.
		/// </summary>
		[DataMember]
		public LantavoFileFormatSetting FileFormatSetting { get; private set; }

		/// <summary>
		///     Gets the <see cref="LantavoTouchClientSetting" />.
		/// </summary>
		[DataMember]
		public LantavoTouchClientSetting TouchClientSetting { get; private set; }

		/// <summary>
		///     Gets the <see cref="LantavoHistoryQueueSetting" />.
		/// </summary>
		[DataMember]
		public LantavoHistoryQueueSetting HistoryQueueSetting { get; private set; }

		/// <summary>
		///     Gets the <see cref="LantavoSnmpSetting" />.
		/// </summary>
		[DataMember]
		public LantavoSnmpSetting SnmpSetting { get; private set; }

		/// <summary>
		///     Gets the <see cref="LantavoCardReaderSetting" />
		/// </summary>
		[DataMember]
		public LantavoCardReaderSetting CardReaderSetting { get; private set; }

		/// <summary>
		///     Gets the <see cref="LantavoWpdSetting" />
		/// </summary>
		[DataMember]
		public LantavoWpdSetting WpdSetting { get; private set; }
		
		/// <summary>
		///     Create a new instance of the <see cref="LantavoSystemSetting" /> class.
		/// </summary>
		public LantavoSystemSetting() {
			this.UseTransportSecurity = DEFAULT_USE_TRANSPORT_SECURITY;
			// Every sub-setting gets an instance here, and Merge relies on them being present
			// because it calls Merge on each one of this instance's sub-settings directly.
			this.PowerSaveSetting = new ScpPowerSaveSetting();
			this.DealerInfoSetting = new ScpDealerInfoSetting();
			this.SmtpSetting = new LantavoSmtpSetting();
			this.ScannerSetting = new LantavoSystemScannerSetting();
			this.HostPrinterSetting = new LantavoHostPrinterSetting();
			this.WorkflowSetting = new LantavoWorkflowSetting();
			this.FileFormatSetting = new LantavoFileFormatSetting();
			this.TouchClientSetting = new LantavoTouchClientSetting();
			this.HistoryQueueSetting = new LantavoHistoryQueueSetting();
			this.SnmpSetting = new LantavoSnmpSetting();
			this.CardReaderSetting = new LantavoCardReaderSetting();
			this.WpdSetting = new LantavoWpdSetting();
		}

		/// <summary>
		/// Throws ArgumentNullException for a null source; otherwise overwrites both flags and
		/// merges every sub-setting from other in declaration order.
		/// </summary>
		public void Merge(LantavoSystemSetting other) {
			if (other == null) {
				throw new ArgumentNullException(nameof(other));
			}

			// Goes through the setters, so PropertyChanged is raised for a flag only when other's
			// value differs.
			this.UseTransportSecurity = other.UseTransportSecurity;
			this.UseKipConnect = other.UseKipConnect;
			// Each sub-setting merge is delegated wholesale; what it copies, and whether it raises
			// its own notifications, is decided by that class's Merge.
			this.PowerSaveSetting.Merge(other.PowerSaveSetting);
			this.DealerInfoSetting.Merge(other.DealerInfoSetting);
			this.SmtpSetting.Merge(other.SmtpSetting);
			this.ScannerSetting.Merge(other.ScannerSetting);
			this.HostPrinterSetting.Merge(other.HostPrinterSetting);
			this.WorkflowSetting.Merge(other.WorkflowSetting);
			this.FileFormatSetting.Merge(other.FileFormatSetting);
			this.TouchClientSetting.Merge(other.TouchClientSetting);
			this.HistoryQueueSetting.Merge(other.HistoryQueueSetting);
			this.SnmpSetting.Merge(other.SnmpSetting);
			// The card-reader sub-setting is the only one whose source is checked for null: when
			// other carries none, the current card-reader values are left untouched. It is also
			// the only merge given a mode argument, passed as
			// LantavoCardReaderSettingMergeMode.All, so both halves are taken.
			if (other.CardReaderSetting != null) {
				this.CardReaderSetting.Merge(other.CardReaderSetting, LantavoCardReaderSettingMergeMode.All);
			}

			this.WpdSetting.Merge(other.WpdSetting);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Override point for subclasses; the property setters call the string overload below,
		/// which goes through this method.
		/// </summary>
		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e) {
			LantavoNewToolsPortable.Raise(this.PropertyChanged, this, e);
		}

		/// <summary>
		/// Used by both setters with the name constants above, so handlers always receive those
		/// exact names, with this instance as sender.
		/// </summary>
		protected void OnPropertyChanged(string propertyName) {
			this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
		}
	}
}
