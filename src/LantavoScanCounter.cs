/*
 * Holds six scan counters for the data contract serializer: three doubles for area and run length,
 * and three integers for page counts. Each setter reports a real change through PropertyChanged,
 * using the public name constants. Merge copies every value from another instance through those
 * setters, so only the counters whose values differ raise events. The string overload used by the
 * setters calls LantavoNewToolsPortable.Raise directly and does not go through the virtual
 * overload.
 */
namespace De.Lantavo.Common {
  using System;
	using System.ComponentModel;
	using System.Runtime.Serialization;

	/// <summary>
	/// Document scan counters.
	/// </summary>
	[DataContract]
	public class LantavoScanCounter : INotifyPropertyChanged {

		#region Public Properties

	  /// <summary>
	  /// This name is sent in PropertyChanged for ColorArea, and listeners can compare PropertyName
	  /// against it.
	  /// </summary>
	  public const string ColorAreaPropertyName = "ColorArea";
	  private double _colorArea;

	  /// <summary>
		/// Color area [inch²].
		/// </summary>
		[DataMember]
		public double ColorArea {
			get {
				return _colorArea;
			}
			set {
				// Doubles are compared with exact inequality, so any difference, even a rounding
				// one, raises the event. NaN never equals itself, so assigning NaN notifies every
				// time.
				if (value != _colorArea) {
					_colorArea = value;
					OnPropertyChanged(ColorAreaPropertyName);
				}
			}
		}

	  public const string MonoAreaPropertyName = "MonoArea";
	  private double _monoArea;

	  /// <summary>
		/// Monochrome area [inch²].
		/// </summary>
		[DataMember]
		public double MonoArea {
			get {
				return _monoArea;
			}
			set {
				if (value != _monoArea) {
					_monoArea = value;
					OnPropertyChanged(MonoAreaPropertyName);
				}
			}
		}

	  public const string RunLengthPropertyName = "RunLength";
	  private double _runLength;

	  /// <summary>
		/// Run length [m].
		/// </summary>
		[DataMember]
		public double RunLength {
			get {
				return _runLength;
			}
			set {
				if (value != _runLength) {
					_runLength = value;
					OnPropertyChanged(RunLengthPropertyName);
				}
			}
		}

	  public const string CountPropertyName = "Count";
	  private int _count;

	  /// <summary>
		/// Counter of pages scanned as an integer value [pages].
		/// </summary>
		[DataMember(IsRequired = false)]
		public int Count {
			get {
				return _count;
			}
			set {
				if (value != _count) {
					_count = value;
					OnPropertyChanged(CountPropertyName);
				}
			}
		}

	  public const string MonoCountPropertyName = "MonoCount";
	  private int _monoCount;

	  /// <summary>
		/// Counter of pages scanned with color information separation to one color.
		/// </summary>
		[DataMember(IsRequired = false)]
		public int MonoCount {
			get {
				return _monoCount;
			}
			set {
				if (value != _monoCount) {
					_monoCount = value;
					OnPropertyChanged(MonoCountPropertyName);
				}
			}
		}

	  public const string ColorCountPropertyName = "ColorCount";
	  private int _colorCount;

	  /// <summary>
		/// Counter of pages scanned distinguishing colors.
		/// </summary>
		[DataMember(IsRequired = false)]
		public int ColorCount {
			get {
				return _colorCount;
			}
			set {
				if (value != _colorCount) {
					_colorCount = value;
					OnPropertyChanged(ColorCountPropertyName);
				}
			}
		}

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// Merges the values from another instance into the values of this instance.
		/// </summary>
		/// <param name="other">The other instance.</param>
		public void Merge(LantavoScanCounter other) {
			// Merge overwrites instead of adding: if a.Count is 10 and b.Count is 3, a.Merge(b)
			// leaves a.Count at 3.
			if (other == null) throw new ArgumentNullException("other");

			ColorArea = other.ColorArea;
			MonoArea = other.MonoArea;
			RunLength = other.RunLength;
			Count = other.Count;
			MonoCount = other.MonoCount;
			ColorCount = other.ColorCount;
		}

		#endregion Public Methods

		#region Implementation of INotifyPropertyChanged

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Overriding this overload affects the events raised by the property setters, because
		/// the string overload below that they use forwards here.
		/// </summary>
		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e) {
			LantavoNewToolsPortable.Raise(PropertyChanged, this, e);
		}

		protected void OnPropertyChanged(string propertyName) {
			OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
		}
		#endregion Implementation of INotifyPropertyChanged
  }
}
