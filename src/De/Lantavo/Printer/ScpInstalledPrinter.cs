/*
 * Models an installed printer as a change-notifying data contract. Each setter compares the new
 * value with the stored one and raises OnPropertyChanged only when it differs; three of the
 * properties report their names through the public constants. Equality and hashing rest on Id
 * alone. IsMetric and AvailableMediaTypeSlots are derived and not serialized; both read
 * PrinterStateInfo from the base type. When the printer-specific OpenApi state is missing, the
 * unit system falls back to Unknown with a traced warning.
 */
using De.Lantavo.Common;
using De.Lantavo.Common.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace De.Lantavo.Printer
{
	#region ScpInstalledPrinter

	public class ScpInstalledPrinter : ScpPrinterInfo, ILantavoTarget
	{
		#region Fields

		/// <summary>
		/// -1 marks "no id set". The constructor seeds both default media ids with it, so 0 is an
		/// ordinary id and not a sentinel.
		/// </summary>
		public const long InvalidTargetId = -1;
		public const string PrintServiceIdPropertyName = "PrintServiceId";
		public const string DefaultMonoMediaIdPropertyName = "DefaultMonoMediaId";
		public const string DefaultColorMediaIdPropertyName = "DefaultColorMediaId";

		private long _id;
		private string _displayName;
		private string _description;
		private bool _isAvailable;
		private bool _isPaused;
		private bool _isInConfiguration;
		private Guid _printServiceId;
		private long _defaultMonoMediaId;
		private long _defaultColorMediaId;

		#endregion

		#region Constructor(s)

		/// <summary>
		/// Fields not set here keep their language defaults: Id is 0, the strings are null and the
		/// flags are false.
		/// </summary>
		public ScpInstalledPrinter()
		{
			_printServiceId = Guid.Empty;
			_defaultMonoMediaId = InvalidTargetId;
			_defaultColorMediaId = InvalidTargetId;
		}

		#endregion

		#region Properties

		[DataMember]
		public long Id
		{
			get
			{
				return _id;
			}
			set
			{
				if (value != _id)
				{
					_id = value;
					OnPropertyChanged(nameof(Id));
				}
			}
		}

		[DataMember]
		public string DisplayName
		{
			get
			{
				return _displayName;
			}
			set
			{
				// Ordinal equality treats null and "" as different, so changing from null to ""
				// still raises a notification.
				if (!string.Equals(_displayName, value, StringComparison.Ordinal))
				{
					_displayName = value;
					OnPropertyChanged(nameof(DisplayName));
				}
			}
		}

		[DataMember]
		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				if (!string.Equals(_description, value, StringComparison.Ordinal))
				{
					_description = value;
					OnPropertyChanged(nameof(Description));
				}
			}
		}

		[DataMember]
		public bool IsAvailable
		{
			get
			{
				return _isAvailable;
			}
			set
			{
				if (value != _isAvailable)
				{
					_isAvailable = value;
					OnPropertyChanged(nameof(IsAvailable));
				}
			}
		}

		[DataMember]
		public bool IsPaused
		{
			get
			{
				return _isPaused;
			}
			set
			{
				if (value != _isPaused)
				{
					_isPaused = value;
					OnPropertyChanged(nameof(IsPaused));
				}
			}
		}

		[DataMember]
		public bool IsInConfiguration
		{
			get
			{
				return _isInConfiguration;
			}
			set
			{
				if (value != _isInConfiguration)
				{
					_isInConfiguration = value;
					OnPropertyChanged(nameof(IsInConfiguration));
				}
			}
		}

		[DataMember]
		public Guid PrintServiceId
		{
			get
			{
				return _printServiceId;
			}
			set
			{
				if (_printServiceId != value)
				{
					_printServiceId = value;
					// The constant holds the same text as the property name, so listeners
					// comparing against either see a match.
					OnPropertyChanged(PrintServiceIdPropertyName);
				}
			}
		}

		[DataMember]
		public long DefaultMonoMediaId
		{
			get
			{
				return _defaultMonoMediaId;
			}
			set
			{
				if (_defaultMonoMediaId != value)
				{
					_defaultMonoMediaId = value;
					OnPropertyChanged(DefaultMonoMediaIdPropertyName);
				}
			}
		}

		[DataMember]
		public long DefaultColorMediaId
		{
			get
			{
				return _defaultColorMediaId;
			}
			set
			{
				if (_defaultColorMediaId != value)
				{
					_defaultColorMediaId = value;
					OnPropertyChanged(DefaultColorMediaIdPropertyName);
				}
			}
		}

		/// <summary>
		/// Only Metric yields true. Unknown, which comes from missing printer-specific state, reads
		/// as false.
		/// </summary>
		[IgnoreDataMember]
		public bool IsMetric { get { return (GetUnitSystem() == LantavoUnitSystem.Metric); } }

		#endregion

		#region MediaTypeSlots

		/// <summary>
		/// Unlike the other data members, this auto-property raises no change notification when
		/// replaced.
		/// </summary>
		[DataMember]
		public ScpMediaTypeSlots MediaTypeSlots { get; set; }

		#endregion

		#region AvailableMediaTypeSlots

		[IgnoreDataMember]
		public IEnumerable<ScpMediaTypeSlot> AvailableMediaTypeSlots
		{
			get
			{
				// Null slots produce an empty list instead of null, so callers can enumerate
				// without a check.
				if (MediaTypeSlots == null)
				{
					return new List<ScpMediaTypeSlot>();
				}
				else
				{
					// Expects PrinterStateInfo to be set; only PrinterSpecific is checked with the
					// null-conditional operator.
					if (PrinterStateInfo.PrinterSpecific?.PrinterStatePrinterSpecificOpenApi != null)
					{
						// Keeps slots numbered at or below MaximumMediaAdjustment: with a maximum
						// of 3, slots 1 to 3 stay and slot 4 is dropped. Where is lazy, so the
						// maximum is read when the result is enumerated, not when the property is
						// read.
						return MediaTypeSlots.Entry.Where(x => x.Slot <= PrinterStateInfo.PrinterSpecific.PrinterStatePrinterSpecificOpenApi.Status.MaximumMediaAdjustment);
					}
					else
					{
						// Without OpenApi state every entry is returned unfiltered.
						return MediaTypeSlots.Entry;
					}
				}
			}
		}

		#endregion

		#region ToString

		public override string ToString()
		{
			// Returns null when no DisplayName has been set.
			return DisplayName;
		}

		#endregion

		#region Equals

		public override bool Equals(object obj)
		{
			ScpInstalledPrinter installedPrinter = obj as ScpInstalledPrinter;
			if (installedPrinter != null)
			{
				// Use one resource property, e.g. Id, for comparing- Otherwise after fetched newly from database there had been property changes.
				return this.Id == installedPrinter.Id;
			}
			else
			{
				// Objects that are not printers fall back to reference equality from the base.
				return base.Equals(obj);
			}
		}

		/// <summary>
		/// Matches Equals by hashing Id only. Because Id has a public setter, changing it after the
		/// instance is placed in a hash-based collection leaves it filed under the old hash.
		/// </summary>
		public override int GetHashCode()
		{
			return Id.GetHashCode();
		}

		#endregion

		/// <summary>
		/// The result stays Unknown unless both PrinterSpecific and its OpenApi part exist. The
		/// Counter.CounterA.UnitInfo chain is then read without further null checks.
		/// </summary>
		private LantavoUnitSystem GetUnitSystem()
		{
			LantavoUnitSystem result = LantavoUnitSystem.Unknown;

			if (PrinterStateInfo.PrinterSpecific != null)
			{
				if (PrinterStateInfo.PrinterSpecific.PrinterStatePrinterSpecificOpenApi != null)
				{
					result = PrinterStateInfo.PrinterSpecific.PrinterStatePrinterSpecificOpenApi.Counter.CounterA.UnitInfo.UnitSystem;
				}
				else
				{
					LantavoTracer.TraceWarning("Cannot determine unit system because 'PrinterStatePrinterSpecificOpenApi' is null. Hence 'IsMetric' will default to 'false'!");
				}
			}
			else
			{
				LantavoTracer.TraceWarning("Cannot determine unit system because 'PrinterSpecific' is null, hence 'IsMetric' will default to 'false'!");
			}

			return result;
		}
	}

	#endregion
}
