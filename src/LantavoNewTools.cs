using System;
using System.IO;
using System.Linq;

using De.Lantavo.Exceptions;

namespace De.Lantavo.Common
{
	/// <summary>
	/// The tools that need the console or the file system; the others are in <see cref="LantavoNewToolsPortable"/>.
	/// </summary>
	public static class LantavoNewTools
	{
		private static readonly object _consoleLock = new object();

		/// <summary>
		/// Writes a line to the console.
		/// </summary>
		public static void ConsoleWriteLine(string text)
		{
			lock (_consoleLock)
			{
				Console.WriteLine(text);
			}
		}

		/// <summary>
		/// Writes a line to the console in the given colour, then restores the previous colour.
		/// </summary>
		public static void ConsoleWriteLine(ConsoleColor color, string text)
		{
			lock (_consoleLock)
			{
				ConsoleColor previous = Console.ForegroundColor;
				Console.ForegroundColor = color;
				try
				{
					Console.WriteLine(text);
				}
				finally
				{
					Console.ForegroundColor = previous;
				}
			}
		}

		/// <summary>
		/// Returns a new unique file name without folder, for a temporary file.
		/// </summary>
		public static string GetTempFileName()
		{
			return Guid.NewGuid().ToString("N") + ".tmp";
		}

		/// <summary>
		/// Deletes a file; with <paramref name="secure"/> its content is overwritten with zeros first.
		/// </summary>
		/// <exception cref="LantavoOperationFailedException">The file could not be overwritten or deleted.</exception>
		public static void SecureOrNormalDeleteFile(FileInfo file, bool secure)
		{
			if (file == null)
			{
				throw new ArgumentNullException(nameof(file));
			}
			try
			{
				if (secure && file.Exists)
				{
					file.Attributes = FileAttributes.Normal;
					using (var stream = new FileStream(file.FullName, FileMode.Open, FileAccess.Write, FileShare.None))
					{
						var zeros = new byte[4096];
						for (long left = stream.Length; left > 0; left -= zeros.Length)
						{
							stream.Write(zeros, 0, (int)Math.Min(left, zeros.Length));
						}
						stream.Flush(true);
					}
				}
				file.Delete();
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is System.Security.SecurityException)
			{
				throw new LantavoOperationFailedException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Determines whether a path lies on a removable drive.
		/// </summary>
		public static bool IsOnRemovableDevice(string path)
		{
			if (string.IsNullOrWhiteSpace(path))
			{
				return false;
			}
			string fullPath = Path.GetFullPath(path);
			DriveInfo drive = DriveInfo.GetDrives()
				.Where(d => fullPath.StartsWith(d.RootDirectory.FullName, StringComparison.OrdinalIgnoreCase))
				.OrderByDescending(d => d.RootDirectory.FullName.Length)
				.FirstOrDefault();
			return (drive != null) && (drive.DriveType == DriveType.Removable);
		}
	}
}
