/*
 * Lists the shares of a host through the Windows NetShareEnum call and reports the outcome as a
 * LantavoNetworkShareResult instead of throwing. GetNetworkShares maps a blank host name to
 * localhost. EnumerateShares checks the platform and adds the \\ prefix on pre-2000 systems.
 * EnumerateSharesNT makes the native call: it first asks for detailed level 2 records and falls
 * back to level 1 on some failures. It then maps known error codes to LantavoNetworkShareError
 * values, walks the returned native buffer entry by entry and hands the buffer back to
 * NetApiBufferFree.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;

namespace De.Lantavo.Common.FileSystem
{
  /// <summary>
  /// LantavoNetworkShare class provides functionality to enumerate through the network shares on a specific host or on the local PC.
  /// </summary>
  public static class LantavoNetworkShare
  {
    #region NativeMethods
#pragma warning disable SA1600 // Elements must be documented
    /// <summary>
    /// Native entry points and the record layouts they fill. The structs must match the unmanaged
    /// field order exactly, because entries are read by copying raw memory into them.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    private static class NativeMethods
    {
      /// <summary>
      /// Fills lpBuffer with an array of records allocated by the system and sets entriesRead to
      /// how many were returned. It returns a status code, and the buffer must be released with
      /// NetApiBufferFree.
      /// </summary>
      [DllImport("netapi32", EntryPoint = "NetShareEnum", CharSet = CharSet.Unicode)]
      public static extern int NetShareEnum(
                  string lpServerName,
                  int dwLevel,
                  out IntPtr lpBuffer,
                  int dwPrefMaxLen,
                  out int entriesRead,
                  out int totalEntries,
                  ref int hResume);

      [DllImport("netapi32", EntryPoint = "NetApiBufferFree")]
      public static extern int NetApiBufferFree(IntPtr lpBuffer);

      /// <summary>
      /// Level 1 record: name, type and remark only, with no local path.
      /// </summary>
      [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
      public struct SHARE_INFO_1
      {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string NetName;

        public LantavoShareType ShareType;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string Remark;
      }

      /// <summary>
      /// Level 2 record, which adds the local path and usage counters. The code retries at level 1
      /// when this level is refused.
      /// </summary>
      [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
      public struct SHARE_INFO_2
      {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string NetName;

        public LantavoShareType ShareType;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string Remark;

        public int Permissions;

        public int MaxUsers;

        public int CurrentUsers;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string Path;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string Password;
      }
    }
#pragma warning restore SA1600 // Elements must be documented
    #endregion

    #region Constant definiton

    /// <summary>
    /// Successful operation.
    /// </summary>
    private const int NERR_Success = 0;

    /// <summary>
    /// User does not have access to the requested information.
    /// </summary>
    private const int ERROR_ACCESS_DENIED = 5;

    /// <summary>
    /// The value specified for the level parameter is not valid.
    /// </summary>
    private const int ERROR_INVALID_LEVEL = 124;

    /// <summary>
    /// The buffer is too small to contain a share entry. No information has been returned.
    /// </summary>
    private const int NERR_BufTooSmall = 2123;

    /// <summary>
    /// The computer name is not valid.
    /// </summary>
    private const int NERR_InvalidComputer = 2351;

    /// <summary>
    /// More entries are available. Specify a large enough buffer to receive all entries.
    /// </summary>
    private const int ERROR_MORE_DATA = 234;

    /// <summary>
    /// The network path was either typed incorrectly, does not exist, or the network provider is not currently available. Please try retyping the path or contact your network administrator.
    /// </summary>
    private const int ERROR_BAD_NETPATH = 53;

    /// <summary>
    /// The local host.
    /// </summary>
    private const string _localhost = "localhost";

    #endregion

    #region public methods/properties

    /// <summary>
    /// Gets the network shares of a specific host.
    /// Instead of throwing exceptions when the shares can't be read, an error is returned to keep the functionality consistent.
    /// </summary>
    /// <param name="hostName">The name of the host. e.g computer name pc0001, fully qualified domain name pc0001.corp.example or IP address. If empty, the local host is used.</param>
    /// <returns>Returns a LantavoNetworkShareResult.</returns>
    public static LantavoNetworkShareResult GetNetworkShares(string hostName)
    {
      // Null, empty and whitespace-only names all fall back to the local host, so EnumerateShares
      // never receives null from here.
      if (string.IsNullOrWhiteSpace(hostName))
      {
        hostName = _localhost;
      }

      return EnumerateShares(hostName);
    }

    #endregion

    #region det. helper methods
    private static LantavoNetworkShareResult EnumerateShares(string server)
    {
      // Can only trigger on a direct call, since GetNetworkShares already replaces null.
      if (server == null)
      {
        throw new ArgumentNullException(nameof(server));
      }

      // An InvalidOperationException raised inside this block is reported as SystemNotSupported
      // rather than passed on.
      try
      {
        // Make sure the \\computer syntax is followed...
        if (!IsW2KUp())
        {
          // Only on systems older than Windows 2000 is the name upper-cased and prefixed. For
          // example, "pc0001" becomes "\\PC0001", while a name already starting with two
          // backslashes is only upper-cased.
          server = server.ToUpper(System.Globalization.CultureInfo.CurrentCulture);
          if (('\\' != server[0]) || ('\\' != server[1]))
          {
            server = @"\\" + server;
          }
        }

        // Run the appropriate enumeration routine...
        if (IsNT())
        {
          // Only the NT platform family is enumerated; any other platform is reported as
          // SystemNotSupported.
          return EnumerateSharesNT(server);
        }

        LantavoTracer.TraceInfo("Windows systems below Windows XP are not supported."); // We can ignore that...
        return new LantavoNetworkShareResult(LantavoNetworkShareError.SystemNotSupported);
      }
      catch (InvalidOperationException)
      {
        return new LantavoNetworkShareResult(LantavoNetworkShareError.SystemNotSupported);
      }
    }

    private static LantavoNetworkShareResult EnumerateSharesNT(string server)
    {
      // result stays null unless one of the status branches below sets it; an unhandled nonzero
      // status is reported as GeneralError.
      List<LantavoShare> shares = new List<LantavoShare>();
      LantavoNetworkShareResult result = null;

      // Starts at level 2 to get local paths. It drops to 1 on fallback, and its final value also
      // decides which struct layout is read from the buffer.
      int level = 2;
      int status;
      int entriesRead;
      int resumeHandle = 0;
      IntPtr buffer = IntPtr.Zero;

      // The -1 preferred length lets the system allocate a buffer large enough for all entries in
      // one call. resumeHandle starts at 0 so enumeration begins with the first share.
      try
      {
        // Call the NetShareEnum function in 'netapi32'
        status = NativeMethods.NetShareEnum(server, level, out buffer, -1, out entriesRead, out int totalEntries, ref resumeHandle);

        // NERR_Success - The operation is a success

        // ERROR_ACCESS_DENIED - The caller of the NetShareEnum function does not have access to the requested information.

        // ERROR_INVALID_LEVEL - The value specified for the level parameter is not valid.
        if (ERROR_ACCESS_DENIED == status || ERROR_INVALID_LEVEL == status)
        {
          // Access denied or invalid level at level 2 leads to exactly one retry at level 1, which
          // returns shares without local paths. If the retry fails too, its status is mapped
          // below.
          level = 1;
          status = NativeMethods.NetShareEnum(server, level, out buffer, -1, out entriesRead, out totalEntries, ref resumeHandle);
        }

        // ERROR_BAD_NETPATH - The network path was either typed incorrectly, does not exist, or the network provider is not currently available. Please try retyping the path or contact your network administrator.
        if (ERROR_BAD_NETPATH == status)
        {
          // Error statuses map one to one to result errors. Buffer-size and level problems all
          // become GeneralError, with a trace entry explaining which.
          result = new LantavoNetworkShareResult(LantavoNetworkShareError.HostNotFound);
        }

        // NERR_BufTooSmall  - The buffer is too small to contain a share entry. No information has been returned.
        else if (NERR_BufTooSmall == status)
        {
          LantavoTracer.TraceInfo("Can't enumerate through shares, because the buffer is too small for an entry.");
          result = new LantavoNetworkShareResult(LantavoNetworkShareError.GeneralError);
        }

        // NERR_InvalidComputer - The computer name is not valid.
        else if (NERR_InvalidComputer == status)
        {
          result = new LantavoNetworkShareResult(LantavoNetworkShareError.InvalidHostName);
        }

        // ERROR_MORE_DATA - More entries are available. Specify a large enough buffer to receive all entries.
        else if (ERROR_MORE_DATA == status)
        {
          LantavoTracer.TraceInfo("Can't enumerate through shares, because the buffer is too small for more entires.");
          result = new LantavoNetworkShareResult(LantavoNetworkShareError.GeneralError);
        }

        // ERROR_ACCESS_DENIED - The user does not have access to the requested information.
        else if (ERROR_ACCESS_DENIED == status)
        {
          result = new LantavoNetworkShareResult(LantavoNetworkShareError.AccessDenied);
        }

        // ERROR_INVALID_LEVEL - The value specified for the level parameter is not valid.
        else if (ERROR_INVALID_LEVEL == status)
        {
          LantavoTracer.TraceInfo("Can't enumerate through shares, because the level parameter is set to an unsupported value.");
          result = new LantavoNetworkShareResult(LantavoNetworkShareError.GeneralError);
        }

        // Success with zero entries still yields a result with an empty list, so Shares is
        // non-null whenever Error is None.
        if (status == NERR_Success)
        {
          // If no shares exist, we won't have a valid pointer...
          if (entriesRead > 0)
          {
            // The record type and its marshalled size follow the level that succeeded, so the
            // buffer is read with the same layout the system wrote.
            Type iType = (2 == level) ? typeof(NativeMethods.SHARE_INFO_2) : typeof(NativeMethods.SHARE_INFO_1);
            int size = Marshal.SizeOf(iType);

            // Loop through the entries, read the data into an SHARE_INFO_2 or SHARE_INFO_1 structure
            //  and put them in the list of shares.
            IntPtr current = buffer;
            // Entries are packed back to back, so entry i starts at buffer + i × size. For
            // example, with size 24 the third entry begins 48 bytes in.
            for (int i = 0; i < entriesRead; i++, current += size)
            {
              if (1 == level)
              {
                var iNetShareInfo1 = (NativeMethods.SHARE_INFO_1)Marshal.PtrToStructure(current, iType);
                try
                {
                  // Level 1 records carry no path, so an empty string is passed in its place.
                  shares.Add(new LantavoShare(server, iNetShareInfo1.NetName, string.Empty, iNetShareInfo1.ShareType, iNetShareInfo1.Remark));
                }
                catch (ArgumentNullException pEx)
                {
                  // A share whose LantavoShare construction throws ArgumentNullException is
                  // traced and skipped. The list can therefore hold fewer shares than entriesRead.
                  LantavoTracer.TraceInfo(
                    "Can't add share folder to the collection of shares, because at least on of the following items is null: NetName, Path");
                  LantavoTracer.TraceException(LantavoTraceLevels.Info, pEx);
                }
              }
              else
              {
                var iNetShareInfo2 = (NativeMethods.SHARE_INFO_2)Marshal.PtrToStructure(current, iType);
                try
                {
                  // Level 2 records carry the local path of the share, which is passed on.
                  shares.Add(new LantavoShare(server, iNetShareInfo2.NetName, iNetShareInfo2.Path, iNetShareInfo2.ShareType, iNetShareInfo2.Remark));
                }
                catch (ArgumentNullException pEx)
                {
                  LantavoTracer.TraceInfo(
                    "Can't add share folder to the collection of shares, because at least on of the following items is null: NetName, Path");
                  LantavoTracer.TraceException(LantavoTraceLevels.Info, pEx);
                }
              }
            }
          }

          result = new LantavoNetworkShareResult(shares);
        }
        else if (result == null)
        {
          LantavoTracer.TraceInfo("Can't enumerate through shares, because of an unexpected status: " + status);
          result = new LantavoNetworkShareResult(LantavoNetworkShareError.GeneralError);
        }
      }
      finally
      {
        // Free the allocated buffer.
        if (IntPtr.Zero != buffer && NativeMethods.NetApiBufferFree(buffer) != 0)
        {
          // Reached from the finally block on every path where the system returned a buffer,
          // including error statuses and exceptions. A nonzero return from NetApiBufferFree is
          // only traced and does not change the result.
          LantavoTracer.TraceInfo("NetApiBufferFree wasn't successful.");
        }
      }

      return result;
    }

    /// <summary>
    /// Detects, whether the os is a Windows NT or not.
    /// </summary>
    /// <returns>True if the os is a Windows NT, otherwise false.</returns>
    private static bool IsNT()
    {
      // Checks only the platform family, not the version.
      return PlatformID.Win32NT == System.Environment.OSVersion.Platform;
    }

    /// <summary>
    /// Detects, whether the os is Windows 2000 or above.
    /// </summary>
    /// <returns>True if the os is Windows 2000 or above, otherwise false.</returns>
    private static bool IsW2KUp()
    {
      var osVersion = System.Environment.OSVersion;

      // Major version 5 and above counts as Windows 2000 or later, so versions such as 6.1 or 10.0
      // both pass.
      if (PlatformID.Win32NT == osVersion.Platform && osVersion.Version.Major >= 5)
      {
        return true;
      }

      return false;
    }
    #endregion
  }
}
