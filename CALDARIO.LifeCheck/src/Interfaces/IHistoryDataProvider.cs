/*
 * Declares the storage contract for chassis history and wheel history records, split into two
 * regions. Chassis history entries are found by chassis and date window, by event name, by
 * component or by id. Single fields (distance, two durations) can be changed by id without passing
 * a whole record. Wheel history entries are reached through a chassis history id, a component id,
 * a part id or an event name. Every member is a signature only, so what happens on a missing id or
 * an empty result is left to each implementation.
 */
using System;
using System.Collections.Generic;

namespace CALDARIO.LifeCheck.Interfaces
{
    public interface IHistoryDataProvider
    {
        #region ChassisHistory Interface Methods

        /// <summary>
        /// Two overloads share this name: one filters a chassis by a date window and the other by
        /// event name, and the argument types pick which one runs.
        /// </summary>
        ChassisHistoryList ChassisHistoryEnumerate(int chassisId, DateTime sinceDate, DateTime beforeDate);
        ChassisHistoryList ChassisHistoryEnumerate(int chassisId, string eventName);
        ChassisHistoryList ChassisHistoryGetLastSession(int chassisId);
        ChassisHistoryList ChassisHistoryGetForComponent(int componentId);

        int ChassisHistoryAdd(ChassisHistory newItem);
        int ChassisHistoryUpdate(ChassisHistory item);

        ChassisHistory ChassisHistoryFind(int id);

        void ChassisHistoryDelete(ChassisHistory item);

        /// <summary>
        /// Takes a session name, a chassis and a date, and returns an int index.
        /// </summary>
        int GetSubSessionIndex(string sessionName, int chassisId, DateTime onDate);

        /// <summary>
        /// Distance is passed as a float while the two durations below are ints, so callers convert
        /// before calling.
        /// </summary>
        void ChassisHistoryUpdateDistance(int chassisHistoryId, float newDistance);
        void ChassisHistoryUpdateDurations(int chassisHistoryId, int newDuration1, int newDuration2);

        ChassisHistoryList EnumerateChassisHistoryToExport(int chassisId);

        /// <summary>
        /// sinceDate is nullable, so null can be passed; how null is handled is up to the
        /// implementation.
        /// </summary>
        List<string> EnumerateChassisHistoryEventNames(DateTime? sinceDate);
        ChassisHistoryList EnumerateChassisHistoryForEventName(string eventName);
        
        ChassisHistoryList EnumerateChassisHistoryWithFaults(string eventName, int chassisId);

        ChassisHistoryList GetLastSessionRun(int chassisId);

        /// <summary>
        /// Combines a list of part numbers with chassis, circuit, session, driver and a start and
        /// end date, and returns one SessionHistory rather than a list.
        /// </summary>
        SessionHistory SessionHistoryReport(List<string> partNumbers,
                                            int chassisId,
                                            string circuit,
                                            string session,
                                            string driver,
                                            DateTime startDate,
                                            DateTime endDate);

        #endregion ChassisHistory Interface Methods

        #region WheelHistory Interface Methods

        /// <summary>
        /// chassisName defaults to an empty string, so a call with only the event name compiles.
        /// </summary>
        WheelHistories WheelHistoryEnumerateForEvent(string eventName, string chassisName = "");
        WheelHistories WheelHistoryEnumerateForComponent(int componentId);
        WheelHistories WheelHistoryGetWheelsInSet(int chassisHistoryId, int wheelSetId);
        WheelHistories WheelHistoryEnumerateForChassisHistory(int chassisHistoryId);
        WheelHistories WheelHistoryEnumerateForPart(int partId);

        int WheelHistoryAdd(WheelHistory item);

        WheelHistory WheelHistoryFind(int id);

        /// <summary>
        /// Needs both a component id and a chassis history id, while WheelHistoryFindLastSession
        /// below takes only the component id.
        /// </summary>
        WheelHistory WheelHistoryFindSession(int componentId, int chassisHistoryId);
        WheelHistory WheelHistoryFindLastSession(int componentId);

        /// <summary>
        /// Returns an int, unlike ChassisHistoryDelete, which returns nothing.
        /// </summary>
        int WheelHistoryDelete(WheelHistory item);

        #endregion WheelHistory Interface Methods
    }
}
