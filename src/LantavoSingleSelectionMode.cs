/*
 * Single-item selection moves: first, last, next, previous, or none.
 */
namespace De.Lantavo.Common
{
    public enum LantavoSingleSelectionMode
    {
        None,
        First,
        Last,
        Next,
        Previous
    }
}
