/*
 * Maps a life value and the amount left to a status, either as a style name (GetColor) or as an
 * HTML colour (GetHtmlColor). Both use the same thresholds, read from the global LifeCheck
 * settings on each call, with defaults of 25 and 800.
 */
namespace CALDARIO.LifeCheck
{
    public class LifeValueColorCoder
    {
        static public string GetColor(float life, float left)
        {
            string color = "";
            LifeCheckSettings lifeCheckSettings = GlobalSettings.Instance.LifeCheckSettings;
            int fullLifeValue = lifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.FullLifeValue, 25);
            int lowLifeValue = lifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LowLifeValue, 800);

            // Order matters: a life of 0, or use (life - left) below the full-life threshold, wins
            // before any other test. With the defaults, life 5000 and left 3000 give use 2000,
            // left above 800 and 5000 < 6000, so overHalfLife; left 2000 gives underHalfLife; left
            // 500 gives lowLife; left 4990 gives fullLife.
            if (life == 0f || life - left < fullLifeValue)
            {
                color = "fullLife";
            }
            else if (left < 0.0)
            {
                color = "outoflife";
            }
            else if (left < lowLifeValue)
            {
                color = "lowLife";
            }
            else if (life < left * 2.0)
            {
                color = "overHalfLife";
            }
            else if (life >= left * 2.0)
            {
                color = "underHalfLife";
            }

            return color;

        }

        static public string GetHtmlColor(float life, float left)
        {
            string color = "";
            LifeCheckSettings lifeCheckSettings = GlobalSettings.Instance.LifeCheckSettings;
            int fullLifeValue = lifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.FullLifeValue, 25);
            int lowLifeValue = lifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LowLifeValue, 800);

            // Same branch order as GetColor, so the two methods must change together.
            if (life == 0f || life-left < fullLifeValue)
            {
                color = "";                 // White - nothing
            }
            else if (left < 0.0)
            {
                color = "#FF8080";          // Red
            }
            else if (left < lowLifeValue)
            {
                color = "#FFC0C0";          // Pink
            }
            else if (life < left * 2.0)
            {
                color = "#C6FEC6";          // Green
            }
            else if (life >= left * 2.0)
            {
                color = "#FFFF80";          // Yellow
            }

            return color;

        }
    }
}
