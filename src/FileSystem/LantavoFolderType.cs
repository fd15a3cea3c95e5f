namespace De.Lantavo.Common.FileSystem
{
    /// <summary>
    /// Folder Type is an optional element that can be attached to any folder to identify the type of contents a user 
    /// likely intends to store in the folder. When a folder type is assigned to a folder, the folder inherits several 
    /// characteristics automatically, including view modes and Explorer task pane behaviors. 
    /// </summary>
    public enum LantavoFolderType
    {
        /// <summary>
        /// A PERUSER folder exists independently for each user. Such a folder must be located under the FOLDERID_UserProfiles folder path, 
        /// either the default physical file system path (%SystemDrive%\Users) or a redirected user profile path. Windows creates a 
        /// profile folder for each user that interactively logs on and populated it with subfolders, including the subfolders of 
        /// the Common Files folder. You can use the IKnownFolderManager::RegisterFolder method to add a folder to this list.
        /// </summary>
        PerUser,

        /// <summary>
        /// A folder has a special meaning recognized by Windows but is located in an arbitrary physical path. You cannot register 
        /// a Fixed folder with IKnownFolderManager::RegisterFolder.
        /// </summary>
        Fixed,

        /// <summary>
        /// A virtual folder has no physical storage. A virtual folder's path does not begin with a drive; 
        /// the structure of the path is defined by Windows through an association with either a shell folder or a shell namespace extension. 
        /// You can use the IKnownFolderManager::RegisterFolder method to register a virtual folder that is associated with a shell folder 
        /// but not with a namespace extension or the path to an existing physical folder.
        /// </summary>
        Virtual,

        /// <summary>
        /// A COMMON folder belongs to the system as a whole and does not have a redirectible, per-user path. Common folders are 
        /// typically located in the FOLDERID_ProgramData or FOLDERID_Public file system folders, except for COMMON_PROGRAM_FILES 
        /// and its descendents. You cannot register a Common folder with IKnownFolderManager::RegisterFolder.
        /// </summary>
        Common
    }
}
