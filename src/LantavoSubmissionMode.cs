/*
 * Job submission modes such as directly, paused, urgent, store or template.
 */
namespace De.Lantavo.Common
{
    public enum LantavoSubmissionMode
    {
        Unknown,
        Directly,
        Paused,
        Urgent,
        Store,
        TemplateOnly
    }
}
