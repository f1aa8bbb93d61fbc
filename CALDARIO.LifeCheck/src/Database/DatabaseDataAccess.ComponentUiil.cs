using System;
using System.Data;
using System.Data.SqlClient;

namespace CALDARIO.LifeCheck.Database
{
    /// <summary>
    /// UIIL (TD017) dates of components, held in the icomponent_td17_ columns.
    /// </summary>
    public partial class DatabaseDataAccess
    {
        public void ComponentUpdateTD017(int componentId, DateTime informed, DateTime scrapped)
        {
            string sql = "UPDATE [icomponent] SET [icomponent_td17_start] = @informed, [icomponent_td17_end] = @scrapped, " +
                         "icomponent_lastupdated = GETDATE() WHERE [icomponent_id] = @componentId;";
            SqlParameter[] sqlParams =
            {
                new SqlParameter("@informed", SqlDbType.DateTime) { Value = DbDateOrNull(informed) },
                new SqlParameter("@scrapped", SqlDbType.DateTime) { Value = DbDateOrNull(scrapped) },
                new SqlParameter("@componentId", SqlDbType.Int) { Value = componentId }
            };
            ExecuteNonQuery(sql, sqlParams);
        }

        /// <summary>
        /// Stamps the components of UIIL parts as added to the UIIL now: with all, every one of
        /// them; otherwise only those not stamped yet.
        /// </summary>
        public void ComponentsMarkAddedToUIIL(bool all)
        {
            string sql = "UPDATE C SET C.icomponent_td17_start = GETDATE() FROM icomponent C " +
                         "JOIN ipart P ON P.ipart_id = C.ipart_id " +
                         "WHERE P.ipart_uiil = 1 AND C.icomponent_deleted IS NULL AND (@all = 1 OR C.icomponent_td17_start IS NULL);";
            SqlParameter[] sqlParams = { new SqlParameter("@all", SqlDbType.Bit) { Value = all } };
            ExecuteNonQuery(sql, sqlParams);
        }
    }
}
