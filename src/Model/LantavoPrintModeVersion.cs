namespace De.Lantavo.Common.Model
{
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Globalization;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	/// <summary>
	/// Versions are basic settings for print modes.
	/// </summary>
	[GeneratedCode("System.Xml", "4.7.3190.0")]
	[Serializable()]
	[DesignerCategory("code")]
	[DebuggerStepThrough()]
	[DataContract(Name = "LantavoPrintModeVersion", Namespace = "http://tempuri.org/LantavoXml.xsd")]
	[XmlRootAttribute(Namespace = "http://tempuri.org/LantavoXml.xsd", IsNullable = true)]
	[XmlTypeAttribute("LantavoPrintModeVersion", Namespace = "http://tempuri.org/LantavoXml.xsd")]
	public class LantavoPrintModeVersion : INotifyPropertyChanged
	{
		public LantavoPrintModeVersion()
			: base()
		{
			this._overlap = new LantavoPrintModeOverlapping();
			this._dithering = new LantavoPrintModeDithering();
			this._colorSeparation = new LantavoPrintModeColorSeparation();
			this._cmykProcessing = new LantavoPrintModeCmykProcessing();
			this._colorManagementParameter = new LantavoPrintModeColorManagement();
			this._basicParameter = new LantavoPrintModeBasicSetting();
		}
		
		/// <summary>
		/// Merges the specified other.
		/// </summary>
		/// <param name="other">The other.</param>
		public void Merge(LantavoPrintModeVersion other)
		{
			if (other == null)
			{
				throw new ArgumentNullException("other");
			}
			
			BasicParameter.Merge(other.BasicParameter);
			CmykProcessing.Merge(other.CmykProcessing);
			ColorManagementParameter.Merge(other.ColorManagementParameter);
			ColorSeparation.Merge(other.ColorSeparation);
			CreationDate = other.CreationDate;
			DisplayName = other.DisplayName;
			Dithering.Merge(other.Dithering);
			DitherParameter = other.DitherParameter;
			GffPrintModeId = other.GffPrintModeId;
			GffPrintModeIdSpecified = other.GffPrintModeIdSpecified;
			Id = other.Id;
			ImageEnhancement = other.ImageEnhancement;
			ImageEnhancementSpecified = other.ImageEnhancementSpecified;
			IsActive = other.IsActive;
			IsCalibrated = other.IsCalibrated;
			Overlap.Merge(other.Overlap);
			PrinterParams = other.PrinterParams;
			RenderDpi = other.RenderDpi;
			ResolutionX = other.ResolutionX;
			ResolutionY = other.ResolutionY;
		}

		/// <summary>
		/// Clone this instance.
		/// </summary>
		/// <returns>The clone.</returns>
		public virtual LantavoPrintModeVersion Clone()
		{
			return CloneInternal();
		}

		/// <summary>
		/// Clone this instance.
		/// </summary>
		/// <returns>The clone.</returns>
		public virtual LantavoPrintModeVersion CloneBase()
		{
			return CloneInternal();
		}

		/// <summary>
		/// Clone of base instance.
		/// </summary>
		/// <returns>The cloned  version.</returns>
		private LantavoPrintModeVersion CloneInternal()
		{
			var target = new LantavoPrintModeVersion();
			target.Merge(this);

			return target;
		}
		
		/// <summary>
		/// Creates an human readable string with important inforamtion for debugging.
		/// </summary>
		/// <returns>The string.</returns>
		public override string ToString()
		{
			string info = null;

			if (!string.IsNullOrWhiteSpace(DisplayName))
			{
				info = DisplayName;
			}

			if (info != null)
			{
				info = info + ", " + Id.ToString(CultureInfo.InvariantCulture);
			}
			else
			{
				info = Id.ToString(CultureInfo.InvariantCulture);
			}

			return info;
		}

		/// <summary>
		/// Uses the same calibration datum.
		/// </summary>
		/// <returns><c>true</c>, if same calibration datum was used, <c>false</c> otherwise.</returns>
		/// <param name="other">Other.</param>
		/// <param name="meta">Metafile with all patterns.</param>
		public bool CanUseSameCalibration(LantavoPrintModeVersion other, ScpPrintModeMetaInformation meta)
		{
			LantavoPrintModeMetaInformationEntry matchingEntry;

			if (other == null)
			{
				throw new ArgumentNullException("other");
			}
			if (meta == null)
			{
				throw new ArgumentNullException("meta");
			}

			bool isCalibrationRelevant = true;
			matchingEntry = meta.DitherPatternMetaInformation.FirstOrDefault(x => x.DitherPattern == Dithering.Pattern);

			// Check usable calibration...
			if (matchingEntry != null)
			{
				isCalibrationRelevant &= CmykProcessing.CanUseSameCalibration(other.CmykProcessing, matchingEntry);
				isCalibrationRelevant &= ColorSeparation.CanUseSameCalibration(other.ColorSeparation, matchingEntry);
				isCalibrationRelevant &= ColorManagementParameter.CanUseSameCalibration(other.ColorManagementParameter, matchingEntry);
				isCalibrationRelevant &= Dithering.CanUseSameCalibration(other.Dithering, matchingEntry);
				isCalibrationRelevant &= Overlap.CanUseSameCalibration(other.Overlap, matchingEntry);

				if (matchingEntry.ImageEnhancement.CalibrationRelevant)
				{
					isCalibrationRelevant &= ImageEnhancement == other.ImageEnhancement;
				}
			}
			else
			{
				isCalibrationRelevant = false;
			}

			return isCalibrationRelevant;
		}

		/// <summary>
		/// Determines whether this instance has same setting the specified other.
		/// </summary>
		/// <returns><c>true</c> if this instance has same setting the specified other; otherwise, <c>false</c>.</returns>
		/// <param name="other">Other.</param>
		/// <param name="checkIccProfile">Determines if the icc profile are compared.</param>
		public bool HasSameSetting(LantavoPrintModeVersion other, bool checkIccProfile)
		{
			bool returnValue = true;

			if (other == null)
			{
				throw new ArgumentNullException("other");
			}

			return returnValue
				& CmykProcessing.HasSameSetting(other.CmykProcessing)
				& ColorSeparation.HasSameSetting(other.ColorSeparation)
				& ColorManagementParameter.HasSameSetting(other.ColorManagementParameter, checkIccProfile)
				& Dithering.HasSameSetting(other.Dithering)
				& Overlap.HasSameSetting(other.Overlap)
				& ImageEnhancement == other.ImageEnhancement;
		}

		[DataMember]
		public LantavoPrintModeBasicSetting BasicParameter
		{
			get
			{
				return _basicParameter;
			}
			set
			{
				if (ReferenceEquals(_basicParameter, value))
				{
					return;
				}
				if ((_basicParameter == null) || (!(_basicParameter.Equals(value))))
				{
					_basicParameter = value;
					this.OnPropertyChanged("BasicParameter");
				}
			}
		}

		/// <remarks/>
		[DataMember]
		public LantavoPrintModeColorManagement ColorManagementParameter
		{
			get
			{
				return this._colorManagementParameter;
			}
			set
			{
				if (ReferenceEquals(_colorManagementParameter, value))
				{
					return;
				}
				if ((_colorManagementParameter == null) || (!(_colorManagementParameter.Equals(value))))
				{
					this._colorManagementParameter = value;
					this.OnPropertyChanged("ColorManagementParameter");
				}
			}
		}

		/// <remarks/>
		[DataMember]
		public LantavoPrintModeCmykProcessing CmykProcessing
		{
			get
			{
				return this._cmykProcessing;
			}
			set
			{
				if (ReferenceEquals(_cmykProcessing, value))
				{
					return;
				}
				if ((_cmykProcessing == null) || (!(_cmykProcessing.Equals(value))))
				{
					this._cmykProcessing = value;
					this.OnPropertyChanged("CmykProcessing");
				}
			}
		}

		/// <remarks/>
		[DataMember]
		public LantavoPrintModeColorSeparation ColorSeparation
		{
			get
			{
				return this._colorSeparation;
			}
			set
			{
				if (ReferenceEquals(_colorSeparation, value))
				{
					return;
				}
				if ((_colorSeparation == null) || (!(_colorSeparation.Equals(value))))
				{
					this._colorSeparation = value;
					this.OnPropertyChanged("ColorSeparation");
				}
			}
		}

		/// <remarks/>
		[DataMember]
		public LantavoPrintModeDithering Dithering
		{
			get
			{
				return this._dithering;
			}
			set
			{
				if (ReferenceEquals(_dithering, value))
				{
					return;
				}
				if ((_dithering == null) || (!(_dithering.Equals(value))))
				{
					this._dithering = value;
					this.OnPropertyChanged("Dithering");
				}
			}
		}
		
		/// <remarks/>
		[DataMember]
		public LantavoPrintModeOverlapping Overlap
		{
			get
			{
				return this._overlap;
			}
			set
			{
				if (ReferenceEquals(_overlap, value))
				{
					return;
				}
				if ((_overlap == null) || (!(_overlap.Equals(value))))
				{
					this._overlap = value;
					this.OnPropertyChanged("Overlap");
				}
			}
		}

		/// <remarks/>
		[DataMember]
		public string DitherParameter
		{
			get
			{
				return this._ditherParameter;
			}
			set
			{
				if (ReferenceEquals(_ditherParameter, value))
				{
					return;
				}
				if ((_ditherParameter == null) || (!(_ditherParameter.Equals(value))))
				{
					this._ditherParameter = value;
					this.OnPropertyChanged("DitherParameter");
				}
			}
		}

		/// <remarks/>
		[DataMember]
		public string PrinterParams
		{
			get
			{
				return this._printerParams;
			}
			set
			{
				if (ReferenceEquals(_printerParams, value))
				{
					return;
				}
				if ((_printerParams == null) || (!(_printerParams.Equals(value))))
				{
					this._printerParams = value;
					this.OnPropertyChanged("PrinterParams");
				}
			}
		}

		/// <remarks/>
		[DataMember]
		public int ImageEnhancement
		{
			get
			{
				if ((this._imageEnhancement.HasValue == true))
				{
					return this._imageEnhancement.Value;
				}
				else
				{
					return default(int);
				}
			}
			set
			{
				if ((this._imageEnhancement.Equals(value) != true))
				{
					this._imageEnhancement = value;
					this.OnPropertyChanged("ImageEnhancement");
				}
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public bool ImageEnhancementSpecified
		{
			get
			{
				return this._imageEnhancement.HasValue;
			}
			set
			{
				if ((value == false))
				{
					_imageEnhancement = default(int?);
				}
			}
		}

		/// <remarks/>
		[XmlAttribute]
		[DataMember]
		public int GffPrintModeId
		{
			get
			{
				if ((this._gffPrintModeId.HasValue == true))
				{
					return this._gffPrintModeId.Value;
				}
				else
				{
					return default(int);
				}
			}
			set
			{
				if ((this._gffPrintModeId.Equals(value) != true))
				{
					this._gffPrintModeId = value;
					this.OnPropertyChanged("GffPrintModeId");
				}
			}
		}

		/// <remarks/>
		[XmlIgnore]
		public bool GffPrintModeIdSpecified
		{
			get
			{
				return this._gffPrintModeId.HasValue;
			}
			set
			{
				if ((value == false))
				{
					_gffPrintModeId = default(int?);
				}
			}
		}
		/// <remarks/>
		[XmlAttribute]
		[DataMember]
		public bool IsCalibrated
		{
			get
			{
				return this._isCalibrated;
			}
			set
			{
				if ((this._isCalibrated.Equals(value) != true))
				{
					this._isCalibrated = value;
					this.OnPropertyChanged("IsCalibrated");
				}
			}
		}
		
		/// <remarks/>
		[XmlAttribute]
		[DataMember]
		public bool IsActive
		{
			get
			{
				return this._isActive;
			}
			set
			{
				if ((this._isActive.Equals(value) != true))
				{
					this._isActive = value;
					this.OnPropertyChanged("IsActive");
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
		public System.DateTime CreationDate
		{
			get
			{
				return this._creationDate;
			}
			set
			{
				if ((this._creationDate.Equals(value) != true))
				{
					this._creationDate = value;
					this.OnPropertyChanged("CreationDate");
				}
			}
		}

		/// <remarks/>
		[XmlAttribute]
		[DataMember]
		public int ResolutionX
		{
			get
			{
				return this._resolutionX;
			}
			set
			{
				if ((this._resolutionX.Equals(value) != true))
				{
					this._resolutionX = value;
					this.OnPropertyChanged("ResolutionX");
				}
			}
		}

		/// <remarks/>
		[XmlAttribute]
		[DataMember]
		public int ResolutionY
		{
			get
			{
				return this._resolutionY;
			}
			set
			{
				if ((this._resolutionY.Equals(value) != true))
				{
					this._resolutionY = value;
					this.OnPropertyChanged("ResolutionY");
				}
			}
		}
		
		/// <remarks/>
		[XmlAttribute]
		[DataMember]
		public int RenderDpi
		{
			get
			{
				return this._renderDpi;
			}
			set
			{
				if ((this._renderDpi.Equals(value) != true))
				{
					this._renderDpi = value;
					this.OnPropertyChanged("RenderDpi");
				}
			}
		}

		private LantavoPrintModeBasicSetting _basicParameter;
		private LantavoPrintModeColorManagement _colorManagementParameter;
		private LantavoPrintModeCmykProcessing _cmykProcessing;
		private LantavoPrintModeColorSeparation _colorSeparation;
		private LantavoPrintModeDithering _dithering;
		private LantavoPrintModeOverlapping _overlap;
		private string _ditherParameter;
		private string _printerParams;
		private int? _imageEnhancement;
		private int? _gffPrintModeId;
		private bool _isCalibrated;
		private bool _isActive;
		private int _id;
		private string _displayName;
		private System.DateTime _creationDate;
		private int _resolutionX;
		private int _resolutionY;
		private int _renderDpi;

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
