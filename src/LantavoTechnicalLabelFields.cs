using System;

namespace De.Lantavo.Common
{
  /// <summary>
  ///   Options of printhouse output and settings of Documents/Pages.
  /// </summary>
  [Flags]
  public enum LantavoTechnicalLabelFields
  {
    /// <summary>
    ///   Date and time of operation.
    /// </summary>
    DateTime = 1,

    /// <summary>
    ///   Name of application and name of vendor.
    /// </summary>
    ProgramName = 2,

    /// <summary>
    ///   Version of imaging application.
    /// </summary>
    ProgramVersion = 4,

    /// <summary>
    ///   Set by scanner or direct input/import of files.
    /// </summary>
    SourceDpi = 8,

    /// <summary>
    ///   Options of image editing (Stamping, Crop, Resize)
    /// </summary>
    OutputDpi = 16,

    /// <summary>
    ///   Name defined in scanner driver
    /// </summary>
    Scanner = 32,

    /// <summary>
    ///   Name assigned in toolset
    /// </summary>
    Printer = 64,

    /// <summary>
    ///   Applied image optimization action
    /// </summary>
    Filter = 128,

    /// <summary>
    ///   Displays what color profile was used
    /// </summary>
    ColorManagement = 256,

    /// <summary>
    ///   Scaling in percent
    /// </summary>
    Scale = 512,

    /// <summary>
    ///   Hostname of computer
    /// </summary>
    Workstation = 1024,

    /// <summary>
    ///   Central number/identifier of current Page-Set or Document
    /// </summary>
    JobNumber = 2048,

    /// <summary>
    ///   Account assigned depending on validation
    /// </summary>
    JobOwner = 4096,

    /// <summary>
    ///   Name of options/filter presets (former “filename of the setup file”)
    /// </summary>
    JobTitle = 8192,

    /// <summary>
    ///   Custom/specialized product filter name (e.g. “Slide30_AlphaMode1” or “SlideScan1”)
    /// </summary>
    FileSpecificPreset = 16384,

    /// <summary>
    ///   Accounting stub/product information
    /// </summary>
    Accounting = 32768,

    /// <summary>
    ///   Position of page/production in order
    /// </summary>
    PageSetCopyNumber = 65536,

    /// <summary>
    ///   Name of actual page file
    /// </summary>
    FileName = 131072,

    /// <summary>
    ///   All Technical Labels.
    /// </summary>
    All = DateTime | ProgramName | ProgramVersion | SourceDpi | OutputDpi |
          Scanner | Printer | Filter | ColorManagement | Scale |
          Workstation | JobNumber | JobOwner | JobTitle |
          FileSpecificPreset | Accounting | PageSetCopyNumber | FileName
  }
}
