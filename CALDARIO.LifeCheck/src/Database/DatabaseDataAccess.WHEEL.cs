/*
 * Reads and writes rows of the wheelhistory table, each method building parameterised SQL for the
 * class's shared helpers PopulateTable, GetRow, AddRecord and TableItemDelete. A row links a
 * component to a chassis history record and may point to a parent wheelhistory row through
 * wheelhistory_parent_id, which is how the wheels in a set are found. Single-row lookups return
 * null when nothing matches, and none of these writes records a detached action.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess : DataAccessBase
    {
        // WheelHistory functions
        public WheelHistories WheelHistoryGetWheelsInSet(int chassisHistoryId, int wheelSetId)
        {
            // Returns the child rows of one set row within one chassis history; a set id with no
            // children gives an empty collection.
            string sqlCheckHistory = "SELECT * FROM wheelhistory WHERE ichassishistory_id = @chassishistoryid AND wheelhistory_parent_id = @wheelsetid;";
            SqlParameter[] checkHistoryParams =
            {
                new SqlParameter("@chassishistoryid", SqlDbType.Int) { Value = chassisHistoryId },
                new SqlParameter("@wheelsetid", SqlDbType.Int) { Value = wheelSetId }
            };

            return WheelHistories.FromTable(PopulateTable(sqlCheckHistory, checkHistoryParams));
        }

        public WheelHistories WheelHistoryEnumerateForChassisHistory(int chassisHistoryId)
        {
            string sqlCheckHistory = "SELECT * FROM wheelhistory WHERE ichassishistory_id = @chassishistoryid;";
            SqlParameter[] checkHistoryParams =
            {
                new SqlParameter("@chassishistoryid", SqlDbType.Int) { Value = chassisHistoryId }
            };

            return WheelHistories.FromTable(PopulateTable(sqlCheckHistory, checkHistoryParams));
        }

        public WheelHistories WheelHistoryEnumerateForPart(int partId)
        {
            // Although written as a LEFT JOIN, the WHERE test on C.ipart_id drops rows with no
            // matching component. Results are ordered by wheel history id.
            string sqlCheckHistory = "SELECT WH.* FROM wheelhistory WH LEFT JOIN icomponent C ON C.icomponent_id = WH.icomponent_id WHERE C.ipart_id = @partid ORDER BY WH.wheelhistory_id, C.icomponent_id;";
            SqlParameter[] checkHistoryParams =
            {
                new SqlParameter("@partid", SqlDbType.Int) { Value = partId }
            };

            return WheelHistories.FromTable(PopulateTable(sqlCheckHistory, checkHistoryParams));
        }

        public int WheelHistoryAdd(WheelHistory item)
        {
            string sqlWHAdd = "INSERT INTO [dbo].[wheelhistory] " +
                "([ichassishistory_id], [wheelhistory_parent_id], [parent_component_id], [icomponent_id], [distance], [cycles]) VALUES " +
                "(@chassishistory_id, @wheelhistory_parent_id, @parent_component_id, @icomponent_id, @distance, @cycles);";
            // The parent ids go through DbIntOrNull with an explicit Int type. The other values
            // use the name and value constructor, so their SQL type is inferred from the .NET
            // value.
            List<SqlParameter> whParams = new List<SqlParameter>()
            {
                new SqlParameter("@chassishistory_id", item.ChassisHistoryId),
                new SqlParameter("@wheelhistory_parent_id", SqlDbType.Int) { Value = DbIntOrNull(item.ParentId), IsNullable = true },
                new SqlParameter("@parent_component_id", SqlDbType.Int) { Value = DbIntOrNull(item.ParentComponentId), IsNullable = true },
                new SqlParameter("@icomponent_id", item.ComponentId),
                new SqlParameter("@distance", item.DistanceRun),
                new SqlParameter("@cycles", item.Cycles)
            };

            return AddRecord(sqlWHAdd, whParams);
        }

        public WheelHistory WheelHistoryFind(int id)
        {
            string sqlFind = "SELECT * FROM [dbo].[wheelhistory] WHERE wheelhistory_id = @id;";
            SqlParameter[] findParams = new SqlParameter[]
            {
                new SqlParameter("@id", SqlDbType.Int) { Value = id }
            };
            DataRow dr = GetRow(sqlFind, findParams);
            if (dr != null)
            {
                return WheelHistory.FromData(dr);
            }

            return null;
        }

        public WheelHistory WheelHistoryFindSession(int componentId, int chassisHistoryId)
        {
            // Finds the row for one component in one chassis history; GetRow yields at most one
            // row here.
            string sqlFind = "SELECT * FROM wheelhistory WHERE icomponent_id = @componentid AND ichassishistory_id = @chassishistoryid;";
            SqlParameter[] findParams = new SqlParameter[]
            {
                new SqlParameter("@componentid", SqlDbType.Int) { Value = componentId },
                new SqlParameter("@chassishistoryid", SqlDbType.Int) { Value = chassisHistoryId }
            };

            DataRow dr = GetRow(sqlFind, findParams);
            if (dr != null)
            {
                return WheelHistory.FromData(dr);
            }

            return null;
        }

        public WheelHistory WheelHistoryFindLastSession(int componentId)
        {
            // Only chassis histories with a non-empty event name count, and TOP (1) after the
            // descending date sort picks the component's most recent such session.
            string sqlFind = "SELECT TOP (1) WH.* FROM wheelhistory WH JOIN ichassishistory CH ON WH.ichassishistory_id = CH.ichassishistory_id AND CH.eventname IS NOT NULL AND CH.eventname <> '' WHERE WH.icomponent_id = @componentid ORDER BY CH.ichassishistory_date DESC;";
            SqlParameter[] findParams = new SqlParameter[]
            {
                new SqlParameter("@componentid", SqlDbType.Int) { Value = componentId }
            };
            DataRow dr = GetRow(sqlFind, findParams);
            if (dr != null)
            {
                return WheelHistory.FromData(dr);
            }

            return null;
        }

        public int WheelHistoryDelete(WheelHistory item)
        {
            TableItemDelete("wheelhistory", item.Id);
            // The result is always 0, whatever the delete did.
            return 0;
        }
    }
}
