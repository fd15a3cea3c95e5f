/*
 * Holds a server's settings as mutable properties and gives every one a default in the
 * parameterless constructor, so a new instance is usable at once and callers only overwrite the
 * values that differ. Three nested setting objects are created once there and exposed with private
 * setters. Two static flags sit outside any instance and are shared by the whole process. Nothing
 * here validates, resolves or stores values; the class only carries them.
 */
using De.Lantavo.Common.Model;


namespace De.Lantavo.Common
{
    public class LantavoServerSetting
    {
        /// <summary>
        /// Being const, these values are copied into any calling code when it is compiled, and the
        /// constructor copies them into the settable properties as starting values.
        /// </summary>
        public const string DefaultDataSource = @"(LocalDB)\MSSQLLocalDB";
        public const string DefaultJobDatabaseName = @"PrintManagementServerDb";
        public const string DefaultAccountingDatabaseName = @"AuthorizationDb";

        private int _numberOfGffThreads;

        /// <summary>
        /// Static and never set by the constructor, so it is false until something assigns it, and
        /// every instance reads the same value.
        /// </summary>
        public static bool ApplicationIsServer { get; set; }
        public static bool ApplicationDoesJobValidation { get; set; }

        /// <summary>
        /// Private setter plus creation in the constructor means this is never null after
        /// construction and cannot be swapped from outside; callers change its contents instead.
        /// </summary>
        public LantavoSystemSetting SystemSetting { get; private set; }

        public LantavoSystemSettingStatic SystemSettingStatic { get; private set; }

        public LantavoServerSettingDynamic ServerSettingDynamic { get; private set; }

        public string JobDatabaseName { get; set; }
        public string AccountingDatabaseName { get; set; }

        public string DataSource { get; set; }
        /// <summary>
        /// The initializer runs before the constructor body, and the constructor leaves this
        /// property alone, so "Arial" is its only default.
        /// </summary>
        public string PdfFontName { get; set; } = "Arial";

        

        public string FilePoolDirectory { get; set; }
        public string PreviewDirectory { get; set; }
        public string JobTicketImportDirectory { get; set; }
        public string JobTicketDebugDirectory { get; set; }


        public bool GffVerboseMode { get; set; }
        public bool GffKillIdleGraphicsEngines { get; set; }

        /// <summary>
        /// Plain pass-through to the backing field with no range check, so the -1 the constructor
        /// assigns and any other int are stored unchanged.
        /// </summary>
        public int NumberOfGffThreads
        {
            get => _numberOfGffThreads;
            set => _numberOfGffThreads = value;
        }

        public string JobDataDirectory { get; set; }
        public string UpdateRepository { get; set; }
        public string PrinterDirectory { get; set; }
        public string StaticPrinterDirectory { get; set; }
        public string ScannerDirectory { get; set; }
        public string StaticScannerDirectory { get; set; }
        public string PluginDirectory { get; set; }
        public string DatabaseDirectory { get; set; }
        public string ResourceDirectory { get; set; }
        public string AccountingLogDirectory { get; set; }
        public LantavoLocalFileTransmissionMode LocalFileTransmissionMode { get; set; }

        public int WebserverPort { get; set; }
        public int JobManagerPollingInterval { get; set; }
        public int UploadPackageSize { get; set; }
        public string GraphicsEngineDebugPath { get; set; }

        public string WebContent { get; set; }
        public string ClickOncePrintProFolderName { get; set; }
        public string ClickOncePrintProApplicationName { get; set; }
        public string ClickOnceTrackFolderName { get; set; }
        public string ClickOnceTrackApplicationName { get; set; }
        public string ClickOnceStatusFolderName { get; set; }
        public string ClickOnceStatusApplicationName { get; set; }
        public string ClickOnceImageProFolderName { get; set; }
        public string ClickOnceImageProApplicationName { get; set; }
        public string AutoDetectionFallback { get; set; }
        public string MailboxDirectory { get; set; }
        public string CertificateThumbprint { get; set; }
        public string GraphicsEngineDataPath { get; set; }
        public int MailboxAuthenticationTimer { get; set; }

        public int MaximumTextRenderSize { get; set; }

        public bool UseCheckGamutEx { get; set; }
        public bool UseGsFontMapFile { get; set; }
        public string RoleToForceSubmitPaused { get; set; }

        public LantavoServerSetting()
        {
            SystemSetting = new LantavoSystemSetting();
            SystemSettingStatic = new LantavoSystemSettingStatic();
            ServerSettingDynamic = new LantavoServerSettingDynamic();
            JobDatabaseName = DefaultJobDatabaseName;
            AccountingDatabaseName = DefaultAccountingDatabaseName;
            DataSource = DefaultDataSource;
            // These directory defaults carry no drive or leading separator, so they are relative
            // names; whatever uses them decides the base folder.
            FilePoolDirectory = "FilePool";
            PreviewDirectory = "Preview";
            JobTicketImportDirectory = string.Empty;
            JobTicketDebugDirectory = "JobTickets";
            GffVerboseMode = false;
            GffKillIdleGraphicsEngines = false;
            // Defaults to -1 rather than zero, so code reading it must handle a negative value.
            NumberOfGffThreads = -1;
            JobDataDirectory = "JobData";
            UpdateRepository = "UpdateRepository";
            PrinterDirectory = "Printer";
            StaticPrinterDirectory = "StaticPrinter";
            ScannerDirectory = "Scanner";
            StaticScannerDirectory = "StaticScanner";
            GraphicsEngineDebugPath = "GffDebug";
            PluginDirectory = "Plugin";
            DatabaseDirectory = "Database";
            ResourceDirectory = "Resource";
            // Verbatim string, so the backslash is a literal path separator and the default names
            // a nested relative folder.
            AccountingLogDirectory = @"MonPath1\LogDir";
            WebserverPort = 80;
            // Also -1 by default, unlike the polling interval, which is never assigned here and so
            // keeps the int default of zero.
            UploadPackageSize = -1;
            WebContent = "WebContent";
            // Each desktop client gets a folder name and an application name that start out equal
            // but can be set apart.
            ClickOncePrintProFolderName = "Nordwin PrintPro";
            ClickOncePrintProApplicationName = "Nordwin PrintPro";
            ClickOnceTrackFolderName = "Nordwin Accounting Center";
            ClickOnceTrackApplicationName = "Nordwin Accounting Center";
            ClickOnceStatusFolderName = "Nordwin Status";
            ClickOnceStatusApplicationName = "Nordwin Status";
            ClickOnceImageProFolderName = "Nordwin ImagePro";
            ClickOnceImageProApplicationName = "Nordwin ImagePro";
            AutoDetectionFallback = string.Empty;
            MailboxDirectory = "Mailboxes";
            CertificateThumbprint = string.Empty;
            GraphicsEngineDataPath = "GffData";
            MailboxAuthenticationTimer = 120000;
            MaximumTextRenderSize = 0;
            UseCheckGamutEx = false;
            // Assigned explicitly so the mode does not depend on which enum member has the value
            // zero.
            LocalFileTransmissionMode = LantavoLocalFileTransmissionMode.UseOriginalLocation;
            UseGsFontMapFile = false;
            RoleToForceSubmitPaused = string.Empty;
        }
    }
}
