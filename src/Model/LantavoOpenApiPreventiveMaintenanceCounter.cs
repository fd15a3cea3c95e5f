using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;
 
namespace De.Lantavo.Common.Model
{
    [Serializable()]
	[DesignerCategory("code")]
	[DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.3190.0")]
	[XmlType(Namespace="http://tempuri.org/LantavoXml.xsd")]
	[XmlRoot(IsNullable=true, Namespace="http://tempuri.org/LantavoXml.xsd")]
	[DataContract(Name="LantavoOpenApiPreventiveMaintenanceCounter", Namespace="http://tempuri.org/LantavoXml.xsd")]
	public class LantavoOpenApiPreventiveMaintenanceCounter : INotifyPropertyChanged
	{
 
		private long _value;
		private long _maximum;
 
		public bool ValueEquals(LantavoOpenApiPreventiveMaintenanceCounter other)
		{
			if(other == null) 
			{
				return false;
			}
			if(ReferenceEquals(this, other)) 
			{
				return true;
			}
			if(this.GetType() != other.GetType()) 
			{
				return false;
			}
			if(this.Maximum != other.Maximum) 
			{
				return false;
			}
			if(this.Value != other.Value) 
			{
				return false;
			}
#pragma warning disable 0162
			return true;
#pragma warning restore 0162
		}
 
        public void ResetContent()
        {
            this.Maximum = 0;
            this.Value = 0;
        }
 
        public LantavoOpenApiPreventiveMaintenanceCounter()
        {
            this._value = 0;
            this._maximum = 0;
        }
 
		[XmlAttribute()]
		[DefaultValue(typeof(long), "0")]
		[DataMember()]
		public long Value 
		{
			get 
			{
				return this._value;
			}
			set 
			{
                if((!this._value.Equals(value) == true))
				{
					this._value = value;
					this.OnPropertyChanged("Value");
				}
			}
		}
 
		[XmlAttribute()]
		[DefaultValue(typeof(long), "0")]
		[DataMember()]
		public long Maximum 
		{
			get 
			{
				return this._maximum;
			}
			set 
			{
                if((!this._maximum.Equals(value) == true))
				{
					this._maximum = value;
					this.OnPropertyChanged("Maximum");
				}
			}
		}
 
		public event PropertyChangedEventHandler PropertyChanged;
 
        public virtual void OnPropertyChanged( string propertyName)
        {
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if((handler != null)) 
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
        }
	}
}
