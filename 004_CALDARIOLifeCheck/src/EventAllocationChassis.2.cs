using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Links a chassis to a calendar event and session; its per-part allocations are loaded lazily.
    /// </summary>
    public class EventAllocationChassis
    {
        public int Id { get; private set; }
        public int CalendarEventId { get; private set; }
        public int AllocationSessionId { get; private set; }
        public int ChassisId { get; private set; }
        public int DriverId { get; private set; }

        private EventAllocationComponents _allocationComponents;

        /// <summary>
        /// Loaded once on first access and cached; later database changes are not seen by this
        /// instance.
        /// </summary>
        public EventAllocationComponents AllocationComponents
        {
            get
            {
                if (_allocationComponents == null)
                {
                    _allocationComponents = EventAllocationComponents.GetAll(this);
                }
                return _allocationComponents;
            }
        }

        private CalendarEvent _calendarEvent;
        public CalendarEvent CalendarEvent
        {
            get
            {
                if (_calendarEvent == null)
                {
                    _calendarEvent = CalendarEvent.Get(CalendarEventId);
                }
                return _calendarEvent;
            }
        }

        private AllocationSession _allocationSession;
        public AllocationSession AllocationSession
        {
            get
            {
                if (_allocationSession == null)
                {
                    _allocationSession = AllocationSession.Get(AllocationSessionId);
                }
                return _allocationSession;
            }
        }

        private Location _chassis;
        public Location Chassis
        {
            get
            {
                if (_chassis == null)
                {
                    _chassis = Location.GetDetails(ChassisId);
                }
                return _chassis;
            }
        }

        public EventAllocationChassis()
        {
            Id = 0;
            // DriverId is not taken by the other constructor, so it stays 0 unless read from data.
            CalendarEventId = AllocationSessionId = 0;
            ChassisId = DriverId = 0;
        }

        /// <summary>
        /// All three arguments must be non-null; Id stays 0 until Add stores the record.
        /// </summary>
        public EventAllocationChassis(CalendarEvent calendarEvent, Location chassis, AllocationSession session)
        {
            Id = 0;
            CalendarEventId = calendarEvent.Id;
            ChassisId = chassis.Id;
            AllocationSessionId = session.Id;
        }

        public static EventAllocationChassis FromData(DataRow dataRow)
        {
            return new EventAllocationChassis
            {
                Id = dataRow.GetDataColumnValueAsInt("ieventallocationchassis_id"),
                CalendarEventId = dataRow.GetDataColumnValueAsInt("ievent_id"),
                AllocationSessionId = dataRow.GetDataColumnValueAsInt("iallocationsession_id"),
                ChassisId = dataRow.GetDataColumnValueAsInt("ilocation_id"),
                DriverId = dataRow.GetDataColumnValueAsInt("idriver_id"),
            };
        }

        public EventAllocationChassis(EventAllocationChassis other)
        {
            Id = other.Id;
            CalendarEventId = other.CalendarEventId;
            AllocationSessionId = other.AllocationSessionId;
            ChassisId = other.ChassisId;
            DriverId = other.DriverId;
        }

        /// <summary>
        /// The Id returned by the insert becomes this record's identity.
        /// </summary>
        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }
            Id = new LifeCheckDataAccess().EventAllocationChassisAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }
            new LifeCheckDataAccess().EventAllocationChassisUpdate(this);
        }

        public void Delete()
        {
            new LifeCheckDataAccess().EventAllocationChassisDelete(this);
        }

        #region Static methods

        public static EventAllocationChassis Get(int id)
        {
            return new LifeCheckDataAccess().EventAllocationChassisGet(id);
        }

        #endregion
    }
}
