using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace De.Lantavo.Common.Model
{
    /// <summary>
    /// Colorant types
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [XmlRoot(Namespace = "http://tempuri.org/ScpXml.xsd", IsNullable = false)]
    [Flags]
    public enum ScpColorantTypes
    {
        Unknown = 0x01,
        Toner = 0x02,
        InkPigment = 0x04,
        InkDye = 0x08,
        InkDyePhotoBlack = 0x10,
        InkDyeMatteBlack = 0x20,
        InkPigmentPhotoBlack = 0x40,
        InkPigmentMatteBlack = 0x80,
        InkVivera = 0x100,
        Gel = 0x200,
        Wax = 0x400,
        InkSolvent = 0x800,
        InkEcoSolvent = 0x1000,
    }

    /// <summary>
    /// Dithering pattern types
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    public enum LantavoDitheringPattern
    {
        Unknown = 0,

        Rainbow = 1,
        Circle = 2,
        Lattice = 3,
        Rhombus = 4,
        Square = 5,
        LineX = 6,
        LineY = 7,

        PellarGreen = 8,
        Sin = 9,
        Bayer = 10,
        StochasticCluster = 11,

        Fibonacci = 12,
        Nasik = 13
    }

    /// <summary>
    /// Exit tray errors
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum LantavoExitTrayErrors
    {
        Unknown = 0x01,
        PaperJam = 0x02,
        PaperFull = 0x04,
        NotAccessible = 0x08,
    }

    /// <summary>
    /// Exit tray locations
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum ScpExitTrayLocation
    {
        Default = 0x01,
        Top = 0x02,
        Rear = 0x04,
        Front = 0x08,
        Below = 0x10,
    }

    /// <summary>
    /// Extra cartridge types
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    public enum ScpExtraCartridgeType
    {

        Unknown,
        GlossEnhancer,
        WebCleaner,
    }

    /// <summary>
    /// Feeder errors
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum LantavoFeederErrors
    {
        Unknown = 0x01,
        Failure = 0x02,
        Missing = 0x04,
        Incorrect = 0x08,
        Open = 0x10,
        Empty = 0x20,
        Jam = 0x40,
    }

    /// <summary>
    /// Feeder types
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    public enum ScpFeederType
    {
        Unknown,
        Transition,
        Any,
        Roll,
        Manual,
        Cassette,
        Sheet,
        MultiSheet,
        NotSpecified,
        Bin,
        MultiLayerTray,
    }

    /// <summary>
    /// Feeder units
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    public enum LantavoFeederUnit
    {
        Unknown,
        Millimeter,
        Sheets,
        Percentage,
        Mm,
        Meters,
    }

    /// <summary>
    /// Feeder warnings
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum LantavoFeederWarnings
    {
        Unknown = 0x01,
        InfoMissing = 0x02,
        NearlyEmpty = 0x04,
        Inconsistent = 0x08,
    }

    /// <summary>
    /// FinishingDevice activity
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum ScpFinishingDeviceActivity
    {
        Unknown = 0x01,
        Idle = 0x02,
        Folding = 0x04,
        Cutting = 0x08,
        Initializing = 0x10,
        Busy = 0x20,
        Manual = 0x40,
    }

    /// <summary>
    /// FinishingDevice errors
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum ScpFinishingDeviceErrors
    {
        Unknown = 0x01,
        PaperJam = 0x02,
        PaperFull = 0x04,
        DoorOpen = 0x08,
        CommunicationError = 0x10,
        DeviceOffline = 0x20,
        MaterialMissing = 0x40,
        FanFoldError = 0x80,
        CrossFoldError = 0x100,
        TabApplicatorError = 0x200,
        RotateUnitError = 0x400,
        StackerUnitError = 0x800,
        RfSwitchError = 0x1000,
    }

    /// <summary>
    /// Folder options
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum LantavoFolderOptions
    {
        Unknown = 0x01,
        CrossFolder = 0x02,
        BinFull = 0x04,
        Sorter = 0x08,
        Stacker = 0x10,
        HangingStrip = 0x20,
        TurnTable = 0x40,
    }

    /// <summary>
    /// Gamma function types
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    public enum LantavoGammaFunction
    {
        Unknown = 0,
        Standard,
        Classic,
        Sigmoid,
    }

    /// <summary>
    /// Types of installed status
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3062.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum LantavoInstalled
    {
        Unknown = 0x01,
        Installed = 0x02,
        NotInstalled = 0x04,
    }

    /// <summary>
    /// Margin types of a plot
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    public enum ScpMarginType
    {
        Default = 0,
        Fullbleed,
        Extended,
    }

    /// <summary>
    /// Media cutting types
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    public enum LantavoMediaCutType
    {
        Unknown = 0,
        RollPaper,
        CutPaper,
    }

    /// <summary>
    /// Media size groups
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum LantavoMediaSizeGroup
    {
        Unknown = 0x01,
        ANSI = 0x02,
        ARCH = 0x04,
        ISOA = 0x08,
        ISOB = 0x10,
        JISB = 0x20,
        MiscUS = 0x40,
        Misc = 0x80,
        CHNA = 0x100,
        OTHER1 = 0x200,
        OTHER2 = 0x400,
        OTHER3 = 0x800,
    }

    /// <summary>
    /// Scp module types
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [XmlRoot(Namespace = "http://tempuri.org/ScpXml.xsd", IsNullable = false)]
    public enum ScpModuleType
    {
        Setup,
        Picture,
        Media,
        Driver,
        Bidi,

    }

    /// <summary>
    /// Special Capability Counters of Printer
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum LantavoOpenApiCapableCounter
    {
        None = 0,
        Total = 0x01,
        CounterA = 0x02,
        CounterB = 0x04,
        CounterC = 0x08,
        CounterD = 0x10,
        CounterE = 0x20,
        CounterF = 0x40,
        CounterG = 0x80,
        PreventiveMaintenance1 = 0x100,
        PreventiveMaintenance2 = 0x200,
        PreventiveMaintenance3 = 0x400,
        PreventiveMaintenance4 = 0x800,
        PreventiveMaintenance5 = 0x1000,
    }

    /// <summary>
    /// Execute function of printer not in state PrintingOrBusy or WarmingUp
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum LantavoOpenApiCapableExecuteFunction
    {
        WarmSleep = 0x01,
        ColdSleep = 0x02,
        WireCleaning = 0x04,
        HeadCleaning = 0x08,
        DensityAdjustment = 0x10,
        HeadJointAdjustment = 0x20,
        TonerSetup = 0x40,
        TonerSupply = 0x80,
        TonerRecovery = 0x100,
        AutoFocus = 0x200,
        ClearStackerFull = 0x400,
        WasteBottleChanged = 0x800,
    }

    /// <summary>
    /// Environment Mode
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum ScpOpenApiEnvironmentMode
    {
        LowTemperature = 0x01,
        HighTemperatureHighHumidity = 0x02,
    }

    /// <summary>
    /// Folder components
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    public enum LantavoOpenApiFolderComponent
    {
        None = 0x00,
        Unknown = 0x01,
        System = 0x02,
        FanUnit = 0x03,
        CrossUnit = 0x04,
        RFUnit = 0x05,
        RotateUnit = 0x06,
        StackerUnit = 0x07,
        RFSwitch = 0x08,
    }

    /// <summary>
    /// Folder empty
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum LantavoOpenApiFolderEmpty
    {
        Off = 0x00,
        Unknown = 0x01,
        TabApplicator = 0x02,
    }

    /// <summary>
    /// Folder is full
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum LantavoOpenApiFolderFull
    {
        Off = 0x00,
        Unknown = 0x01,
        CatchTray1 = 0x02,
        CatchTray2 = 0x04,
        CatchTray3 = 0x08,
        Bin = 0x10,
    }

    /// <summary>
    /// State of folder
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum LantavoOpenApiFolderOnline
    {
        Off = 0x00,
        Online = 0x01,
        Initializing = 0x02,
        Manual = 0x04,
        ManualRequested = 0x08,
        Busy = 0x10,
        ServiceMenuMode = 0x20,
    }

    /// <summary>
    /// Media types
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum ScpOpenApiMediaTypes
    {
        PlainPaper = 0x01,
        TracingPaper = 0x02,
        Film = 0x04,
        GlossPaper = 0x08,
        ThickerPaper = 0x10,
    }

    /// <summary>
    /// Density settings of prints
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    public enum LantavoOpenApiPrintDensity
    {
        Low = 0,
        MediumLight = 1,
        Medium = 2,
        MediumDark = 3,
        Dark = 4,
    }

    /// <summary>
    /// Special function of printer
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum LantavoOpenApiSpecialFunction
    {
        TransferSubserveLamp = 0x01,
        OperationOfHighSpeed = 0x02,
        HighCoveragePrint = 0x04,
        HighQualityPrint = 0x08,
        HighHumidityMode = 0x10,
        LowTemperatureMode = 0x20,
        RollAdjustment = 0x40,
        ImageExpansion = 0x80,
        LongPrintMargin = 0x100,
        ChangeStackerConnection = 0x200,
        AdjustPrintHeadJoint = 0x400,
        SmartSpeedPrinting = 0x800,
    }

    /// <summary>
    /// Overlap methods
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    public enum LantavoOverlapMethod
    {
        Unknown = 0,
        Jane,
        Thomas,
    }

    /// <summary>
    /// Page delivery orientation
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    public enum LantavoPageDeliveryOrientation
    {
        Unknown = 0,
        FaceUp,
        FaceDown,
    }

    /// <summary>
    /// Paper orders
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    public enum LantavoPaperOrder
    {
        Unknown = 0,
        FirstPageOnTop,
        LastPageOnTop,
    }

    /// <summary>
    /// Preparation status types for IJobPreparation<T>
    /// </summary>
    [Flags]
    public enum ScpPreparationStatuses
    {
        None = 0x00,
        Started = 0x01,
        FileUploading = 0x02,
        WaitingForDetails = 0x04,
        Finished = 0x08,
        Error = 0x10,
    }

    /// <summary>
    /// Print head errors
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum ScpPrintHeadErrors
    {
        Unknown = 0x01,
        Failure = 0x02,
        Missing = 0x04,
        Incorrect = 0x08,
    }

    /// <summary>
    /// Print head warnings
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum ScpPrintHeadWarnings
    {
        Unknown = 0x01,
        InfoMissing = 0x02,
    }

    /// <summary>
    /// Print mode editing level
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    public enum LantavoPrintModeEditingLevel
    {
        NotApplicable = 0,
        Hidden = 1,
        Fixed = 2,
        User = 3,
        PowerUser = 4,
    }

    /// <summary>
    /// Printer activities
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum ScpPrinterActivities : long
    {
        Unknown = (long)0x01,
        Receiving = (long)0x02,
        Queueing = (long)0x04,
        WarmingUp = (long)0x08,
        Initializing = (long)0x10,
        Cleaning = (long)0x20,
        HeadCleaning = (long)0x40,
        NozzleCheck = (long)0x80,
        Printing = (long)0x100,
        Drying = (long)0x200,
        Cutting = (long)0x400,
        Finalizing = (long)0x800,
        Finishing = (long)0x1000,
        Folding = (long)0x2000,
        Measuring = (long)0x4000,
        Paused = (long)0x8000,
        WaitingOperator = (long)0x10000,
        Canceling = (long)0x20000,
        Loading = (long)0x40000,
        Sleeping = (long)0x80000,
        Parsing = (long)0x100000,
        AccessingPens = (long)0x200000,
        AligningPens = (long)0x400000,
        CheckingPens = (long)0x800000,
        NestingPlots = (long)0x1000000,
        ReplacingPrintKit = (long)0x2000000,
        UnloadingMedia = (long)0x4000000,
        Testing = (long)0x8000000,
        WaitingForMedia = (long)0x10000000,
        ColdSleeping = (long)0x20000000,
        ServiceMode = (long)0x40000000,
        TemperatureChanging = (long)0x80000000,
        // Use unsigned integral number in hex representation for double integer and power of 32
        BypassMode = (long)0x100000000,
        AutoTrimming = (long)0x200000000,
    }

    /// <summary>
    /// Printer errors
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum ScpPrinterErrors
    {
        Unknown = 0x01,
        PaperEmpty = 0x02,
        ColorEmpty = 0x04,
        WasteFull = 0x08,
        OutputFull = 0x10,
        PaperJam = 0x20,
        MaintenanceRequired = 0x40,
        DoorOpen = 0x80,
        FolderNotAccessible = 0x100,
        StackerNotAccessible = 0x200,
        Miscellaneous = 0x400,
        PrinterIsOffline = 0x800,
        FinishingDevice = 0x1000,
        CounterMismatch = 0x2000,
        ColorantCartridgeMissing = 0x4000,
        WasteCartridgeMissing = 0x8000,
        WebCleanerEmpty = 0x10000,
        BypassDeckError = 0x20000,
    }

    /// <summary>
    /// Printer warnings
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum ScpPrinterWarnings
    {
        Unknown = 0x01,
        InfoMissing = 0x02,
        PaperNearlyEmpty = 0x04,
        ColorNearlyEmpty = 0x08,
        WasteNearlyFull = 0x10,
        PaperLow = 0x20,
        ColorLow = 0x40,
        MaintenanceNeededSoon = 0x80,
        WrongMediumType = 0x100,
        Miscellaneous = 0x200,
        PrintHead = 0x400,
        FinishingDevice = 0x800,
        WebCleanerNearlyEmpty = 0x1000,
        Unexpected = 0x2000,
        LowBusSpeed = 0x4000,
        PrintIsSuspended = 0x8000,
    }

    /// <summary>
    /// A Framework process state
    /// </summary>
    public enum ScpProcessState
    {
        /// <summary>
        /// State is unknown
        /// </summary>
        Unknown,

        /// <summary>
        /// Process is running
        /// </summary>
        Active,

        /// <summary>
        /// Process is not running
        /// </summary>
        Inactive,

        /// <summary>
        /// Process state can not be determined. Because e.g. 
        /// processes are reconfigured faster than they are started.
        /// </summary>
        Undefined,
    }

    /// <summary>
    /// Selects the printable area
    /// </summary>
    public enum ScpReferenceRectangleSelector
    {
        Unknown = 0,
        
        Complete = 1,

        Printable = 2, 

        Automatic = 3, 
    }

    /// <summary>
    /// The various scanner color depth options
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3062.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    [Flags]
    public enum LantavoScannerColorDepth
    {
        BlackAndWhite = 0x01,
        Grey = 0x02,
        Color = 0x04,
    }

    /// <summary>
    /// Available scanner icons
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3062.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    public enum LantavoScannerIconKey
    {
        Unknown = 0,
        None,
        Generic,
        Kip2300,
        Kip720
    }

    /// <summary>
    /// Stacker types
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    public enum LantavoStackerType
    {
        Unknown,
        RemoveableBin,
        UnremovableBin,
        ContinousRoll,
        MailBox,
    }

    /// <summary>
    /// UpdateMode types
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    [XmlType(Namespace = "http://tempuri.org/ScpXml.xsd")]
    public enum LantavoUpdateMode
    {
        None,
        Fixed,
        Bidi,
        Manual,
        Ignore,
    }

    /// <summary>
    /// The available user type
    /// </summary>
    public enum ScpUserType
    {
        Internal = 0,
        Ldap = 1,
    }
}
