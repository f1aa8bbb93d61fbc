using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck;

/// <summary>
/// Represents the association between a calendar event and an allocation session.
/// </summary>
public class AllocationEventSession
{
    #region Public Constructors

    public AllocationEventSession()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AllocationEventSession"/> class with the specified event ID and session ID.
    /// </summary>
    /// <param name="eventId">The ID of the event.</param>
    /// <param name="sessionId">The ID of the allocation session.</param>
    public AllocationEventSession(int eventId, int sessionId)
    {
        EventId = eventId;
        AllocationSessionId = sessionId;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AllocationEventSession"/> class by copying the specified instance.
    /// </summary>
    /// <param name="other">The <see cref="AllocationEventSession"/> instance to copy.</param>
    public AllocationEventSession(AllocationEventSession other)
    {
        Id = other.Id;
        EventId = other.EventId;
        AllocationSessionId = other.AllocationSessionId;
    }

    #endregion Public Constructors

    #region Public Properties

    /// <summary>
    /// Gets or sets the unique identifier for this allocation session in the context of the event.
    /// </summary>
    public int Id { get; private set; }

    /// <summary>
    /// Gets or sets the unique identifier for the associated calendar event.
    /// </summary>
    public int EventId { get; set; }

    /// <summary>
    /// Gets or sets the unique identifier for the associated allocation session.
    /// </summary>
    public int AllocationSessionId { get; set; }

    #endregion Public Properties

    #region Public Static Methods

    /// <summary>
    /// Creates an instance of <see cref="AllocationEventSession"/> from a data row.
    /// </summary>
    /// <param name="dataRow">The data row containing allocation event session data.</param>
    /// <returns>An instance of <see cref="AllocationEventSession"/> or null if the data row is null.</returns>
    public static AllocationEventSession FromData(DataRow dataRow)
    {
        if(dataRow == null)
        {
            return null;
        }

        return new AllocationEventSession()
        {
            Id = Utility.GetDataColumnValueAsInt(dataRow, "iallocationeventsession_id", 0),
            EventId = Utility.GetDataColumnValueAsInt(dataRow, "ievent_id", 0),
            AllocationSessionId = Utility.GetDataColumnValueAsInt(dataRow, "iallocationsession_id", 0),
        };
    }

    #endregion Public Static Methods

    #region Public Methods

    /// <summary>
    /// Adds this allocation event session to the database.
    /// </summary>
    public void Add()
    {
        // EventId must be positive. AllocationSessionId is not checked here.
        if(EventId <= 0)
        {
            throw new DataException("Invalid EventId for AllocationEventSession.");
        }

        // This only inserts. Unlike AllocationItem.Add, a nonzero Id throws instead of turning
        // into an update.
        if(Id != 0)
        {
            throw new DataException("Invalid Id for AllocationEventSession.");
        }

        // Id has a private setter. Besides FromData and the copy constructor, this is the only
        // place it is set.
        Id = new LifeCheckDataProvider().AllocationEventSessionAdd(this);
    }

    /// <summary>
    /// Deletes the allocation event session associated with this instance.
    /// </summary>
    public void Delete()
    {
        new LifeCheckDataProvider().AllocationEventSessionDelete(this);
    }

    public override string ToString()
    {
        // AllocationSessionId is not part of the text.
        return $"[AllocationEventSession] Id={Id}, EventId={EventId}";
    }

    #endregion Public Methods
}

public class AllocationEventSessions : List<AllocationEventSession>
{
    #region Public Methods

    public AllocationEventSession Find(int id)
    {
        return this.FirstOrDefault(item => item.Id == id);
    }

    /// <summary>
    /// Only the first link for the pair is returned, even if duplicates exist.
    /// </summary>
    public AllocationEventSession Find(int eventId, int sessionId)
    {
        return this.FirstOrDefault(item => item.EventId == eventId && item.AllocationSessionId == sessionId);
    }

    /// <summary>
    /// Retrieves a collection of allocation event sessions within the specified date range.
    /// </summary>
    /// <param name="startDate">The start date of the range.</param>
    /// <param name="endDate">The end date of the range.</param>
    /// <returns>A collection of allocation event sessions.</returns>
    public static AllocationEventSessions GetAll(DateTime startDate, DateTime endDate)
    {
        return new LifeCheckDataProvider().EnumerateAllocationEventSessions(startDate, endDate);
    }

    /// <summary>
    /// Retrieves a collection of all allocation event sessions related to the specified calendar event.
    /// </summary>
    /// <param name="forEvent">The calendar event for which to retrieve allocation event sessions.</param>
    /// <returns>A collection of allocation event sessions.</returns>
    public static AllocationEventSessions GetAllForEvent(CalendarEvent forEvent)
    {
        return new LifeCheckDataProvider().EnumerateAllocationEventSessions(forEvent);
    }

    /// <summary>
    /// Finds all allocation event sessions associated with a specific event ID.
    /// </summary>
    /// <param name="eventId">The ID of the event to search for.</param>
    /// <returns>A collection of allocation event sessions associated with the specified event ID.</returns>
    public AllocationEventSessions FindForEventId(int eventId)
    {
        // This is a new list, so changing it leaves this collection untouched. The items
        // themselves are shared.
        AllocationEventSessions result = [];
        result.AddRange(this.Where(item => item.EventId == eventId));
        return result;
    }

    /// <summary>
    /// Converts a DataTable into an instance of AllocationEventSessions.
    /// </summary>
    /// <param name="dataTable">The DataTable to convert.</param>
    /// <returns>An instance of AllocationEventSessions.</returns>
    public static AllocationEventSessions FromTable(DataTable dataTable)
    {
        // Rows are added in table order. An empty table gives an empty collection.
        AllocationEventSessions sessions = [];
        foreach(DataRow row in dataTable.Rows)
        {
            AllocationEventSession session = AllocationEventSession.FromData(row);
            sessions.Add(session);
        }
        return sessions;
    }

    #endregion Public Methods
}
