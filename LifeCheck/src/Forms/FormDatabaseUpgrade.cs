using System.Windows.Forms;

namespace CALDARIO.LifeCheck.Forms
{
    /// <summary>
    /// Asks before the database is upgraded from its version to the one this LifeCheck needs.
    /// </summary>
    public class FormDatabaseUpgrade : EditDialog
    {
        public FormDatabaseUpgrade(int majorVersion, int minorVersion)
        {
            Text = "Database Upgrade";
            AddField(null, new Label
            {
                Text = $"The LifeCheck database is at v{majorVersion}.{minorVersion:00}; this version of LifeCheck needs " +
                       $"v{LifeCheckDataAccess.MajorVersion}.{LifeCheckDataAccess.MinorVersion:00}.\n\n" +
                       "Make sure that you have a recent backup of the database and that no other user is using LifeCheck, then click OK to upgrade it."
            }, 90);
        }
    }
}
