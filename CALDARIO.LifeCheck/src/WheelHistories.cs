/*
 * Collects WheelHistory records, loaded by event, session or component through
 * LifeCheckDataProvider, or built from a DataTable one row at a time. TotalDistance sums the raw
 * DistanceRun of every record.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// Summary description for WheelHistories.
	/// </summary>
	public class WheelHistories : List<WheelHistory>
	{
		public float TotalDistance => this.Sum(wh => wh.DistanceRun);

        /// <summary>
        /// Sums only the records of the given session. Each one counts its Distance text parsed
        /// back to a float, so the formatted distance is added rather than DistanceRun. No matching
        /// record gives 0.
        /// </summary>
        public float DistanceAllocated(int chassisHistoryId)
        {
            float retVal = 0;
            foreach (WheelHistory wh in this)
            {
                if(wh.ChassisHistoryId == chassisHistoryId)
                    retVal += float.Parse(wh.Distance);
            }
            return retVal;
        }


        #region Statics
        public static WheelHistories GetForEvent(string eventName, string chassisName="")
		{
			return new LifeCheckDataProvider().WheelHistoryEnumerateForEvent(eventName, chassisName);
		} // GetForEvent()

		public static WheelHistories GetForChassisHistory(int chassisHistoryId)
		{
			return new LifeCheckDataProvider().WheelHistoryEnumerateForChassisHistory(chassisHistoryId);
		} // GetForChassisHistory()

		public static WheelHistories GetForComponent(int componentId)
		{
			return new LifeCheckDataProvider().WheelHistoryEnumerateForComponent(componentId);
		} // GetForComponent()

		public static WheelHistories FromTable(DataTable table)
		{
			WheelHistories objs = new WheelHistories();
			foreach (DataRow r in table.Rows)
				objs.Add(WheelHistory.FromData(r));
			return objs;
		} // FromTable()
		#endregion
	}
}
