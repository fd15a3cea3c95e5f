using System;
using System.Runtime.InteropServices;

// ReSharper disable CheckNamespace
namespace De.Lantavo.Common.FileSystem
// ReSharper restore CheckNamespace
{
	/// <summary>
	/// Provides methods for reading file system drive information.
	/// </summary>
	public static class LantavoDriveLabel
	{
		/// <summary>
		/// For internal use.
		/// </summary>
		private static class NativeMethods
		{
			private const string SHELL = "shell32.dll";

			[DllImport(SHELL, CharSet = CharSet.Unicode)]
			public static extern uint SHParseDisplayName(
				string pszName,
				IntPtr pbc,
				out IntPtr ppidl,
				uint sfgaoIn,
				out uint psfgaoOut);

			[DllImport(SHELL, CharSet = CharSet.Unicode)]
			public static extern uint SHGetNameFromIDList(IntPtr pidl, SIGDN sigdnName, out IntPtr ppszName);
		}

		/// <summary>
		/// For internal use.
		/// </summary>
		private enum SIGDN : uint
		{
			NORMALDISPLAY = 0,
			PARENTRELATIVEPARSING = 0x80018001,
			DESKTOPABSOLUTEPARSING = 0x80028000,
			PARENTRELATIVEEDITING = 0x80031001,
			DESKTOPABSOLUTEEDITING = 0x8004c000,
			FILESYSPATH = 0x80058000,
			URL = 0x80068000,
			PARENTRELATIVEFORADDRESSBAR = 0x8007c001,
			PARENTRELATIVE = 0x80080001,
			PARENTRELATIVEFORUI = 0x80094001
		}

		/// <summary>
		/// Gets the Drive Label for a Drive (like C:)
		/// </summary>
		/// <param name="driveNameAsLetterColonBackslash">Drive like "C:\"</param>
        /// <returns>DriveLabel or Null</returns>
        public static string GetDriveLabel(string driveNameAsLetterColonBackslash)
		{
			IntPtr pidl;
			uint attributes;

			if (NativeMethods.SHParseDisplayName(driveNameAsLetterColonBackslash, IntPtr.Zero, out pidl, 0, out attributes)
				== 0)
			{
				IntPtr nameValue;

				var result = NativeMethods.SHGetNameFromIDList(pidl, SIGDN.NORMALDISPLAY, out nameValue);
				Marshal.FreeCoTaskMem(pidl);

				if (result == 0)
				{
					var name = Marshal.PtrToStringUni(nameValue);
					Marshal.FreeCoTaskMem(nameValue);
					return name;
				}
			}

			return null;
		}
	}
}
