using System;

// ReSharper disable CheckNamespace
namespace De.Lantavo.Common.FileSystem
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// <see cref="LantavoKnownFolderId"/>.
    /// </summary>
    public class LantavoKnownFolderId
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoKnownFolderId"/> class.
        /// </summary>
        public LantavoKnownFolderId(Guid id, string displayName, LantavoFolderType folderType, string defaultPath, LantavoCSIDs? csidl, Environment.SpecialFolder? specialFolder)
        {
            Id = id;
            DisplayName = displayName;
            FolderType = folderType;
            DefaultPath = defaultPath;
            CSIDL = csidl;
            SpecialFolder = specialFolder;
        }
        
        #endregion
    
        #region Properties
    
        /// <summary>
        /// Gets the Id.
        /// </summary>
        public Guid Id { get; }
    
        /// <summary>
        /// Gets the Display Name.
        /// </summary>
        public string DisplayName { get; }
    
        /// <summary>
        /// Gets the Folder Type.
        /// </summary>
        public LantavoFolderType FolderType { get; }
    
        /// <summary>
        /// Gets the Default Path.
        /// </summary>
        public string DefaultPath { get; }
    
        /// <summary>
        /// Gets the CSIDL.
        /// </summary>
        public LantavoCSIDs? CSIDL { get; }
    
        /// <summary>
        /// Gets the Special Folder.
        /// </summary>
        public Environment.SpecialFolder? SpecialFolder { get; }
    
        #endregion
    }
}
