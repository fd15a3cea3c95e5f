namespace De.Lantavo.Common
{
    public enum ScpOrientation
    {
        Unknown,
        Portrait,
        Landscape,
        AutomaticEven,
        AutomaticOdd,
        Undefined,
    }
}
