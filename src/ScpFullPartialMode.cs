/*
 * Two choices: Full, which is zero and the default, or Partial.
 */
namespace De.Lantavo.Common
{
    public enum ScpFullPartialMode
    {
        Full,
        Partial,
    }
}
