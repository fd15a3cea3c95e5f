/*
 * Holds whether a periodic reset timer is enabled and its interval, defaulting to on, every 15
 * minutes.
 */
namespace De.Lantavo.Common.Model
{
  public sealed class LantavoResetTimerSettings
  {
    public LantavoResetTimerSettings()
    {
      ResetIntervalInMinutes = 15;
      IsEnabled = true;
    }

    public bool IsEnabled { get; set; }
    public int ResetIntervalInMinutes { get; set; }
  }
}
