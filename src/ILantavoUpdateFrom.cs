/*
 * Generic contract for updating an instance from another of type T.
 */
namespace De.Lantavo.Common
{
    public interface ILantavoUpdateFrom<T>
    {
        void UpdateFrom(T other);
    }
}
