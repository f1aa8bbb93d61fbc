namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Calculates the color code for a life value
    /// </summary>
    public class LifeValueColorCoder
    {
        /// <summary>
        /// Get the color the to apply
        /// </summary>
        /// <param name="life">The life in</param>
        /// <param name="left">Life left</param>
        /// <returns>The color string</returns>
        public static string GetColor(float life, float left)
        {
            LifeCheckSettings settings= GlobalSettings.Instance.LifeCheckSettings;
            // When the settings are not set, the thresholds are 25 for full life and 800 for low
            // life.
            int fullLifeValue = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.FullLifeValue, 25);
            int lowLifeValue = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.LowLifeValue, 800);

            string colorKey = "";

            // Order matters. The full-life test runs first, so used life (life - left) under
            // fullLifeValue wins even when left is negative. With life 1000: left 990 (used 10)
            // gives fullLife, and left 500 gives lowLife. With life 3000: left 2000 gives
            // overHalfLife, and left 1000 gives underHalfLife. A life of 0 always gives fullLife.
            if (life == 0 || (life - left < fullLifeValue))  // (FullLife
                colorKey = "fullLife";
            else if (left < 0.0)                                    // - Red             //Out of life
                colorKey = "outoflife";
            else if (left < lowLifeValue)                                // - Pink
                colorKey = "lowLife";
            else if (life<left * 2)                     // - Pale Green            //between half and all of life remaining
                colorKey = "overHalfLife";
            else if (life >= left * 2)
                colorKey = "underHalfLife";                                   // - Yellow          //greater than half of life remaining

            return colorKey;
        }

        /// <summary>
        /// Get the color the to apply
        /// </summary>
        /// <param name="life">The life in</param>
        /// <param name="left">Life left</param>
        /// <returns>The color string</returns>
        public static string GetHtmlColor(float life, float left)
        {
            LifeCheckSettings settings= GlobalSettings.Instance.LifeCheckSettings;
            int fullLifeValue = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.FullLifeValue, 25);
            int lowLifeValue = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.LowLifeValue, 800);

            string colorKey = "";

            // Same thresholds and test order as GetColor, so keep the two in step. Full life maps
            // to an empty string, meaning no colour.
            if (life == 0 || (life - left < fullLifeValue))  // (FullLife
                colorKey = ""; //full life
            else if (left < 0.0)                                    // - Red             //Out of life
                colorKey = "#FF8080"; //Red
            else if (left < lowLifeValue)                                // - Pink
                colorKey = "#FFC0C0"; //pink
            else if (life<left * 2)                     // - Pale Green            //between half and all of life remaining
                colorKey = "#C6FEC6"; //pale green
            else if (life >= left * 2)
                colorKey = "#FFFF80";                                   // - Yellow          //greater than half of life remaining

            return colorKey;
        }
    }
}
