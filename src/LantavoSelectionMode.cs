/*
 * Bulk selection actions: none, select all, or invert the selection.
 */
namespace De.Lantavo.Common
{
    public enum LantavoSelectionMode
    {
        None,
        All,
        Invert
    }
}
