/*
 * A serializable snapshot of one scanner report: hardware, document and button states, plus
 * firmware version and serial number. The constructor starts every state at Unknown and both
 * strings at "?", so a fresh instance never holds null text. ToString formats all five values for
 * tracing.
 */
namespace De.Lantavo.Common {
	using System.Globalization;
	using System.Runtime.Serialization;
	
	[DataContract]
	public class LantavoScannerStatus {

    public LantavoScannerStatus() {
      HardwareStatus = LantavoScannerHardwareState.Unknown;
      DocumentStatus = LantavoScannerDocumentState.Unknown;
      ButtonStatus = LantavoScannerButtonState.Unknown;
      FirmwareVersion = "?";
      SerialNumber = "?";
    }

    [DataMember]
		public LantavoScannerHardwareState HardwareStatus { get; set; }

    [DataMember]
    public LantavoScannerDocumentState DocumentStatus { get; set; }
    
    [DataMember]
    public LantavoScannerButtonState ButtonStatus { get; set; }

    [DataMember]
    public string FirmwareVersion { get; set; }

    [DataMember]
    public string SerialNumber { get; set; }

    public override string ToString() {
      // InvariantCulture keeps the text the same on every machine, and the enum values print by
      // name where a name is defined.
      return string.Format(CultureInfo.InvariantCulture,
                           "HardwareStatus={0} / DocumentStatus={1} / ButtonStatus={2}, FirmwareVersion=\"{3}\", SerialNumber=\"{4}\"",
                           HardwareStatus, DocumentStatus, ButtonStatus, FirmwareVersion, SerialNumber);
    }
	}
}
