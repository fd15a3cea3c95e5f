/*
 * Enumerates submission options; explicit numbers keep each option's integer value fixed under
 * reordering.
 */
namespace De.Lantavo.Common {
    public enum ConfirmOnSubmissionHandling {
        Values = 0,
        ConfirmOnSubmission = 1,
        ValuesAndConfirmOnSubmission = 2
    }
}
