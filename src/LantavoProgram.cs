/*
 * Holds a program's name and version for both the XML serializer, where they appear as attributes,
 * and the data contract serializer. Each setter raises PropertyChanged only when the value really
 * changes. The copy constructor writes the fields directly, so copying raises no change events.
 */
namespace De.Lantavo.Common {
  using System;
  using System.ComponentModel;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	
	[Serializable()]
	[DesignerCategory("code")]
	[XmlType(Namespace="http://tempuri.org/LantavoXml.xsd")]
	[XmlRoot(Namespace="http://tempuri.org/LantavoXml.xsd", IsNullable=true)]
	[DataContract(Name="LantavoProgram", Namespace="http://tempuri.org/LantavoXml.xsd")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class LantavoProgram : INotifyPropertyChanged {

		private string _name;

		private string _version;

    public LantavoProgram() {
    }

    public LantavoProgram(LantavoProgram toClone) {
      if (toClone == null) throw new ArgumentNullException(nameof(toClone));

      this._name = toClone.Name;
      this._version = toClone.Version;
    }

    #region Public Properties

    [XmlAttribute]
		[DataMember]
    public string Name {
      get {
        return this._name;
      }
      set {
        // The first check catches the same reference and both values being null. The second check
        // runs only for values that differ, and it tests for a null current value before calling
        // Equals, so both null to "a" and "a" to null notify.
        if ((_name == value)) { return; }

        if (((_name == null) 
              || (_name.Equals(value) != true))) 
        {
          this._name = value;
          OnPropertyChanged("Name");
        }
      }
    }
    
    [XmlAttribute]
		[DataMember]
    public string Version {
      get {
        return this._version;
      }
      set {
        if ((_version == value)) { return; }

        if (((_version == null) 
              || (_version.Equals(value) != true))) 
        {
          this._version = value;
          OnPropertyChanged("Version");
        }
      }
    }
    #endregion Public Properties

    #region events

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// The delegate is copied to a local first, so an unsubscribe between the null check and the
    /// call cannot leave a null handler to invoke.
    /// </summary>
    public virtual void OnPropertyChanged(string propertyName) {
      PropertyChangedEventHandler handler = this.PropertyChanged;
      if ((handler != null)) {
        handler(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    #endregion events
	}
	
}
