/*
 * Splits paths into directory and file name parts using string operations only. It returns an
 * empty string, null or the input unchanged instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace De.Lantavo.Common.FileSystem
{
  /// <summary>
  /// Path handling;
  /// </summary>
  public static class LantavoPath
  {
    private const char DIRECTORY_SEPARATOR_CHAR = '\\';
    private static readonly char[] _directorySeparatorChars = new char[] { '\\', '/' };

    /// <summary>
    /// Gets directory name.
    /// </summary>
    /// <param name="path">Path</param>
    /// <returns>Directory path.</returns>
    public static string GetDirectoryName(string path)
    {
      if (string.IsNullOrEmpty(path))
      {
        return string.Empty;
      }

      try
      {
        // Cuts at the last backslash only; forward slashes are ignored here. With no backslash,
        // LastIndexOf gives -1, Substring throws, and the catch returns an empty string.
        var dirPath = path.Substring(0, path.LastIndexOf(DIRECTORY_SEPARATOR_CHAR));
        // A root path such as "C:\file.txt" cuts to "C:", which gets its backslash back, so the
        // result is "C:\".
        if (dirPath.EndsWith(":", StringComparison.OrdinalIgnoreCase))
        {
          dirPath += "\\";
        }

        return dirPath;
      }
      catch (ArgumentOutOfRangeException ex)
      {
        LantavoTracer.TraceException(LantavoTraceLevels.Info, ex);
        return string.Empty;
      }
      catch (ArgumentException ex)
      {
        LantavoTracer.TraceException(LantavoTraceLevels.Info, ex);
        return string.Empty;
      }
    }

    /// <summary>
    /// returns the filename when the filename is extracted from a full path
    /// </summary>
    /// <param name="path">complete filepath</param>
    /// <returns>filename</returns>
    public static string GetFileName(string path)
    {
      if (path == null)
      {
        return null;
      }

      // Both separator kinds count here, so "a/b\c.txt" gives "c.txt". A path ending in a
      // separator gives an empty string.
      int length = path.LastIndexOfAny(_directorySeparatorChars);

      if (length == -1)
      {
        // No path was found
        return path;
      }

      return path.Remove(0, length + 1);
    }
  }
}
