/*
 * Reads wheelhistory rows, sometimes joined with chassis history, and turns each result table into
 * WheelHistories through PopulateTable and the shared _sql field. The methods differ only in their
 * filter: an event with an optional location name, a component, a wheel set within a chassis
 * history, a chassis history, or a part.
 */
using System.Data.SqlClient;
using CALDARIO.LifeCheck;

namespace CALDARIO.LifeCheck
{
	public partial class DatabaseDataAccess
	{
		public WheelHistories WheelHistoryEnumerateForEvent(string eventName, string chassisName = "")
		{
			_sql = "SELECT WH.*, CH.* FROM wheelhistory WH " +
				   "LEFT JOIN ichassishistory CH ON CH.ichassishistory_id = WH.ichassishistory_id ";
			// A chassis name adds a join on ilocation limited to locations with that name; a null
			// or empty name leaves only the event filter.
			if(!string.IsNullOrEmpty(chassisName)) {
                _sql += "RIGHT JOIN ilocation L ON L.ilocation_id = CH.ilocation_id AND L.ilocation_name = '" + EscapeSqlText(chassisName) + "' ";
            }
			_sql += "WHERE eventname = '" + EscapeSqlText(eventName) + "'  ORDER BY WH.wheelhistory_id;";
			return WheelHistories.FromTable(PopulateTable());
		}

		public WheelHistories WheelHistoryEnumerateForComponent(int componentId)
		{
			// The inner join leaves out wheel rows without a chassis history; results run in
			// chassis history date order.
			_sql = "SELECT WH.* ,CH.* FROM wheelhistory WH JOIN ichassishistory CH ON WH.ichassishistory_id = CH.ichassishistory_id "
				+ string.Format(" WHERE WH.icomponent_id = {0} ORDER BY CH.ichassishistory_date", componentId);
			return WheelHistories.FromTable(PopulateTable());
		}

		public WheelHistories WheelHistoryGetWheelsInSet(int chassisHistoryId, int parentWheelSetId)
		{
			_sql = string.Format("SELECT * FROM wheelhistory WHERE ichassishistory_id = {0} AND wheelhistory_parent_id = {1}", chassisHistoryId, parentWheelSetId);
			return WheelHistories.FromTable(PopulateTable());
		}



		public WheelHistories WheelHistoryEnumerateForChassisHistory(int chassisHistoryId)
        {
			_sql = string.Format("SELECT * FROM wheelhistory WHERE ichassishistory_id = {0};", chassisHistoryId );
			return WheelHistories.FromTable(PopulateTable());
		}
		public WheelHistories WheelHistoryEnumerateForPart(int partId)
		{
			// The WHERE on C.ipart_id drops rows with no component, so only wheels whose component
			// belongs to the part remain.
			_sql = string.Format("SELECT * FROM wheelhistory WH " + 
				"LEFT JOIN icomponent C ON C.icomponent_id = WH.icomponent_id " + 
				"WHERE C.ipart_id = {0} " +
				"ORDER BY WH.ichassishistory_id, C.icomponent_id;", partId);
			return WheelHistories.FromTable(PopulateTable());
		}
	}
}
