namespace De.Lantavo.Common.Model
{
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Globalization;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	/// <summary>
	/// Model representation of paper in a media feeder unit (e. g. paper roll).
	/// </summary>
	[GeneratedCode("System.Xml", "4.7.3190.0")]
	[Serializable()]
	[DesignerCategory("code")]
	[DebuggerStepThrough()]
	[DataContract(Name = "LantavoRemainingPaperBidi", Namespace = "http://tempuri.org/LantavoXml.xsd")]
	[XmlTypeAttribute("LantavoRemainingPaperBidi", Namespace="http://tempuri.org/LantavoXml.xsd")]
	public class LantavoRemainingPaperBidi : INotifyPropertyChanged
	{
		public const double InvalidRemainingPaperFraction = -1.0;
		public const string RemainingPaperFractionPropertyName = "RemainingPaperFraction";

		/// <summary>
		/// Gets the remaining paper fraction. Be aware this paper fraction calculation is not stable 100%.
		/// Returns InvalidRemainingPaperFraction if information is not available.
		/// </summary>
		public double RemainingPaperFraction
		{
			get
			{
				if (_remainingPaperCallbackRegistered == false)
				{
					RegisterRemainingPaperCallback();
				}

				var remainingPaperInPercent = -100.0;

				switch (Unit)
				{
					case LantavoFeederUnit.Mm:
					case LantavoFeederUnit.Meters:
						if (Capacity > 0)
						{
							remainingPaperInPercent = (Value / Capacity) * 100.0;
						}
						
						break;

					case LantavoFeederUnit.Percentage:
						remainingPaperInPercent = Value;
						break;
				}

				remainingPaperInPercent = Math.Round(remainingPaperInPercent);

				if (remainingPaperInPercent < 0.0 || remainingPaperInPercent > 100)
				{
					return InvalidRemainingPaperFraction;
				}

				return remainingPaperInPercent / 100;
			}
		}

		private void RegisterRemainingPaperCallback()
		{
			_remainingPaperCallbackRegistered = true;
			PropertyChanged += This_PropertyChanged;
		}

		private void This_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			try
			{
				if (e.PropertyName != RemainingPaperFractionPropertyName)
				{
					OnPropertyChanged(RemainingPaperFractionPropertyName);
				}
			}
			catch (Exception ex)
			{
				LantavoTracer.TraceException(ex);
			}
		}

		public override string ToString()
		{
			return "Capacity=" + Capacity.ToString(CultureInfo.InvariantCulture) + ", "
				   + "Value=" + Value.ToString(CultureInfo.InvariantCulture) + ", "
				   + "Unit=" + Unit.ToString() + ", "
				   + "UpdateMode=" + UpdateMode.ToString() + ", "
				   + "RemainingPaperFraction=" + RemainingPaperFraction.ToString(CultureInfo.InvariantCulture);
		}

		public bool ValueEquals(LantavoRemainingPaperBidi other)
		{
			if (other == null) return false;
			if (ReferenceEquals(this, other)) return true;
			if (GetType() != other.GetType()) return false;
			if (LantavoNewToolsPortable.AlmostEquals(Capacity, other.Capacity, 0.001) == false) return false;
			if (LantavoNewToolsPortable.AlmostEquals(Value, other.Value, 0.001) == false) return false;
			if (Unit != other.Unit) return false;
			if (UpdateMode != other.UpdateMode) return false;
			return true;
		}

		public void Merge(LantavoRemainingPaperBidi other, LantavoUpdateMode updateMode)
		{
			if (other == null)
			{
				throw new ArgumentNullException("other");
			}

			if (UpdateMode == updateMode)
			{
				Unit = other.Unit;
				Capacity = other.Capacity;
				Value = other.Value;
			}
		}

		public void ResetContent(LantavoUpdateMode updateMode)
		{
			if (UpdateMode == updateMode)
			{
				Unit = LantavoFeederUnit.Unknown;
			}
		}

		public LantavoRemainingPaperBidi()
			: base()
		{
			this._updateMode = LantavoUpdateMode.Bidi;
		}
		
		/// <remarks/>
		[DataMember]
		public LantavoFeederUnit Unit
		{
			get
			{
				return _unit;
			}
			set
			{
				if ((this._unit.Equals(value) != true))
				{
					_unit = value;
					OnPropertyChanged("Unit");
				}
			}
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		[DataMember]
		public double Value
		{
			get
			{
				return this._value;
			}
			set
			{
				if ((this._value.Equals(value) != true))
				{
					this._value = value;
					this.OnPropertyChanged("Value");
				}
			}
		}

		/// <remarks/>
		[DataMember]
		public double Capacity
		{
			get
			{
				return _capacity;
			}
			set
			{
				if ((_capacity.Equals(value) != true))
				{
					_capacity = value;
					OnPropertyChanged("Capacity");
				}
			}
		}

		[XmlAttribute]
		[DefaultValue(LantavoUpdateMode.Bidi)]
		[DataMember]
		public LantavoUpdateMode UpdateMode
		{
			get
			{
				return this._updateMode;
			}
			set
			{
				if ((this._updateMode.Equals(value) != true))
				{
					this._updateMode = value;
					this.OnPropertyChanged("UpdateMode");
				}
			}
		}

		private bool _remainingPaperCallbackRegistered;
		private LantavoFeederUnit _unit;
		private double _value;
		private double _capacity;
		private LantavoUpdateMode _updateMode;

		/// <remarks/>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called when [property changed].
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		public virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if ((handler != null))
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
