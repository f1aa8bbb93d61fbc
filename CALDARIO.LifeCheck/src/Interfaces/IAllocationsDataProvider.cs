using System;
using System.Data;

namespace CALDARIO.LifeCheck.Interfaces
{
    /// <summary>
    /// Allocation items, sessions, statuses and event sessions each have their own add, update,
    /// delete and lookup members here. The adders return an int.
    /// </summary>
    public interface IAllocationsDataProvider
    {
        /// <summary>
        ///     Assigns missing allocation sessions.
        /// </summary>
        void AllocationItemFixFor583(int buildTemplateId);

        DataTable EnumerateAllocationItems(BuildTemplate buildTemplate);
        /// <summary>
        /// Unlike the other adders, this one also takes an afterSequence position.
        /// </summary>
        int AllocationItemAdd(AllocationItem item, int afterSequence);
        void AllocationItemUpdate(AllocationItem item);
        /// <summary>
        /// Sub-headings use the AllocationItem type but are added through this separate member.
        /// </summary>
        int AllocationItemAddSubHeading(AllocationItem subHeading);
        void AllocationItemDelete(AllocationItem item);
        AllocationItem AllocationItemGet(int id);
        /// <summary>
        /// Filtered by AllocationSession's nested session type rather than by an id.
        /// </summary>
        DataTable EnumerateAllocationSessions(AllocationSession.AllocationSessionType type);
        int AllocationSessionAdd(AllocationSession item);
        void AllocationSessionUpdate(AllocationSession item);
        void AllocationSessionDelete(AllocationSession item);
        AllocationSession AllocationSessionGet(int id);

        /// <summary>
        ///     Get allocations for the date closest before the
        ///     given date.
        /// </summary>
        LastEventAllocations GetLastEventAllocations(DateTime beforeDate, int sessionid);
        DataTable AllocationStatusEnumerate();
        int AllocationStatusAdd(AllocationStatus item);
        void AllocationStatusUpdate(AllocationStatus item);
        void AllocationStatusDelete(AllocationStatus item);
        /// <summary>
        /// Statuses can be found by id or by name; the two overloads differ only in parameter type.
        /// </summary>
        AllocationStatus AllocationStatusFind(int id);
        AllocationStatus AllocationStatusFind(string name);
        int AllocationEventSessionAdd(AllocationEventSession allocationEventSession);
        void AllocationEventSessionDelete(AllocationEventSession allocationEventSession);

        /// <summary>
        /// Single lookup by id. The GetAll overloads below return collections, either by event id
        /// or by date range.
        /// </summary>
        AllocationEventSession AllocationEventSessionGet(int id);

        /// <summary>
        ///     Get all allocation sessions for a given event.
        /// </summary>
        AllocationEventSessions AllocationEventSessionGetAll(int eventId);

        /// <summary>
        ///     Enumerates all calendar events and associated allocation sessions
        ///     for a given date range.
        /// </summary>
        AllocationEventSessions AllocationEventSessionGetAll(DateTime startDate, DateTime endDate);
    }
}
