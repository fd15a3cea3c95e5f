using System.Runtime.Serialization;

namespace De.Lantavo.Common
{
    /// <summary>
    /// The server settings that may change while the server runs. Its callers create it once in
    /// <see cref="LantavoServerSetting"/> and use no member of it yet.
    /// </summary>
    [DataContract]
    public class LantavoServerSettingDynamic
    {
    }
}
