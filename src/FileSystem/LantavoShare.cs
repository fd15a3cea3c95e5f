using System;

namespace De.Lantavo.Common.FileSystem
{
  /// <summary>
  /// One share of a host, as listed by <see cref="LantavoNetworkShare.GetNetworkShares"/>.
  /// </summary>
  public class LantavoShare
  {
    public string Server { get; }

    public string NetName { get; }

    public string Path { get; }

    public LantavoShareType ShareType { get; }

    public string Remark { get; }

    /// <exception cref="ArgumentNullException"><paramref name="netName"/> or <paramref name="path"/> is null.</exception>
    public LantavoShare(string server, string netName, string path, LantavoShareType shareType, string remark)
    {
      Server = server;
      NetName = netName ?? throw new ArgumentNullException(nameof(netName));
      Path = path ?? throw new ArgumentNullException(nameof(path));
      ShareType = shareType;
      Remark = remark;
    }
  }
}
