using System;
using System.Collections.Generic;
using System.Data;

namespace CALDARIO.LifeCheck.Interfaces
{
    /// <summary>
    /// Covers faults and their components, histories, areas, priorities and statuses. Lookups are
    /// by id, and child faults are fetched by parent fault id. EnumerateFaults takes a nullable
    /// afterDate and beforeDate, so either bound can be left open, alongside flags for open, closed
    /// and closed-children faults. FaultComponentDelete accepts either the record or a fault id and
    /// component id pair. EnumerateFaultHistories has a default of lastOnly false, which is
    /// compiled into each caller. Areas, priorities and statuses each have an IsReferenced member
    /// that returns a bool.
    /// </summary>
    public interface IFaultsDataProvider
    {
        /// <summary>
        /// Free-text search, separate from the filtered EnumerateFaults.
        /// </summary>
        Faults FindFaults(string searchString);

        /// <summary>
        /// Get the population of engineering part faults that match the criteria.
        /// </summary>
        Faults EnumerateFaults(string eventName, string chassisName, string team, string chassisType, int priorityId,
            int statusId,
            int areaId, int createdByPersonId, int assignedToPersonId, int responsiblePersonId, DateTime? afterDate,
            DateTime? beforeDate, bool showOpen, bool showClosed, bool showClosedChildren, string partNumber);

        /// <summary>
        /// Enumerate all faults for a given part.
        /// </summary>
        Faults EnumerateFaultsForPart(int partId);

        /// <summary>
        /// Enumerate all faults for a given component.
        /// </summary>
        Faults EnumerateFaultsForComponent(int componentId);

        /// <summary>
        /// Enumerate all child faults for a given parent.
        /// </summary>
        Faults FaultGetChildren(int parentFaultId);

        /// <summary>
        /// Create a new fault.
        /// </summary>
        int FaultAdd(Fault fault);

        /// <summary>
        /// Update a fault.
        /// </summary>
        void FaultUpdate(Fault fault);

        /// <summary>
        /// Remove a fault.
        /// </summary>
        void FaultDelete(Fault fault);

        /// <summary>
        /// Get details of a fault.
        /// </summary>
        Fault FaultGetDetails(int id);

        /// <summary>
        ///     Update a fault to close it and add root cause to
        ///     Fault & history records.
        /// </summary>
        void FaultClose(int id, bool close, string closeRootcause);

        /// <summary>
        ///     Total faults and the total by each different category.
        /// </summary>
        DataTable FaultStatistics();

        /// <summary>
        /// Each statistics member returns an untyped DataTable, so its column names are part of the
        /// contract even though the signature does not state them.
        /// </summary>
        DataTable FaultStatisticsByPriority();
        DataTable FaultStatisticsByStatus();
        DataTable FaultStatisticsByAssignee();
        /// <summary>
        /// Attribute5 and Attribute6 match GetDistinctChassisAttribute5 and
        /// GetDistinctChassisAttribute6.
        /// </summary>
        DataTable FaultStatisticsByContainerAttribute5();
        DataTable FaultStatisticsByContainerAttribute6();

        /// <summary>
        /// Find the total faults for each part.
        /// </summary>
        DataTable FaultStatisticsByPart();

        /// <summary>
        /// Find all faults for each part, optionally including closed ones.
        /// </summary>
        DataTable FaultsByPart(bool includeClosed);

        /// <summary>
        /// Find all distinct values for 
        /// the chassis container as they are reported against fault.
        /// These are available through the table EngineeringPartFault.
        /// </summary>
        List<string> GetDistinctChassisAttribute5();

        /// <summary>
        /// Counterpart of GetDistinctChassisAttribute5 for the sixth attribute.
        /// </summary>
        List<string> GetDistinctChassisAttribute6();

        /// <summary>
        /// Create a new area.
        /// </summary>
        int FaultAreaAdd(FaultArea faultArea);

        /// <summary>
        /// Enumerate fault areas.
        /// </summary>
        FaultAreas FaultAreaGetAll();

        /// <summary>
        /// Update a fault area.
        /// </summary>
        void FaultAreaUpdate(FaultArea faultArea);

        /// <summary>
        /// Remove a fault area.
        /// </summary>
        void FaultAreaDelete(FaultArea faultArea);

        /// <summary>
        /// Get the details of a fault area.
        /// </summary>
        FaultArea FaultAreaGet(int id);

        /// <summary>
        /// Is there a fault using this area.
        /// </summary>
        bool FaultAreaIsReferenced(int id);

        /// <summary>
        /// Get all live components and children for a given fault id.
        /// </summary>
        FaultComponents EnumerateFaultComponents(int faultId);

        /// <summary>
        /// Create a new fault component.
        /// </summary>
        int FaultComponentAdd(FaultComponent item);

        /// <summary>
        /// Remove a fault component.
        /// </summary>
        void FaultComponentDelete(FaultComponent faultComponent);

        /// <summary>
        /// Remove a fault component for a given fault & component.
        /// </summary>
        void FaultComponentDelete(int faultId, int componentId);

        /// <summary>
        /// Get the details of a fault component.
        /// </summary>
        FaultComponent FaultComponentGetDetails(int id);

        /// <summary>
        /// Get all history for a given fault.
        /// </summary>
        FaultHistoryList EnumerateFaultHistories(int faultId, bool lastOnly = false);

        /// <summary>
        /// Create a new fault history record.
        /// </summary>
        int FaultHistoryAdd(FaultHistory faultHistory);

        /// <summary>
        /// Remove a fault history record.
        /// </summary>
        void FaultHistoryDelete(FaultHistory item);

        /// <summary>
        /// Get details of a fault history record.
        /// </summary>
        FaultHistory FaultHistoryGetDetails(int id);

        /// <summary>
        /// Get all fault priorities under the current race formula.
        /// </summary>
        FaultPriorityList EnumerateFaultPriorities();

        /// <summary>
        /// Create a new fault demand priority.
        /// </summary>
        int FaultPriorityAdd(FaultPriority item);

        /// <summary>
        /// Update a fault demand priority.
        /// </summary>
        void FaultPriorityUpdate(FaultPriority item);

        /// <summary>
        /// Remove a fault demand priority.
        /// </summary>
        void FaultPriorityDelete(FaultPriority item);

        /// <summary>
        /// Get the details of a fault priority.
        /// </summary>
        FaultPriority FaultPriorityGetDetails(int id);

        /// <summary>
        /// Is the given id used on a demand.
        /// </summary>
        bool FaultPriorityIsReferenced(int id);

        /// <summary>
        /// Get all fault statuses under the current race formula.
        /// </summary>
        FaultStatusList EnumerateFaultStatuses();

        /// <summary>
        /// Create a new fault status.
        /// </summary>
        int FaultStatusAdd(FaultStatus item);

        /// <summary>
        /// Update a fault status.
        /// </summary>
        void FaultStatusUpdate(FaultStatus item);

        /// <summary>
        /// Remove a fault status.
        /// </summary>
        void FaultStatusDelete(FaultStatus item);

        /// <summary>
        /// Get the details of a fault status.
        /// </summary>
        FaultStatus FaultStatusGetDetails(int id);

        /// <summary>
        /// Is the given id used on a demand.
        /// </summary>
        bool FaultStatusIsReferenced(int id);
    }
}
