/*
 * Time span formats; HMS is zero, so the format with seconds is the default.
 */
namespace De.Lantavo.Common
{
    public enum ScpTimeSpanFormat
    {
        HMS, //   "hh:mm:ss"
        HM, //    "hh:mm"
    }
}
