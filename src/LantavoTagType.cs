/*
 * Tag kinds: system, user, new or clone, after Unknown at zero.
 */
namespace De.Lantavo.Common
{
    public enum LantavoTagType
    {
        Unknown,
        SystemTag,
        UserTag,
        NewTag,
        CloneTag
    }
}
