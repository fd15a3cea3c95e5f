using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model
{
	[XmlInclude(typeof(LantavoExtraCartridge))]
	[XmlInclude(typeof(LantavoWasteCartridge))]
	[XmlInclude(typeof(ScpColorantCartridge))]
	[XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
	[GeneratedCode("System.Xml", "4.7.3190.0")]
	[Serializable]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	[DataContract(Namespace = "http://tempuri.org/ScpXml.xsd", Name = "ScpCartridgeBase")]
	public abstract class ScpCartridgeBase : INotifyPropertyChanged
	{
		private ScpHardwareProductInfo _productInfo;

		private ScpCartridgeState _state;

		private LantavoInstallInfoBidi _installed;

		private ScpCartridgeLevel _level;

		private string _name;

		private uint _index;

		/// <remarks/>
		[DataMember]
		public ScpHardwareProductInfo ProductInfo
		{
			get
			{
				return _productInfo;
			}
			set
			{
				if (!ReferenceEquals(_productInfo, value))
				{
					if (_productInfo == null || !_productInfo.Equals(value))
					{
						_productInfo = value;
						OnPropertyChanged("ProductInfo");
					}
				}
			}
		}

		/// <remarks/>
		[DataMember]
		public ScpCartridgeState State
		{
			get
			{
				return _state;
			}
			set
			{
				if (!ReferenceEquals(_state, value))
				{
					if (_state == null || !_state.Equals(value))
					{
						_state = value;
						OnPropertyChanged("State");
					}
				}
			}
		}

		/// <remarks/>
		[DataMember]
		public LantavoInstallInfoBidi Installed
		{
			get
			{
				return _installed;
			}
			set
			{
				if (!ReferenceEquals(_installed, value))
				{
					if (_installed == null || !_installed.Equals(value))
					{
						_installed = value;
						OnPropertyChanged("Installed");
					}
				}
			}
		}

		/// <remarks/>
		[DataMember]
		public ScpCartridgeLevel Level
		{
			get
			{
				return _level;
			}
			set
			{
				if (!ReferenceEquals(_level, value))
				{
					if (_level == null || !_level.Equals(value))
					{
						_level = value;
						OnPropertyChanged("Level");
					}
				}
			}
		}

		/// <remarks/>
		[XmlAttribute]
		[DataMember]
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				if (!(_name == value))
				{
					if (_name == null || !_name.Equals(value))
					{
						_name = value;
						OnPropertyChanged("Name");
					}
				}
			}
		}

		/// <remarks/>
		[XmlAttribute]
		[DataMember]
		public uint Index
		{
			get
			{
				return _index;
			}
			set
			{
				if (!_index.Equals(value))
				{
					_index = value;
					OnPropertyChanged("Index");
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public bool ValueEquals(ScpCartridgeBase other)
		{
			if (other == null)
				return false;

			if (this == other)
				return true;

			if (GetType() != other.GetType())
				return false;

			if (Index != other.Index)
				return false;

			if (!String.Equals(Name, other.Name, StringComparison.Ordinal))
				return false;

			// check installed
			if (Installed == null ? other.Installed != null : !Installed.ValueEquals(other.Installed))
				return false;

			// check productInfo
			if (ProductInfo == null ? other.ProductInfo != null : !ProductInfo.ValueEquals(other.ProductInfo))
				return false;

			// check level
			if (Level == null ? other.Level != null : !Level.ValueEquals(other.Level))
				return false;

			// check state
			if (State == null ? other.State != null : !State.ValueEquals(other.State))
				return false;

			return true;
		}

		public void Merge(ScpCartridgeBase other, LantavoUpdateMode updateMode)
		{
			if (other == null)
				throw new ArgumentNullException(nameof(other));

			Installed.Merge(other.Installed, updateMode);
			ProductInfo.Merge(other.ProductInfo, updateMode);
			Level.Merge(other.Level, updateMode);
			State.Merge(other.State, updateMode);
		}

		public void ResetContent(LantavoUpdateMode updateMode)
		{
			Installed?.ResetContent(updateMode);
			ProductInfo?.ResetContent(updateMode);
			Level?.ResetContent(updateMode);
			State?.ResetContent(updateMode);
		}

		public ScpCartridgeBase()
		{
			_level = new ScpCartridgeLevel();
			_installed = new LantavoInstallInfoBidi();
			_state = new ScpCartridgeState();
			_productInfo = new ScpHardwareProductInfo();
		}

		public virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
