/*
 * Interface mode: Standard, the zero default, or Advanced.
 */
namespace De.Lantavo.Common
{
    public enum LantavoUserInterfaceMode
    {
        Standard,
        Advanced
    }
}
