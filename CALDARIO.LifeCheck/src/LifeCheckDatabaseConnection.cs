using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// This class represents a database connection towards a LC4 database, and a CALDARIO data handler for multi-res distro
    /// </summary>
    public class LifeCheckDatabaseConnection : CALDARIODataConnection
    {
        public LifeCheckDatabaseConnection() : base()
        {
            // Columns are named with their table as a prefix, as the row readers expect.
            base.PrefixIdWithTable = true;
        }
    }
}
