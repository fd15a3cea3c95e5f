/*
 * Holds the card reader settings exchanged as a data contract and reports each real value change
 * through PropertyChanged. Every setter compares the new value with the stored one first, so
 * assigning an equal value raises no event. Merge copies another instance's values in two groups.
 * The controller group is the available reader list and the detected reader. The user group is the
 * chosen reader name and the card type. Mode All takes both groups. The available list is refilled
 * in place instead of being swapped, so anyone holding that collection keeps seeing its updates.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace De.Lantavo.Common {

  /// <summary>
  /// Settings for the card reader
  /// </summary>
  [DataContract]
  public class LantavoCardReaderSetting : INotifyPropertyChanged {

    #region detected card reader

    /// <summary>
    /// The <see cref="DetectedCardReader" /> property's name.
    /// </summary>
    public const string DetectedCardReaderPropertyName = "DetectedCardReader";

    private string _detectedCardReader;

    /// <summary>
    /// Sets and gets the DetectedCardReader property.
    /// Changes to that property's value raise the PropertyChanged event. 
    /// </summary>
    [DataMember]
    public string DetectedCardReader {
      get {
        return _detectedCardReader;
      }

      set {
        // String inequality here compares contents, so assigning an equal string held in a
        // different instance raises nothing.
        if (value != _detectedCardReader) {
          _detectedCardReader = value;
          OnPropertyChanged(DetectedCardReaderPropertyName);
        }
      }
    }
    #endregion

    #region selected card reader

    /// <summary>
    /// The <see cref="CardReaderName" /> property's name.
    /// </summary>
    public const string CardReaderNamePropertyName = "CardReaderName";

    private string _cardReaderName;

    /// <summary>
    /// Sets and gets the CardReaderName property.
    /// Changes to that property's value raise the PropertyChanged event. 
    /// </summary>
    [DataMember]
    public string CardReaderName {
      get {
        return _cardReaderName;
      }

      set {
        if (value != _cardReaderName) {
          _cardReaderName = value;
          OnPropertyChanged(CardReaderNamePropertyName);
        }
      }
    }
    #endregion

    #region available card readers

    /// <summary>
    /// The <see cref="AvailableCardReaders" /> property's name.
    /// </summary>
    public const string AvailableCardReadersPropertyName = "AvailableCardReaders";

    /// <summary>
    /// The setter below is private, so outside code changes the reader list only through its
    /// contents, as Merge does.
    /// </summary>
    private LantavoObservableCollection<string> _availableCardReaders;

    /// <summary>
    /// Sets and gets the AvailableCardReaders property.
    /// Changes to that property's value raise the PropertyChanged event. 
    /// </summary>
    [DataMember]
    public LantavoObservableCollection<string> AvailableCardReaders {
      get {
        return _availableCardReaders;
      }

      private set {
        // Only assigning a different collection raises the event; adding or removing entries does
        // not pass through this setter.
        if (value != _availableCardReaders) {
          _availableCardReaders = value;
          OnPropertyChanged(AvailableCardReadersPropertyName);
        }
      }
    }
    #endregion

    #region card type

    /// <summary>
    /// The <see cref="CardType" /> property's name.
    /// </summary>
    public const string CardTypePropertyName = "CardType";

    private LantavoCardType _cardType;

    /// <summary>
    /// Sets and gets the CardType property.
    /// Changes to that property's value raise the PropertyChanged event. 
    /// </summary>
    [DataMember]
    public LantavoCardType CardType {
      get {
        return _cardType;
      }

      set {
        // An enum compares by value, so setting the current card type again raises no event.
        if (value != _cardType) {
          _cardType = value;
          OnPropertyChanged(CardTypePropertyName);
        }
      }
    }
    #endregion

    /// <summary>
    /// Standard constructor
    /// </summary>
    public LantavoCardReaderSetting() {
      // The constructor gives non-null defaults so that Merge and bindings can use the list and
      // the strings at once. DataContractSerializer does not run constructors, so deserialized
      // instances get only the serialized values.
      _availableCardReaders = new LantavoObservableCollection<string>();
      _cardReaderName = string.Empty;
      _cardType = LantavoCardType.Unknown;
      _detectedCardReader = string.Empty;
    }

    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Derived classes can override this overload to intercept raising.
    /// </summary>
    protected virtual void OnPropertyChanged(PropertyChangedEventArgs e) {
      LantavoNewToolsPortable.Raise(PropertyChanged, this, e);
    }

    /// <summary>
    /// This overload passes through the virtual overload, so an override of that one sees changes
    /// made by the property setters above.
    /// </summary>
    protected void OnPropertyChanged(string propertyName) {
      OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
    }

    #endregion INotifyPropertyChanged Members

    /// <summary>
    /// Merge the eligible parts from the <paramref name="other"/> setting into this setting 
    ///   using the <paramref name="mergeMode"/> provided.
    /// </summary>
    /// <param name="other">The other setting.</param>
    /// <param name="mergeMode">The merge mode.</param>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="other"/> is null.</exception>
    public void Merge(LantavoCardReaderSetting other, LantavoCardReaderSettingMergeMode mergeMode) {
      // A null source is rejected before any value is copied, so a failed merge leaves this
      // instance unchanged.
      if (other == null) {
        throw new ArgumentNullException("other");
      }
      // The controller group is copied for All and FromController. The existing list object is
      // refilled, not replaced.
      if (mergeMode == LantavoCardReaderSettingMergeMode.All || mergeMode == LantavoCardReaderSettingMergeMode.FromController) {
        AvailableCardReaders.ReplaceAllRange(other.AvailableCardReaders);
        DetectedCardReader = other.DetectedCardReader;
      }
      // The user group is copied for All and FromUser. For example, with FromUser the reader name
      // and card type take the other values, while the detected reader and the list stay as they
      // were.
      if (mergeMode == LantavoCardReaderSettingMergeMode.All || mergeMode == LantavoCardReaderSettingMergeMode.FromUser) {
        CardReaderName = other.CardReaderName;
        CardType = other.CardType;
      }
    }
  }
}
