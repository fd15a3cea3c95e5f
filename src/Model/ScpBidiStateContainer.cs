using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model
{
	[XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
	[GeneratedCode("System.Xml", "4.7.3190.0")]
	[Serializable]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	[DataContract(Namespace = "http://tempuri.org/ScpXml.xsd", Name = "ScpBidiStateContainer")]
	public class ScpBidiStateContainer : INotifyPropertyChanged
	{
		public const string StatePropertyName = "State";

		private ScpBidiState _state;

		private string _interfaceVersion;

		private LantavoUpdateMode _updateMode;

		[DataMember]
		public ScpBidiState State
		{
			get
			{
				return _state;
			}
			set
			{
				if (!_state.Equals(value))
				{
					_state = value;
					OnPropertyChanged("State");
				}
			}
		}

		[DataMember]
		public string InterfaceVersion
		{
			get
			{
				return _interfaceVersion;
			}
			set
			{
				if (!(_interfaceVersion == value))
				{
					if (_interfaceVersion == null || !_interfaceVersion.Equals(value))
					{
						_interfaceVersion = value;
						OnPropertyChanged("InterfaceVersion");
					}
				}
			}
		}

		/// <remarks/>
		[XmlAttribute]
		[DefaultValue(LantavoUpdateMode.Bidi)]
		[DataMember]
		public LantavoUpdateMode UpdateMode
		{
			get
			{
				return _updateMode;
			}
			set
			{
				if (!_updateMode.Equals(value))
				{
					_updateMode = value;
					OnPropertyChanged("UpdateMode");
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public bool ValueEquals(ScpBidiStateContainer other)
		{
			if (other == null)
				return false;

			if (this == other)
				return true;

			if (GetType() != other.GetType())
				return false;

			if (!String.Equals(InterfaceVersion, other.InterfaceVersion, StringComparison.Ordinal))
				return false;

			if (State != other.State)
				return false;

			if (UpdateMode != other.UpdateMode)
				return false;

			return true;
		}

		public void Merge(ScpBidiStateContainer other, LantavoUpdateMode updateMode)
		{
			if (other == null)
				throw new ArgumentNullException(nameof (other));

			if (UpdateMode == updateMode)
			{
				InterfaceVersion = other.InterfaceVersion;
				State = other.State;
			}
		}

		public void ResetContent(LantavoUpdateMode updateMode)
		{
			if (UpdateMode == updateMode)
			{
				InterfaceVersion = string.Empty;
				State = ScpBidiState.Unknown;
			}
		}

		public ScpBidiStateContainer()
		{
			_updateMode = LantavoUpdateMode.Bidi;
		}

		public virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
