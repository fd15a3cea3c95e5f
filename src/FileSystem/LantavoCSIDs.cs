using System;

namespace De.Lantavo.Common.FileSystem
{
    /// Taken from MSDN: https://msdn.microsoft.com/en-us/library/windows/desktop/dd378457.Aspx
    [Flags]
    // ReSharper disable InconsistentNaming
    public enum LantavoCSIDs
    {
        /// <summary>The virtual folder representing the Windows desktop, the root of the namespace.</summary>
        Desktop           = 0x0000,

        /// <summary>A virtual folder representing the Internet.</summary>
        Internet          = 0x0001,

        /// <summary>Build 2000, ME, NT4, or 98: File system directory that contains the user's program groups (which are also file system directories).</summary>
        Programs          = 0x0002, 

        /// <summary>Build 2000, ME, NT4, or 98: Control Panel virtual folder (contains icons for the control panel applications).</summary>
        Controls          = 0x0003, 

        /// <summary>Build 2000, ME, NT4, or 98: Printers virtual folder.</summary>
        Printers          = 0x0004,

        /// <summary>Win 98/2000/XP: My Documents virtual folder that contains everything on the user's desktop that uses the My Documents namespace extension. A typical path is C:\Documents and Settings\username\My Documents.
        /// Windows XP: Same as Personal.</summary>
        Personal          = 0x0005,

        /// <summary>Win 98/2000/XP: The file system directory used to store the user's favorites. A typical path is C:\Documents and Settings\username\Favorites.</summary>
        Favorites         = 0x0006, 

        /// <summary>Build 2000, ME, NT4, or 98: File system directory that corresponds to the user's Startup program group. The system starts these programs whenever any user logs onto Windows NT or starts Windows 95 or Windows 98.</summary>
        Startup           = 0x0007,

        /// <summary>Win 98/2000/XP: The file system directory that contains the user's most recently used documents. A typical path is C:\Documents and Settings\username\Recent.</summary>
        Recent            = 0x0008,

        /// <summary>Win 98/2000/XP: The file system directory containing Send To menu items. A typical path is C:\Documents and Settings\username\SendTo.</summary>
        Sendto            = 0x0009,

        /// <summary>Build 2000, ME, NT4, or 98: Recycle Bin file system directory containing file system objects in the user's recycle bin. The location of this directory is not in the registry, it is marked with the hidden and system attributes to prevent the user from moving or deleting it.</summary>
        Bitbucket         = 0x000a,

        /// <summary>The file system directory containing Start menu items. A typical path is C:\Documents and Settings\username\Start Menu.</summary>
        Startmenu         = 0x000b,

        /// <summary>The virtual folder representing the My Documents desktop item.</summary>
        Mydocuments       = 0x000c,

        /// <summary>The file system directory that serves as a common repository for music files.</summary>
        Mymusic           = 0x000d,

        /// <summary>The file system directory that serves as a common repository for video files.</summary>
        Myvideo           = 0x000e,

        /// <summary>The file system directory used to physically store file objects on the desktop.</summary>
        Desktopdirectory  = 0x0010,

        /// <summary>The My Computer virtual folder containing everything on the local computer.</summary>
        Drives            = 0x0011,

        /// <summary>A virtual folder representing Network Neighborhood.</summary>
        Network           = 0x0012,

        /// <summary>Win 98/2000/XP: The file system directory that contains the link objects that may exist in the My Network Places virtual folder. A typical path is C:\Documents and Settings\username\NetHood</summary>
        Nethood           = 0x0013, 

        /// <summary>Win 98/2000/XP: A virtual folder containing fonts. A typical path is C:\Windows\Fonts.</summary>
        Fonts             = 0x0014, 

        /// <summary>Win 98/2000/XP: The file system directory that serves as a common repository for document templates.A typical path is C:\Documents and Settings\username\Templates.</summary>
        Templates         = 0x0015,

        /// <summary>Build 2000, ME, NT4, or 98: file system directory that corresponds to the user's Start menu program group. The system adds the programs that are common to all users, placed in sub-folders of this directory to the Start menu or Explorer's Program folder.</summary>
        CommonStartmenu   = 0x0016,

        /// <summary>The file system directory that contains the directories for the common program groups that appear on the Start menu for all users.</summary>
        CommonPrograms    = 0x0017, 

        /// <summary>The file system directory that contains the programs that appear in the Startup folder for all users.</summary>
        CommonStartup     = 0x0018, 

        /// <summary>The file system directory that contains files and folders that appear on the desktop for all users.</summary>
        CommonDesktopdirectory  = 0x0019, 

        /// <summary>Win 98/2000/XP: The file system application data directory that is used by an application to store application-wide files. A typical path is C:\Documents and Settings\username\Application Data.</summary>
        Appdata           = 0x001a, 

        /// <summary>Win 98/2000/XP: The printer links directory. A typical path is C:\Documents and Settings\username\PrintHood.</summary>
        Printhood         = 0x001b, 

        /// <summary>Win 98/2000/XP: The file system directory that serves as a data repository for local (nonroaming) applications. A typical path is C:\Documents and Settings\username\Local Settings\Application Data</summary>
        LocalAppdata      = 0x001c, 

        /// <summary>The file system directory that corresponds to the user's nonlocalized Startup program group.</summary>
        Altstartup        = 0x001d,

        /// <summary>ME, XP: Like CSIDL_COMMON_ALTSTARTUP, but without ANSI functions</summary>
        CommonAltstartup = 0x001e,

        /// <summary>Build 2000, ME, NT4, or 98: File system directory that corresponds to the user's Favorites folder, or the All Users\Favorites folder (on NT), shown in most version of Explorer or Internet Explorer's Favorites menu.</summary>
        CommonFavorites   = 0x001f,

        /// <summary>Win 98/2000/XP: The file system directory that serves as a common repository for temporary Internet files. A typical path is C:\Documents and Settings\username\Local Settings\Temporary Internet Files.</summary>
        InternetCache     = 0x0020,

        /// <summary>Win 98/2000/XP: The file system directory that serves as a common repository for the user's cookies. A typical path is C:\Documents and Settings\username\Cookies.</summary>
        Cookies           = 0x0021, 

        /// <summary>Win 98/2000/XP: The file system directory that serves as a common repository for Internet history items.</summary>
        History           = 0x0022,

        /// <summary>The file system directory that contains application data for all users. A typical path is C:\Documents and Settings\All Users\Application Data.</summary>
        CommonAppdata = 0x0023,

        /// <summary>The Windows directory. A typical path is C:\Windows.</summary>
        Windows = 0x0024,

        /// <summary>Win 98/2000/XP: The Windows System folder. A typical path is C:\Windows\System32.</summary>
        System = 0x0025,

        /// <summary>Win 98/2000/XP: The Program Files folder. A typical path is C:\Program Files.</summary>
        ProgramFiles = 0x0026,

        /// <summary>The file system directory that serves as a common repository for image files.</summary>
        Mypictures = 0x0027,

        /// <summary>Win 98/2000/XP: The user's profile folder. A typical path is C:\Documents and Settings\username. Applications should not create files or folders at this level.</summary>
        Profile = 0x0028,

        /// <summary>Win 98/2000/XP: The x86 system folder on RISC. A typical path is C:\Windows\SysWOW64.</summary>
        SystemX86 = 0x0029,

        /// <summary>Win 98/2000/XP: The x86 Program Files folder on RISC. A typical path is C:\Program Files (x86).</summary>
        ProgramFilesX86 = 0x002a,

        /// <summary>A folder for components that are shared across applications. A typical path is \Program Files\Common.</summary>
        ProgramFilesCommon = 0x002b,

        /// <summary>Win 98/2000/XP: The x86 Program Files\Common folder on RISC. A typical path is C:\Program Files (x86)\Common Files.</summary>
        ProgramFilesCommonX86 = 0x002c,

        /// <summary>The file system directory that contains the templates that are available to all users.</summary>
        CommonTemplates = 0x002d,

        /// <summary>A file system directory that contains documents that are common to all users. A typical path is C:\Documents and Settings\All Users\Documents.
        /// Valid for Windows NT systems and Windows 95 and Windows 98 systems with Shfolder.dll installed.</summary>
        CommonDocuments = 0x002e,

        /// <summary>A file system directory that contains administrative tools for all users of the computer.</summary>
        CommonAdmintools = 0x002f,

        /// <summary>The file system directory that is used to store administrative tools for an individual user.</summary>
        Admintools = 0x0030,

        /// <summary>The file system directory that serves as a repository for music files common to all users.</summary>
        CommonMusic = 0x0035,

        /// <summary>The file system directory that serves as a repository for image files common to all users.</summary>
        CommonPictures = 0x0036, 

        /// <summary>The file system directory that serves as a repository for video files common to all users.</summary>
        CommonVideo = 0x0037, 

        /// <summary>The file system directory containing resource data. A typical path is C:\Windows\Resources.</summary>
        Resources = 0x0038,

        /// <summary>The file system directory containing localized resource data.</summary>
        ResourcesLocalized = 0x0039,

        /// <summary>The file system directory containing links to OEM specific applications for all users.</summary>
        CommonOemLinks = 0x003a,

        /// <summary>Windows Vista: The file system directory that acts as a staging area for files waiting to be written to a CD. For example, C:\Documents and Settings\username\Local Settings\Application Data\Microsoft\CD Burning.</summary>
        CdburnArea = 0x003b,

        /// <summary>Windows 8: File system directory that backs the Computers Near Me network place shell namespace location. This value is handled identically to CSIDL_NETWORK in shell32.dll version prior to 6.2.</summary>
        Computersnearme = 0x003d,

        /// <summary>Combined with another value to force the creation of the folder if it does not exist.</summary>
        Create = 0x8000,
    }

    // ReSharper restore InconsistentNaming
}
