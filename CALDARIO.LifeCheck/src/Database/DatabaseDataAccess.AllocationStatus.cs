/*
 * Lists allocation statuses and inserts new ones into iallocationstatus, one row per status with
 * its name, display colour, identifier, default flag and optional check link.
 */
using System.Data;
using System.Data.SqlClient;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess
    {
        public DataTable AllocationStatusEnumerate()
        {
            return TableItemEnumerate("iallocationstatus", "iallocationstatus_id");
        }

        public int AllocationStatusAdd(AllocationStatus item)
        {
            // Only the check link goes through CreateNullableParameter; name, colour, identifier
            // and default flag are sent as given, and AddRecord's result is returned unchanged.
            var sql = "INSERT INTO iallocationstatus (iallocationstatus_name, iallocationstatus_color, iallocationstatus_identifier, iallocationstatus_default, ichecknames_id) VALUES (@name, @color, @identifier, @default, @checkid)";
            var parameters = new[] {
                new SqlParameter("@name", SqlDbType.NVarChar, 512) { Value = item.Name },
                new SqlParameter("@color", SqlDbType.NVarChar, 32) { Value = item.DisplayColor },
                new SqlParameter("@identifier", SqlDbType.NVarChar, 32) { Value = item.Identifier },
                new SqlParameter("@default", SqlDbType.Bit) { Value = item.Default },
                CreateNullableParameter("@checkid", SqlDbType.Int, item.CheckId)
            };

            return AddRecord(sql, parameters);
        }

    }
}
