/*
 * Template kinds: default, working, user or last job, after Unknown.
 */
namespace De.Lantavo.Common
{
    public enum LantavoTemplateType
    {
        Unknown,
        Default,
        Working,
        User,
        LastJob
    }
}
