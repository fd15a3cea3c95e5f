/*
 * Turns a LantavoScannerStatus into flag sets for the GUI: Errors, Warnings and Activities, each
 * raising PropertyChanged when it gets a different value. The constructors and
 * UpdateScannerStateInfo share one path. It stores the status and rebuilds the flags from the
 * button and hardware states, but only when one of the new states differs from the stored one.
 * Warnings are always reset to none, and the document state never adds a flag. ValueEquals
 * compares two instances by their states plus all three flag sets.
 */
namespace De.Lantavo.Common {
  using System;
  using System.ComponentModel;

  /// <summary>
  /// Interprets Firmware and Runtime Status from the scanner for usage in the GUI.
  /// </summary>
  public class LantavoScannerStateInfo : INotifyPropertyChanged {

    /// <summary>
    /// Holds the last status that caused a recalculation. It is never null after construction,
    /// because a null argument is replaced with a default status.
    /// </summary>
    private LantavoScannerStatus _scannerStatus;

    public const string ErrorsPropertyName = "Errors";
    private LantavoScannerErrors _errors;

    public const string WarningsPropertyName = "Warnings";
    private LantavoScannerWarnings _warnings;

    public const string ActivitiesPropertyName = "Activities";
    private LantavoScannerActivities _activities;

    #region Public Properties

    public LantavoScannerErrors Errors {
      get {
        return _errors;
      }
      private set {
        if (_errors == value) {
          return;
        }

        _errors = value;
        OnPropertyChanged(ErrorsPropertyName);
      }
    }

    public LantavoScannerWarnings Warnings {
      get {
        return _warnings;
      }
      private set {
        if (_warnings == value) {
          return;
        }

        _warnings = value;
        OnPropertyChanged(WarningsPropertyName);
      }
    }

    public LantavoScannerActivities Activities {
      get {
        return _activities;
      }
      // This setter is public, so callers can overwrite Activities between updates, and the next
      // applied update replaces their value.
      set {
        if (_activities == value) {
          return;
        }

        _activities = value;
        OnPropertyChanged(ActivitiesPropertyName);
      }
    }
    #endregion Public Properties

    #region Constructor, Destructor

    public LantavoScannerStateInfo(LantavoScannerStatus scannerStatus) {
      // A null argument becomes a new status with every state Unknown. The first update always
      // runs, because _scannerStatus is still null at this point.
      this.UpdateScannerStateInfo(scannerStatus ?? new LantavoScannerStatus());
    }

    public LantavoScannerStateInfo() : this(null) {
    }

    /// <summary>
    /// Updates the instance with new status from scanner.
    /// </summary>
    /// <param name="scannerStatus">The scanner status.</param>
    ///<remarks>A change in the scanner status values causes recalculation of the properties Errors, Warnings and Activities.
    /// Also causes firing of PropertyChanged event for each of these properties that changed.</remarks>
    public void UpdateScannerStateInfo(LantavoScannerStatus scannerStatus) {
      if (scannerStatus == null) throw new ArgumentNullException("scannerStatus");

      // A new status is applied only if one of its states differs from the stored status.
      // Changes to FirmwareVersion or SerialNumber alone are ignored.
      if ((_scannerStatus == null)
          || (_scannerStatus.ButtonStatus != scannerStatus.ButtonStatus)
          || (_scannerStatus.DocumentStatus != scannerStatus.DocumentStatus)
          || (_scannerStatus.HardwareStatus != scannerStatus.HardwareStatus)
        ) {
        this._scannerStatus = scannerStatus;

        LantavoScannerErrors newErrors = (LantavoScannerErrors)0;
        LantavoScannerActivities newActivities = (LantavoScannerActivities)0;

        LantavoScannerButtonState buttonState = scannerStatus.ButtonStatus;
        // The switch matches whole values, so a button value that combines
        // ButtonScanRequestPressed with other bits adds no activity.
        switch (buttonState) {
          case LantavoScannerButtonState.ButtonScanRequestPressed:
            newActivities |= LantavoScannerActivities.ButtonScanRequestPressed;
            break;
        }

        // Each listed hardware state adds exactly one error or one activity. States without a
        // case, such as Unknown, leave both sets empty.
        switch (this._scannerStatus.HardwareStatus) {
          case LantavoScannerHardwareState.ScannerReady:
            newActivities |= LantavoScannerActivities.ScannerReady;
            break;
          case LantavoScannerHardwareState.ScannerHardwareBusy:
            newActivities |= LantavoScannerActivities.ScannerHardwareBusy;
            break;
          case LantavoScannerHardwareState.ScannerHardwareError:
            newErrors |= LantavoScannerErrors.ScannerHardwareError;
            break;
          case LantavoScannerHardwareState.ScannerNotAccessible:
            newErrors |= LantavoScannerErrors.ScannerNotAccessible;
            break;
          case LantavoScannerHardwareState.ScannerDocumentJam:
            newErrors |= LantavoScannerErrors.ScannerDocumentJam;
            break;
          case LantavoScannerHardwareState.ScannerSleepMode:
            newActivities |= LantavoScannerActivities.ScannerSleepMode;
            break;
          case LantavoScannerHardwareState.ScannerInitializing:
            newActivities |= LantavoScannerActivities.ScannerInitializing;
            break;
          case LantavoScannerHardwareState.ScannerLowerDocu:
            newErrors |= LantavoScannerErrors.ScannerLowerDocu;
            break;
        }

        // Each setter notifies only when its value differs, so one update raises between zero and
        // three PropertyChanged events.
        this.Errors = newErrors;
        this.Warnings = (LantavoScannerWarnings)0;
        this.Activities = newActivities;
      }
    }

    #endregion Constructor, Destructor

    #region Public Methods

    /// <summary>
    /// This is not an Equals override. A null argument, or an argument of another type, returns
    /// false.
    /// </summary>
    public bool ValueEquals(object other) {
      var otherStatus = other as LantavoScannerStateInfo;
      if (otherStatus == null) {
        return false;
      }
      if ((this._scannerStatus.ButtonStatus != otherStatus._scannerStatus.ButtonStatus)
          || (_scannerStatus.DocumentStatus != otherStatus._scannerStatus.DocumentStatus)
          || (_scannerStatus.HardwareStatus != otherStatus._scannerStatus.HardwareStatus)
      ) {
        return false;
      }
      if (this._activities != otherStatus._activities) {
        return false;
      }
      if (this._errors != otherStatus._errors) {
        return false;
      }
      if (this._warnings != otherStatus._warnings) {
        return false;
      }

      return true;
    }
    #endregion Public Methods

    #region Events

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName) {
      LantavoNewToolsPortable.Raise(this.PropertyChanged, this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion Events
  }
}
