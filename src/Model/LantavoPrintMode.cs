namespace De.Lantavo.Common.Model
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Globalization;
	using System.Linq;
	using System.Reflection;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	[GeneratedCode("System.Xml", "4.7.3190.0")]
	[Serializable()]
	[DesignerCategory("code")]
	[DebuggerStepThrough()]
	[DataContract(Name = "LantavoPrintMode", Namespace = "http://tempuri.org/LantavoXml.xsd")]
	[XmlRootAttribute("PrinterMode", Namespace = "http://tempuri.org/LantavoXml.xsd", IsNullable = false)]
	[XmlTypeAttribute("LantavoPrintMode", Namespace = "http://tempuri.org/LantavoXml.xsd")]
	public class LantavoPrintMode : INotifyPropertyChanged
	{
		public LantavoPrintMode()
			: base()
		{

			// Der folgende Code initialisiert die gesetzten Informationen.
			_userTags = new ObservableCollection<int>();
			_systemTags = new ObservableCollection<int>();
			_printModeVersions = new ObservableCollection<LantavoPrintModeVersion>();
		}
		
		public LantavoPrintMode(LantavoPrintMode printMode)
			: base()
		{
			if (printMode == null)
			{
				throw new ArgumentNullException("printMode");
			}

			DisplayName = printMode.DisplayName;
			Id = printMode.Id;

			PrintModeVersions = new ObservableCollection<LantavoPrintModeVersion>();
			foreach (var printModeVersion in printMode.PrintModeVersions)
			{
				PrintModeVersions.Add(printModeVersion.CloneBase());
			}

			SystemTags = LantavoNewToolsPortable.CopyValueList(printMode.SystemTags, SystemTags);
			UserTags = LantavoNewToolsPortable.CopyValueList(printMode.UserTags, UserTags);
		}
		
		public void Merge(LantavoPrintMode printMode)
		{
			if (printMode == null)
			{
				throw new ArgumentNullException("printMode");
			}

			if (printMode.PrintModeVersions.Count != PrintModeVersions.Count)
			{
				throw new InvalidOperationException(LantavoNewToolsPortable.ExceptionFormat("Count of PrintModeVersions is inconsistent ({0}, Expected={1})", printMode.PrintModeVersions.Count, PrintModeVersions.Count));
			}

			DisplayName = printMode.DisplayName;
			Id = printMode.Id;

			for (int i = 0; i < printMode.PrintModeVersions.Count; i++)
			{
				var pm = printMode.PrintModeVersions[i];
				PrintModeVersions[i].Merge(pm);
			}

			SystemTags = LantavoNewToolsPortable.CopyValueList(printMode.SystemTags, SystemTags);
			UserTags = LantavoNewToolsPortable.CopyValueList(printMode.UserTags, UserTags);
		}

		/// <summary>
		/// Without colorant print modes.
		/// </summary>
		/// <returns>The and without.</returns>
		public virtual LantavoPrintMode CloneWithoutColorantPrintModes()
		{
			LantavoPrintMode clone = new LantavoPrintMode();

			// Copy via reflection
			var type = clone.GetType();
			foreach (var prop in type.GetRuntimeProperties())
			{
				clone.GetType().GetRuntimeProperties().Where(pi => pi.Name == prop.Name).First().SetValue(clone, prop.GetValue(this, null), null);
			}

			// Reset colorant dependent collection to null
			clone.PrintModeVersions = null;

			// Tag collections get their own copies
			clone.SystemTags = SystemTags == null ? null : new ObservableCollection<int>(SystemTags);
			clone.UserTags = UserTags == null ? null : new ObservableCollection<int>(UserTags);

			return clone;
		}

		/// <summary>
		/// return print mode version.
		/// There is only one print mode version active.
		/// If none is active, the PrintModeVersion with highest id gets returned.
		/// </summary>
		/// <returns>The calibration print mode version.</returns>
		public LantavoPrintModeVersion ActivePrintModeVersion()
		{
			var printModeVersion = PrintModeVersions.LastOrDefault(x => x.IsActive);

			if (printModeVersion == null)
			{
				printModeVersion = PrintModeVersions.OrderBy(x => x.Id).LastOrDefault();
				LantavoTracer.TraceWarning("No print mode version set as active for print mode {0}. Using entry with id {1} instead.", this, printModeVersion?.Id);
			}

			return printModeVersion;
		}

		/// <summary>
		/// return calibrated print mode version.
		/// There can be several (up to now) print mode versions calibrated.
		/// Additional Information is used to consider pattern calibration for example.
		/// </summary>
		/// <returns>The print mode version.</returns>
		/// <param name='settings'>Settings can be just basic settings or extended parameter of current job.</param>
		/// <param name='meta'>Meta.</param>
		public LantavoPrintModeVersion CalibratedPrintModeVersion(LantavoPrintModeVersion settings, ScpPrintModeMetaInformation meta)
		{
			// Assure inputs
			if (settings == null)
			{
				throw new ArgumentNullException("settings");
			}
			if (meta == null)
			{
				throw new ArgumentNullException("meta");
			}

			return PrintModeVersions.FirstOrDefault(
				x =>
					x.IsCalibrated &&
					/* check x is compliant to parameter in settings regarding calibrated parameter*/
					x.CanUseSameCalibration(settings, meta));
		}

		/// <summary>
		/// Default
		/// Assure an return if there is a configuration issue.
		/// There is at least one print mode version in the collection.
		/// </summary>
		/// <returns>The print mode version.</returns>
		public LantavoPrintModeVersion DefaultPrintModeVersion()
		{
			return PrintModeVersions.OrderBy(x => x.Id).
				FirstOrDefault();
		}

		/// <summary>
		/// Returns the all tags.
		/// </summary>
		/// <returns>The all tags.</returns>
		public Collection<int> GetAllTags()
		{
			Collection<int> allTags = new Collection<int>();

			if (SystemTags != null)
			{
				foreach (var tag in SystemTags)
				{
					allTags.Add(tag);
				}
			}

			if (UserTags != null)
			{
				foreach (var tag in UserTags)
				{
					allTags.Add(tag);

				}
			}

			return allTags;

		}

		/// <summary>
		/// Creates an human readable string with important inforamtion for debugging.
		/// </summary>
		/// <returns>The string.</returns>
		public override string ToString()
		{
			string returnValue = null;

			if (!string.IsNullOrWhiteSpace(DisplayName))
			{
				returnValue = DisplayName;
			}

			if (returnValue != null)
			{
				returnValue = returnValue + ", " + Id.ToString(CultureInfo.InvariantCulture);
			}
			else
			{
				returnValue = Id.ToString(CultureInfo.InvariantCulture);
			}

			if (PrintModeVersions != null)
			{
				var info = "PrintModeVersions.Count=" + PrintModeVersions.Count.ToString(CultureInfo.InvariantCulture);

				if (returnValue != null)
				{
					returnValue = returnValue + ", " + info;
				}
				else
				{
					returnValue = info;
				}
			}

			return returnValue ?? base.ToString();
		}

		/// <summary>
		/// Never use is active in more than one print mode version.
		/// Corrects value given from GrafikMapPrintmodeSettings to act according to new data model
		/// </summary>
		public void ConsolidateIsActiveIsCalibrated()
		{
			if (PrintModeVersions.Any())
			{
				// Workaround - "From grafik-map-print mode settings only a single mode version per entry (including ID) is created which is flagged active"
				// Deactivate all != 1
				var sum = PrintModeVersions.Count(x => x.IsActive);

				if (sum != 1)
				{
					// Correct all entries
					foreach (var printModeVersion in PrintModeVersions)
					{
						printModeVersion.IsActive = false;
					}

					var activeVersion = PrintModeVersions.OrderBy(x => x.Id).LastOrDefault();
					if (activeVersion != null)
					{
						activeVersion.IsActive = true;
						LantavoTracer.TraceWarning("Print mode {0} has {1} active versions. Choosing {2} as only one to be active.", this, sum, activeVersion);
					}
				}
			}
			else
			{
				// Unable to configure main print module
				LantavoTracer.TraceWarning("Print mode without any print mode versions: {0}", this);
			}
		}

		[XmlElementAttribute("PrintModeVersions")]
		[DataMember]
		public ObservableCollection<LantavoPrintModeVersion> PrintModeVersions
		{
			get
			{
				return this._printModeVersions;
			}
			set
			{
				if (ReferenceEquals(_printModeVersions, value))
				{
					return;
				}
				if ((_printModeVersions == null) || (!(_printModeVersions.Equals(value))))
				{
					this._printModeVersions = value;
					this.OnPropertyChanged("PrintModeVersions");
				}
			}
		}

		/// <remarks/>
		[XmlAttribute]
		[DataMember]
		public int Id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id.Equals(value) != true))
				{
					this._id = value;
					this.OnPropertyChanged("Id");
				}
			}
		}
		
		/// <remarks/>
		[XmlAttribute]
		[DataMember]
		public string DisplayName
		{
			get
			{
				return this._displayName;
			}
			set
			{
				if (ReferenceEquals(_displayName, value))
				{
					return;
				}
				if ((_displayName == null) || (!(_displayName.Equals(value))))
				{
					this._displayName = value;
					this.OnPropertyChanged("DisplayName");
				}
			}
		}

		/// <remarks/>
		[XmlAttribute]
		[DataMember]
		public ObservableCollection<int> SystemTags
		{
			get
			{
				return this._systemTags;
			}
			set
			{
				if (ReferenceEquals(_systemTags, value))
				{
					return;
				}
				if ((_systemTags == null) || (!(_systemTags.Equals(value))))
				{
					this._systemTags = value;
					this.OnPropertyChanged("SystemTags");
				}
			}
		}

		/// <remarks/>
		[XmlAttribute]
		[DataMember]
		public ObservableCollection<int> UserTags
		{
			get
			{
				return this._userTags;
			}
			set
			{
				if (ReferenceEquals(_userTags, value))
				{
					return;
				}
				if ((_userTags == null) || (!(_userTags.Equals(value))))
				{
					this._userTags = value;
					this.OnPropertyChanged("UserTags");
				}
			}
		}

		private ObservableCollection<LantavoPrintModeVersion> _printModeVersions;
		private int _id;
		private string _displayName;
		private ObservableCollection<int> _systemTags;
		private ObservableCollection<int> _userTags;
		
		/// <remarks/>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called when [property changed].
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		public virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if ((handler != null))
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
