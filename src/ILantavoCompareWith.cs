/*
 * Generic contract for comparing an instance with another of type T.
 */
namespace De.Lantavo.Common
{
    public interface ILantavoCompareWith<T>
    {
        int CompareWith(T other);
    }
}
