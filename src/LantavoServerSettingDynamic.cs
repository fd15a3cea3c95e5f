namespace De.Lantavo.Common
{
    // AREA-TODO: members (issue 7).
    public class LantavoServerSettingDynamic
    {
    }
}
