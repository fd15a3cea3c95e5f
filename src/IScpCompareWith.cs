namespace De.Lantavo.Common
{
    public interface IScpCompareWith<T>
    {
        int CompareWith(T other);
    }
}
