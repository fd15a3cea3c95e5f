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
	[DataContract(Name="LantavoOpenApiMachineStatus", Namespace="http://tempuri.org/LantavoXml.xsd")]
	public class LantavoOpenApiMachineStatus : INotifyPropertyChanged
	{
 
		public const short MaximumMediaAdjustmentDefault = 25;
		public const LantavoOpenApiSpecialFunction SpecialFunctionAvailableNone = ((LantavoOpenApiSpecialFunction)(0));
		public const LantavoOpenApiCapableExecuteFunction ExecuteFunctionAvailableNone = ((LantavoOpenApiCapableExecuteFunction)(0));
		public const string StatusPropertyName = "Status";
		public const string MinimumHorizontalPrintPositionPropertyName = "MinimumHorizontalPrintPosition";
		public const string MaximumHorizontalPrintPositionPropertyName = "MaximumHorizontalPrintPosition";
		public const string ExecuteFunctionAvailablePropertyName = "ExecuteFunctionAvailable";
		public const string SpecialFunctionAvailablePropertyName = "SpecialFunctionAvailable";
		public const string MaximumPrintHeadJointPropertyName = "MaximumPrintHeadJoint";
		public const string MinimumPrintHeadJointPropertyName = "MinimumPrintHeadJoint";
		public const string CodeErrorPropertyName = "CodeError";
		public const string CodePaperJamPropertyName = "CodePaperJam";
		public const string CodeDoorOpenPropertyName = "CodeDoorOpen";
		public const string CodeAvailableUnitPropertyName = "CodeAvailableUnit";
		public const string CodeBuiltInUnitPropertyName = "CodeBuiltInUnit";
		public const string CodeFolderConnectionStatusPropertyName = "CodeFolderConnectionStatus";
		public const string CodeFolderEmptyPropertyName = "CodeFolderEmpty";
		public const string CodeFolderFullPropertyName = "CodeFolderFull";
		public const string CodeFolderOnlinePropertyName = "CodeFolderOnline";
		public const string CodeFolderOptionPropertyName = "CodeFolderOption";
		public const string CodeOpCallPropertyName = "CodeOpCall";
		public const string CodeOpCallSystemPropertyName = "CodeOpCallSystem";
		public const string CodeOpCallTonerPropertyName = "CodeOpCallToner";
		public const string CodePeripheralUnitPropertyName = "CodePeripheralUnit";
		public const string CodeOpCallWarningPropertyName = "CodeOpCallWarning";
		public const string NumberOfJobsQueuedPropertyName = "NumberOfJobsQueued";
 
		private long _codeError;
		private long _codeDoorOpen;
		private long _codePaperJam;
		private string _codePageId;
		private long _status;
		private long _readyStatus;
		private short _maximumMediaAdjustment;
		private short _minimumHorizontalPrintPosition;
		private short _maximumHorizontalPrintPosition;
		private short _minimumPrintHeadJoint;
		private short _maximumPrintHeadJoint;
		private ushort _printDensityRange;
		private ushort _imageEnhancementRange;
		private ushort _densityAdjustmentRange;
		private long _lastWireCleaningTotalCounter;
		private LantavoOpenApiSpecialFunction _specialFunctionAvailable;
		private LantavoOpenApiCapableExecuteFunction _executeFunctionAvailable;
		private bool _manualFeederAvailable;
		private bool _folderAvailable;
		private bool _stackerAvailable;
		private long _codeAvailableUnit;
		private long _codeBuiltInUnit;
		private long _codeFolderConnectionStatus;
		private long _codeFolderEmpty;
		private long _codeFolderFull;
		private long _codeFolderOnline;
		private long _codeFolderOption;
		private long _codeOpCall;
		private long _codeOpCallSystem;
		private long _codeOpCallToner;
		private long _codePeripheralUnit;
		private long _codeOpCallWarning;
		private long _numberOfJobsQueued;
		private LantavoUpdateMode _updateMode;
 
		public bool ValueEquals(LantavoOpenApiMachineStatus other)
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
			if(this.CodeDoorOpen != other.CodeDoorOpen) 
			{
				return false;
			}
			if(this.CodeError != other.CodeError) 
			{
				return false;
			}
			if(this.CodePageId != other.CodePageId) 
			{
				return false;
			}
			if(this.CodePaperJam != other.CodePaperJam) 
			{
				return false;
			}
			if(this.DensityAdjustmentRange != other.DensityAdjustmentRange) 
			{
				return false;
			}
			if(this.ExecuteFunctionAvailable != other.ExecuteFunctionAvailable) 
			{
				return false;
			}
			if(this.FolderAvailable != other.FolderAvailable) 
			{
				return false;
			}
			if(this.StackerAvailable != other.StackerAvailable) 
			{
				return false;
			}
			if(this.ImageEnhancementRange != other.ImageEnhancementRange) 
			{
				return false;
			}
			if(this.LastWireCleaningTotalCounter != other.LastWireCleaningTotalCounter) 
			{
				return false;
			}
			if(this.ManualFeederAvailable != other.ManualFeederAvailable) 
			{
				return false;
			}
			if(this.MaximumHorizontalPrintPosition != other.MaximumHorizontalPrintPosition) 
			{
				return false;
			}
			if(this.MaximumMediaAdjustment != other.MaximumMediaAdjustment) 
			{
				return false;
			}
			if(this.MinimumHorizontalPrintPosition != other.MinimumHorizontalPrintPosition) 
			{
				return false;
			}
			if(this.MinimumPrintHeadJoint != other.MinimumPrintHeadJoint) 
			{
				return false;
			}
			if(this.MaximumPrintHeadJoint != other.MaximumPrintHeadJoint) 
			{
				return false;
			}
			if(this.PrintDensityRange != other.PrintDensityRange) 
			{
				return false;
			}
			if(this.SpecialFunctionAvailable != other.SpecialFunctionAvailable) 
			{
				return false;
			}
			if(this.Status != other.Status) 
			{
				return false;
			}
			if(this.ReadyStatus != other.ReadyStatus) 
			{
				return false;
			}
			if(this.CodeAvailableUnit != other.CodeAvailableUnit) 
			{
				return false;
			}
			if(this.CodeBuiltInUnit != other.CodeBuiltInUnit) 
			{
				return false;
			}
			if(this.CodeFolderConnectionStatus != other.CodeFolderConnectionStatus) 
			{
				return false;
			}
			if(this.CodeFolderEmpty != other.CodeFolderEmpty) 
			{
				return false;
			}
			if(this.CodeFolderFull != other.CodeFolderFull) 
			{
				return false;
			}
			if(this.CodeFolderOnline != other.CodeFolderOnline) 
			{
				return false;
			}
			if(this.CodeFolderOption != other.CodeFolderOption) 
			{
				return false;
			}
			if(this.CodeOpCall != other.CodeOpCall) 
			{
				return false;
			}
			if(this.CodeOpCallSystem != other.CodeOpCallSystem) 
			{
				return false;
			}
			if(this.CodeOpCallToner != other.CodeOpCallToner) 
			{
				return false;
			}
			if(this.CodePeripheralUnit != other.CodePeripheralUnit) 
			{
				return false;
			}
			if(this.CodeOpCallWarning != other.CodeOpCallWarning) 
			{
				return false;
			}
            if(this.NumberOfJobsQueued != other.NumberOfJobsQueued) 
			{
				return false;
			}
            if(this.UpdateMode != other.UpdateMode)
            {
                return false;
            }
#pragma warning disable 0162
			return true;
#pragma warning restore 0162
		}
 
        public void Merge(LantavoOpenApiMachineStatus other, LantavoUpdateMode updateMode)
        {
            if(other == null) 
            {
                throw new System.ArgumentNullException("other");
            }
            if (this.UpdateMode == updateMode)
            {                    
                this.CodeDoorOpen = other.CodeDoorOpen;
                this.CodeError = other.CodeError;
                this.CodePageId = other.CodePageId;
                this.CodePaperJam = other.CodePaperJam;
                this.DensityAdjustmentRange = other.DensityAdjustmentRange;
                this.ExecuteFunctionAvailable = other.ExecuteFunctionAvailable;
                this.FolderAvailable = other.FolderAvailable;
                this.StackerAvailable = other.StackerAvailable;
                this.ImageEnhancementRange = other.ImageEnhancementRange;
                this.LastWireCleaningTotalCounter = other.LastWireCleaningTotalCounter;
                this.ManualFeederAvailable = other.ManualFeederAvailable;
                this.MaximumHorizontalPrintPosition = other.MaximumHorizontalPrintPosition;
                this.MaximumMediaAdjustment = other.MaximumMediaAdjustment;
                this.MinimumHorizontalPrintPosition = other.MinimumHorizontalPrintPosition;
                this.MinimumPrintHeadJoint = other.MinimumPrintHeadJoint;
                this.MaximumPrintHeadJoint = other.MaximumPrintHeadJoint;
                this.PrintDensityRange = other.PrintDensityRange;
                this.SpecialFunctionAvailable = other.SpecialFunctionAvailable;
                this.Status = other.Status;
                this.ReadyStatus = other.ReadyStatus;
                this.CodeAvailableUnit = other.CodeAvailableUnit;
                this.CodeBuiltInUnit = other.CodeBuiltInUnit;
                this.CodeFolderConnectionStatus = other.CodeFolderConnectionStatus;
                this.CodeFolderEmpty = other.CodeFolderEmpty;
                this.CodeFolderFull = other.CodeFolderFull;
                this.CodeFolderOnline = other.CodeFolderOnline;
                this.CodeFolderOption = other.CodeFolderOption;
                this.CodeOpCall = other.CodeOpCall;
                this.CodeOpCallSystem = other.CodeOpCallSystem;
                this.CodeOpCallToner = other.CodeOpCallToner;
                this.CodePeripheralUnit = other.CodePeripheralUnit;
                this.CodeOpCallWarning = other.CodeOpCallWarning;
                this.NumberOfJobsQueued = other.NumberOfJobsQueued;
            }
        }
 
        public void ResetContent(LantavoUpdateMode updateMode)
        {
            if (this.UpdateMode == updateMode)
            {  
                this.CodeDoorOpen = 0;
                this.CodeError = 0;
                this.CodePageId = String.Empty;
                this.CodePaperJam = 0;
                this.DensityAdjustmentRange = 0;
                this.ExecuteFunctionAvailable = LantavoOpenApiMachineStatus.ExecuteFunctionAvailableNone;
                this.ImageEnhancementRange = 0;
                this.MaximumHorizontalPrintPosition = 0;
                this.MaximumMediaAdjustment = LantavoOpenApiMachineStatus.MaximumMediaAdjustmentDefault;
                this.MinimumHorizontalPrintPosition = 0;
                this.PrintDensityRange = 0;
                this.SpecialFunctionAvailable = LantavoOpenApiMachineStatus.SpecialFunctionAvailableNone;
                this.Status = 0;
                this.ReadyStatus = 0;
                this.MinimumPrintHeadJoint = 0;
                this.MaximumPrintHeadJoint = 0;
                this.CodeAvailableUnit = 0;
                this.CodeBuiltInUnit = 0;
                this.CodeFolderConnectionStatus = 0;
                this.CodeFolderEmpty = 0;
                this.CodeFolderFull = 0;
                this.CodeFolderOnline = 0;
                this.CodeFolderOption = 0;
                this.CodeOpCall = 0;
                this.CodeOpCallSystem = 0;
                this.CodeOpCallToner = 0;
                this.CodePeripheralUnit = 0;
                this.CodeOpCallWarning = 0;
                this.NumberOfJobsQueued = 0;
            }
        }
 
        /// <summary>
        /// Indicates that a deck setting (a special function) is required for this machine.
        /// </summary>
        public bool RequiresDeckSetting
        {
            get { return (this.Status & 0x01000000L) != 0; }
        }
 
        /// <summary>
        /// Indicates that a short paper confirmation is required for this machine.
        /// </summary>
        public bool RequiresShortPaperConfirmation
        {
            get { return (this.CodeOpCallSystem & 0x20) != 0;}
        }
 
        public LantavoOpenApiMachineStatus()
        {
            this._codeError = 0;
            this._codeDoorOpen = 0;
            this._codePaperJam = 0;
            this._codePageId = "0";
            this._status = 0;
            this._readyStatus = 0;
            this._maximumMediaAdjustment = LantavoOpenApiMachineStatus.MaximumMediaAdjustmentDefault;
            this._minimumHorizontalPrintPosition = -15;
            this._maximumHorizontalPrintPosition = 15;
            this._minimumPrintHeadJoint = 0;
            this._maximumPrintHeadJoint = 0;
            this._printDensityRange = 0;
            this._imageEnhancementRange = 0;
            this._densityAdjustmentRange = 0;
            this._lastWireCleaningTotalCounter = 0;
            this._manualFeederAvailable = false;
            this._folderAvailable = false;
            this._stackerAvailable = false;
            this._codeAvailableUnit = 0;
            this._codeBuiltInUnit = 0;
            this._codeFolderConnectionStatus = 0;
            this._codeFolderEmpty = 0;
            this._codeFolderFull = 0;
            this._codeFolderOnline = 0;
            this._codeFolderOption = 0;
            this._codeOpCall = 0;
            this._codeOpCallSystem = 0;
            this._codeOpCallToner = 0;
            this._codePeripheralUnit = 0;
            this._codeOpCallWarning = 0;
            this._numberOfJobsQueued = -1;
            this._updateMode = LantavoUpdateMode.Bidi;
        }
 
		[DefaultValue(typeof(long), "0")]
		[DataMember()]
		public long CodeError 
		{
			get 
			{
				return this._codeError;
			}
			set 
			{
                if((!this._codeError.Equals(value) == true))
				{
					this._codeError = value;
					this.OnPropertyChanged(CodeErrorPropertyName);
				}
			}
		}
 
		[DefaultValue(typeof(long), "0")]
		[DataMember()]
		public long CodeDoorOpen 
		{
			get 
			{
				return this._codeDoorOpen;
			}
			set 
			{
                if((!this._codeDoorOpen.Equals(value) == true))
				{
					this._codeDoorOpen = value;
					this.OnPropertyChanged(CodeDoorOpenPropertyName);
				}
			}
		}
 
		[DefaultValue(typeof(long), "0")]
		[DataMember()]
		public long CodePaperJam 
		{
			get 
			{
				return this._codePaperJam;
			}
			set 
			{
                if((!this._codePaperJam.Equals(value) == true))
				{
					this._codePaperJam = value;
					this.OnPropertyChanged(CodePaperJamPropertyName);
				}
			}
		}
 
		[DefaultValue("0")]
		[DataMember()]
		public string CodePageId 
		{
			get 
			{
				return this._codePageId;
			}
			set 
			{
				if(this._codePageId != value)
				{
                if((((this._codePageId != null) 
								&& (this._codePageId.Equals(value) == true)) == false))
				{
					this._codePageId = value;
					this.OnPropertyChanged("CodePageId");
				}
				}
			}
		}
 
		[DefaultValue(typeof(long), "0")]
		[DataMember()]
		public long Status 
		{
			get 
			{
				return this._status;
			}
			set 
			{
                if((!this._status.Equals(value) == true))
				{
					this._status = value;
					this.OnPropertyChanged(StatusPropertyName);
				}
			}
		}
 
		[DefaultValue(typeof(long), "0")]
		[DataMember()]
		public long ReadyStatus 
		{
			get 
			{
				return this._readyStatus;
			}
			set 
			{
                if((!this._readyStatus.Equals(value) == true))
				{
					this._readyStatus = value;
					this.OnPropertyChanged("ReadyStatus");
				}
			}
		}
 
		[DefaultValue(typeof(short), "25")]
		[DataMember()]
		public short MaximumMediaAdjustment 
		{
			get 
			{
				return this._maximumMediaAdjustment;
			}
			set 
			{
                if((!this._maximumMediaAdjustment.Equals(value) == true))
				{
					this._maximumMediaAdjustment = value;
					this.OnPropertyChanged("MaximumMediaAdjustment");
				}
			}
		}
 
		[DefaultValue(typeof(short), "-15")]
		[DataMember()]
		public short MinimumHorizontalPrintPosition 
		{
			get 
			{
				return this._minimumHorizontalPrintPosition;
			}
			set 
			{
                if((!this._minimumHorizontalPrintPosition.Equals(value) == true))
				{
					this._minimumHorizontalPrintPosition = value;
					this.OnPropertyChanged(MinimumHorizontalPrintPositionPropertyName);
				}
			}
		}
 
		[DefaultValue(typeof(short), "15")]
		[DataMember()]
		public short MaximumHorizontalPrintPosition 
		{
			get 
			{
				return this._maximumHorizontalPrintPosition;
			}
			set 
			{
                if((!this._maximumHorizontalPrintPosition.Equals(value) == true))
				{
					this._maximumHorizontalPrintPosition = value;
					this.OnPropertyChanged(MaximumHorizontalPrintPositionPropertyName);
				}
			}
		}
 
		[DefaultValue(typeof(short), "0")]
		[DataMember()]
		public short MinimumPrintHeadJoint 
		{
			get 
			{
				return this._minimumPrintHeadJoint;
			}
			set 
			{
                if((!this._minimumPrintHeadJoint.Equals(value) == true))
				{
					this._minimumPrintHeadJoint = value;
					this.OnPropertyChanged(MinimumPrintHeadJointPropertyName);
				}
			}
		}
 
		[DefaultValue(typeof(short), "0")]
		[DataMember()]
		public short MaximumPrintHeadJoint 
		{
			get 
			{
				return this._maximumPrintHeadJoint;
			}
			set 
			{
                if((!this._maximumPrintHeadJoint.Equals(value) == true))
				{
					this._maximumPrintHeadJoint = value;
					this.OnPropertyChanged(MaximumPrintHeadJointPropertyName);
				}
			}
		}
 
		[DefaultValue(typeof(ushort), "0")]
		[DataMember()]
		public ushort PrintDensityRange 
		{
			get 
			{
				return this._printDensityRange;
			}
			set 
			{
                if((!this._printDensityRange.Equals(value) == true))
				{
					this._printDensityRange = value;
					this.OnPropertyChanged("PrintDensityRange");
				}
			}
		}
 
		[DefaultValue(typeof(ushort), "0")]
		[DataMember()]
		public ushort ImageEnhancementRange 
		{
			get 
			{
				return this._imageEnhancementRange;
			}
			set 
			{
                if((!this._imageEnhancementRange.Equals(value) == true))
				{
					this._imageEnhancementRange = value;
					this.OnPropertyChanged("ImageEnhancementRange");
				}
			}
		}
 
		[DefaultValue(typeof(ushort), "0")]
		[DataMember()]
		public ushort DensityAdjustmentRange 
		{
			get 
			{
				return this._densityAdjustmentRange;
			}
			set 
			{
                if((!this._densityAdjustmentRange.Equals(value) == true))
				{
					this._densityAdjustmentRange = value;
					this.OnPropertyChanged("DensityAdjustmentRange");
				}
			}
		}
 
		[DefaultValue(typeof(long), "0")]
		[DataMember()]
		public long LastWireCleaningTotalCounter 
		{
			get 
			{
				return this._lastWireCleaningTotalCounter;
			}
			set 
			{
                if((!this._lastWireCleaningTotalCounter.Equals(value) == true))
				{
					this._lastWireCleaningTotalCounter = value;
					this.OnPropertyChanged("LastWireCleaningTotalCounter");
				}
			}
		}
 
		[DataMember()]
		public LantavoOpenApiSpecialFunction SpecialFunctionAvailable 
		{
			get 
			{
				return this._specialFunctionAvailable;
			}
			set 
			{
                if((!this._specialFunctionAvailable.Equals(value) == true))
				{
					this._specialFunctionAvailable = value;
					this.OnPropertyChanged(SpecialFunctionAvailablePropertyName);
				}
			}
		}
 
		[DataMember()]
		public LantavoOpenApiCapableExecuteFunction ExecuteFunctionAvailable 
		{
			get 
			{
				return this._executeFunctionAvailable;
			}
			set 
			{
                if((!this._executeFunctionAvailable.Equals(value) == true))
				{
					this._executeFunctionAvailable = value;
					this.OnPropertyChanged(ExecuteFunctionAvailablePropertyName);
				}
			}
		}
 
		[DataMember()]
		public bool ManualFeederAvailable 
		{
			get 
			{
				return this._manualFeederAvailable;
			}
			set 
			{
                if((!this._manualFeederAvailable.Equals(value) == true))
				{
					this._manualFeederAvailable = value;
					this.OnPropertyChanged("ManualFeederAvailable");
				}
			}
		}
 
		[DataMember()]
		public bool FolderAvailable 
		{
			get 
			{
				return this._folderAvailable;
			}
			set 
			{
                if((!this._folderAvailable.Equals(value) == true))
				{
					this._folderAvailable = value;
					this.OnPropertyChanged("FolderAvailable");
				}
			}
		}
 
		[DataMember()]
		public bool StackerAvailable 
		{
			get 
			{
				return this._stackerAvailable;
			}
			set 
			{
                if((!this._stackerAvailable.Equals(value) == true))
				{
					this._stackerAvailable = value;
					this.OnPropertyChanged("StackerAvailable");
				}
			}
		}
 
		[DefaultValue(typeof(long), "0")]
		[DataMember()]
		public long CodeAvailableUnit 
		{
			get 
			{
				return this._codeAvailableUnit;
			}
			set 
			{
                if((!this._codeAvailableUnit.Equals(value) == true))
				{
					this._codeAvailableUnit = value;
					this.OnPropertyChanged(CodeAvailableUnitPropertyName);
				}
			}
		}
 
		[DefaultValue(typeof(long), "0")]
		[DataMember()]
		public long CodeBuiltInUnit 
		{
			get 
			{
				return this._codeBuiltInUnit;
			}
			set 
			{
                if((!this._codeBuiltInUnit.Equals(value) == true))
				{
					this._codeBuiltInUnit = value;
					this.OnPropertyChanged(CodeBuiltInUnitPropertyName);
				}
			}
		}
 
		[DefaultValue(typeof(long), "0")]
		[DataMember()]
		public long CodeFolderConnectionStatus 
		{
			get 
			{
				return this._codeFolderConnectionStatus;
			}
			set 
			{
                if((!this._codeFolderConnectionStatus.Equals(value) == true))
				{
					this._codeFolderConnectionStatus = value;
					this.OnPropertyChanged(CodeFolderConnectionStatusPropertyName);
				}
			}
		}
 
		[DefaultValue(typeof(long), "0")]
		[DataMember()]
		public long CodeFolderEmpty 
		{
			get 
			{
				return this._codeFolderEmpty;
			}
			set 
			{
                if((!this._codeFolderEmpty.Equals(value) == true))
				{
					this._codeFolderEmpty = value;
					this.OnPropertyChanged(CodeFolderEmptyPropertyName);
				}
			}
		}
 
		[DefaultValue(typeof(long), "0")]
		[DataMember()]
		public long CodeFolderFull 
		{
			get 
			{
				return this._codeFolderFull;
			}
			set 
			{
                if((!this._codeFolderFull.Equals(value) == true))
				{
					this._codeFolderFull = value;
					this.OnPropertyChanged(CodeFolderFullPropertyName);
				}
			}
		}
 
		[DefaultValue(typeof(long), "0")]
		[DataMember()]
		public long CodeFolderOnline 
		{
			get 
			{
				return this._codeFolderOnline;
			}
			set 
			{
                if((!this._codeFolderOnline.Equals(value) == true))
				{
					this._codeFolderOnline = value;
					this.OnPropertyChanged(CodeFolderOnlinePropertyName);
				}
			}
		}
 
		[DefaultValue(typeof(long), "0")]
		[DataMember()]
		public long CodeFolderOption 
		{
			get 
			{
				return this._codeFolderOption;
			}
			set 
			{
                if((!this._codeFolderOption.Equals(value) == true))
				{
					this._codeFolderOption = value;
					this.OnPropertyChanged(CodeFolderOptionPropertyName);
				}
			}
		}
 
		[DefaultValue(typeof(long), "0")]
		[DataMember()]
		public long CodeOpCall 
		{
			get 
			{
				return this._codeOpCall;
			}
			set 
			{
                if((!this._codeOpCall.Equals(value) == true))
				{
					this._codeOpCall = value;
					this.OnPropertyChanged(CodeOpCallPropertyName);
				}
			}
		}
 
		[DefaultValue(typeof(long), "0")]
		[DataMember()]
		public long CodeOpCallSystem 
		{
			get 
			{
				return this._codeOpCallSystem;
			}
			set 
			{
                if((!this._codeOpCallSystem.Equals(value) == true))
				{
					this._codeOpCallSystem = value;
					this.OnPropertyChanged(CodeOpCallSystemPropertyName);
				}
			}
		}
 
		[DefaultValue(typeof(long), "0")]
		[DataMember()]
		public long CodeOpCallToner 
		{
			get 
			{
				return this._codeOpCallToner;
			}
			set 
			{
                if((!this._codeOpCallToner.Equals(value) == true))
				{
					this._codeOpCallToner = value;
					this.OnPropertyChanged(CodeOpCallTonerPropertyName);
				}
			}
		}
 
		[DefaultValue(typeof(long), "0")]
		[DataMember()]
		public long CodePeripheralUnit 
		{
			get 
			{
				return this._codePeripheralUnit;
			}
			set 
			{
                if((!this._codePeripheralUnit.Equals(value) == true))
				{
					this._codePeripheralUnit = value;
					this.OnPropertyChanged(CodePeripheralUnitPropertyName);
				}
			}
		}
 
		[DefaultValue(typeof(long), "0")]
		[DataMember()]
		public long CodeOpCallWarning 
		{
			get 
			{
				return this._codeOpCallWarning;
			}
			set 
			{
                if((!this._codeOpCallWarning.Equals(value) == true))
				{
					this._codeOpCallWarning = value;
					this.OnPropertyChanged(CodeOpCallWarningPropertyName);
				}
			}
		}
 
		[DefaultValue(typeof(long), "-1")]
		[DataMember()]
		public long NumberOfJobsQueued 
		{
			get 
			{
				return this._numberOfJobsQueued;
			}
			set 
			{
                if((!this._numberOfJobsQueued.Equals(value) == true))
				{
					this._numberOfJobsQueued = value;
					this.OnPropertyChanged(NumberOfJobsQueuedPropertyName);
				}
			}
		}
 
		[XmlAttribute()]
		[DefaultValue(LantavoUpdateMode.Bidi)]
		[DataMember()]
		public LantavoUpdateMode UpdateMode 
		{
			get 
			{
				return this._updateMode;
			}
			set 
			{
                if((!this._updateMode.Equals(value) == true))
				{
					this._updateMode = value;
					this.OnPropertyChanged("UpdateMode");
				}
			}
		}
 
		public event PropertyChangedEventHandler PropertyChanged;
 
        public virtual void OnPropertyChanged(string propertyName)
        {
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if((handler != null)) 
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
        }

	}
}
