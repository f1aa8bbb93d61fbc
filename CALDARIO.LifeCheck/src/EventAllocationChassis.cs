/*
 * Represents one chassis allocated to a calendar event session under a build template, together
 * with the distance run in that session, plus a list type that queries, filters and totals such
 * records. Related objects (event, session, chassis location and component allocations) are loaded
 * lazily from their stored Ids on first read and stay cached until Reset clears them. Add and
 * Update route to each other depending on whether Id is zero, so either call saves a new or an
 * existing record. LifeCheckDataProvider does the storage. Both DeleteAllocation methods change
 * only the in-memory component cache.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public partial class EventAllocationChassis
    {
        /// <summary>
        /// These caches are filled on the first read of the matching property. Reset sets all four
        /// back to null.
        /// </summary>
        private EventAllocationComponents _allocationComponents;
        private CalendarEvent _calendarEvent;
        private AllocationSession _allocationSession;
        private Location _chassis;

        public int Id { get; set; }
        public int BuildTemplateId { get; private set; }
        public int CalendarEventId { get; private set; }
        public int AllocationSessionId { get; private set; }
        public int ChassisId { get; private set; }
        public int DriverId { get; private set; }
        public float SessionDistance { get; set; }

		/// <summary>
		/// The first read loads every component allocation for this record, options included, using
		/// a BuildTemplate that carries only BuildTemplateId.
		/// </summary>
		public EventAllocationComponents AllocationComponents
        {
            get
            {
                _allocationComponents ??= EventAllocationComponents.GetAll(new BuildTemplate { Id = BuildTemplateId }, this, true);
                return _allocationComponents;
            }
        }

        public CalendarEvent CalendarEvent
		{
			get
            {
                _calendarEvent ??= CalendarEvent.Get(CalendarEventId);
                return _calendarEvent;
            }
        }

        public AllocationSession AllocationSession
        {
			get
			{
				_allocationSession ??= AllocationSession.Get(AllocationSessionId);
				return _allocationSession;
			}
		}

		public Location Chassis
		{
            get
            {
                _chassis ??= Location.GetDetails(ChassisId);
                return _chassis;
            }
        }

		/// <summary>
		/// An Id of zero means not set. On Id itself, zero marks a record that has not been stored
		/// yet.
		/// </summary>
		public EventAllocationChassis()
		{
			Id = 0;
			BuildTemplateId = CalendarEventId = AllocationSessionId = 0;
			ChassisId = DriverId = 0;
			SessionDistance = 0;
		}

		/// <summary>
		/// DriverId and SessionDistance keep their default of zero. No argument may be null,
		/// because each one's Id is read.
		/// </summary>
		public EventAllocationChassis(BuildTemplate buildTemplate, CalendarEvent calendarEvent, Location chassis, AllocationSession session)
		{
			Id = 0;
			BuildTemplateId = buildTemplate.Id;
			CalendarEventId = calendarEvent.Id;
			ChassisId = chassis.Id;
			AllocationSessionId = session.Id;
		}

		/// <summary>
		/// The object initializer can set the private setters because it runs inside the class. The
		/// column names must match the data provider's result set.
		/// </summary>
		public static EventAllocationChassis FromData(DataRow dataRow)
		{
			return new EventAllocationChassis
            {
                Id = dataRow.GetDataColumnValueAsInt("ieventallocationchassis_id"),
                BuildTemplateId = dataRow.GetDataColumnValueAsInt("ichassistemplate_id"),
                CalendarEventId = dataRow.GetDataColumnValueAsInt("ievent_id"),
                AllocationSessionId = dataRow.GetDataColumnValueAsInt("iallocationsession_id"),
                ChassisId = dataRow.GetDataColumnValueAsInt("ilocation_id"),
                DriverId = dataRow.GetDataColumnValueAsInt("idriver_id"),
                SessionDistance = dataRow.GetDataColumnValueAsFloat("ieventallocationchassis_distance"),
			};
        }

        /// <summary>
        /// Copies only the stored values. The lazy caches start empty, so the copy reloads related
        /// objects on demand.
        /// </summary>
        public EventAllocationChassis(EventAllocationChassis other)
        {
            Id = other.Id;
            BuildTemplateId = other.BuildTemplateId;
            CalendarEventId = other.CalendarEventId;
            AllocationSessionId = other.AllocationSessionId;
            ChassisId = other.ChassisId;
            DriverId = other.DriverId;
            SessionDistance = other.SessionDistance;
        }

        
		/// <summary>
		/// A record that already has an Id is saved through Update instead. A new record needs a
		/// BuildTemplateId, otherwise an Exception is thrown before anything is stored. The Id
		/// returned by the provider is written back, so later calls update the record.
		/// </summary>
		public void Add()
        {
            if (Id != 0)
            {
                Update();
            }
            else
            {
                if (BuildTemplateId == 0)
                {
                    throw new Exception("No Build Template Set for this EventAllocationChassis Record");
                }

                Id = new LifeCheckDataProvider().EventAllocationChassisAdd(this);
            }
        }

		/// <summary>
		/// On an unsaved record (Id 0), Update goes to Add, so the BuildTemplateId check applies
		/// here too. The two methods never loop, because their Id tests are opposite.
		/// </summary>
		public void Update()
        {
			if (Id == 0)
            {
				Add();
            }
			else
            {
				new LifeCheckDataProvider().EventAllocationChassisUpdate(this);
			}
		}

		/// <summary>
		/// Deletes from storage only. Any list holding this object keeps it.
		/// </summary>
		public void Delete()
        {
			new LifeCheckDataProvider().EventAllocationChassisDelete(this);			
		}

        public static EventAllocationChassis Get(int id)
        {
			return new LifeCheckDataProvider().EventAllocationChassisGet(id);
        }

        public static EventAllocationChassis Get(int buildTemplateId, int eventId, int chassisId, int sessionId)
        {
            return new LifeCheckDataProvider().EventAllocationChassisGet(buildTemplateId, eventId, chassisId, sessionId);
        }        

        /// <summary>
        /// Stores a new option-indexed allocation with no driver, setting the status and notes
        /// before saving. The new item joins the cached list only if that list is already loaded.
        /// Otherwise the list stays unloaded and its first read fetches from the provider.
        /// </summary>
        public EventAllocationComponent AddAllocation(AllocationItem allocationItem, Component component, string notes, int allocationStatusId, int optionIndex)
        {
            EventAllocationComponent ac = new(this, allocationItem, component, null, optionIndex);
            ac.Notes = notes;
            ac.AllocationStatusId = allocationStatusId;
            ac.Add();

            _allocationComponents?.Add(ac);

            return ac;
        }

        /// <summary>
        /// Removes the matching item, found by Id, from the in-memory cache only; no storage call
        /// is made. If nothing matches, Remove is passed null and the list is unchanged.
        /// </summary>
        public void DeleteAllocation(EventAllocationComponent eventAllocationComponent)
        {
            if(_allocationComponents == null)
            {
                return;
            }

            _allocationComponents.Remove(_allocationComponents.FirstOrDefault(i => i.Id == eventAllocationComponent.Id));
        }

        /// <summary>
        /// Drops all cached related objects, so the next property read queries the provider again.
        /// </summary>
        public void Reset()
        {
            _allocationComponents = null;
            _calendarEvent = null;
            _allocationSession = null;
            _chassis = null;
        }


    }

    public partial class EventAllocationChassisList : List<EventAllocationChassis>
    {
        
        public EventAllocationChassis Find(int Id)
        {
            return this.FirstOrDefault(EventAllocationChassis => EventAllocationChassis.Id == Id);
        }

        /// <summary>
        /// Matches on event, chassis and session Ids only. BuildTemplateId is not compared, so the
        /// first such record in list order wins.
        /// </summary>
        public EventAllocationChassis Find(CalendarEvent calendarEvent, Location chassis, AllocationSession session)
        {
            return this.FirstOrDefault(e => e.CalendarEventId == calendarEvent.Id && e.ChassisId == chassis.Id && e.AllocationSessionId == session.Id);
        }
        
        /// <summary>
        /// The returned list is a new list, but it holds the same record objects.
        /// </summary>
        public EventAllocationChassisList FindbyChassis (int chassisId)
        {
            return new EventAllocationChassisList(this.Where(e => e.ChassisId == chassisId));
        }

        public EventAllocationChassis FindbyChassisSession (int chassisId, int allocationSessionId)
        {
            return this.FirstOrDefault(e => e.ChassisId == chassisId && e.AllocationSessionId == allocationSessionId);
        }


        /// <summary>
        /// The sum of SessionDistance over all records, or 0 for an empty list. For example,
        /// sessions of 12.5 and 30 give 42.5.
        /// </summary>
        public float DistanceRecorded
        {
            get
            {
                return this.Sum(e => e.SessionDistance);
            }
        }

        public EventAllocationChassisList()
        {
        }

        public EventAllocationChassisList(IEnumerable<EventAllocationChassis> items) : base(items)
        {
        }

        /// <summary>
        /// Returns null when no chassis record matches or when the item has no option-0 allocation.
        /// The first call for a record triggers its lazy component load.
        /// </summary>
        public EventAllocationComponent FindAllocation(CalendarEvent calendarEvent, Location chassis, AllocationSession session, AllocationItem allocationItem)
        {
            EventAllocationChassis allocation = Find(calendarEvent, chassis, session);
			if (allocation != null)
			{
				// The planned allocation (option 0) of the item.
				return allocation.AllocationComponents.FindByAllocationItemId(allocationItem.Id).Primary;
			}
            return null;
        }
            
        /// <summary>
        /// Both GetAll overloads map rows with FromData, the same way FromTable does. They differ
        /// only in whether the provider filters by a date range or by a single event.
        /// </summary>
        public static EventAllocationChassisList GetAll(BuildTemplate buildTemplate, DateTime startDate, DateTime endDate, Location chassis, bool includeSpares)
        {
            EventAllocationChassisList result = new();

            DataTable table = new LifeCheckDataProvider().EnumerateEventAllocationChassis(buildTemplate, startDate, endDate, chassis, includeSpares);
            foreach (DataRow row in table.Rows)
            {
                result.Add(EventAllocationChassis.FromData(row));
            }

            return result;
        }

        public static EventAllocationChassisList GetAll(BuildTemplate buildTemplate, CalendarEvent calendarEvent, Location chassis, bool includeSpares)
        {
            EventAllocationChassisList result = new();

            DataTable table = new LifeCheckDataProvider().EnumerateEventAllocationChassis(buildTemplate, calendarEvent, chassis, includeSpares);
            foreach (DataRow row in table.Rows)
            {
                result.Add(EventAllocationChassis.FromData(row));
            }

            return result;
        }

        /// <summary>
        /// Deletes each record from storage but leaves the objects in this list.
        /// </summary>
        public void DeleteAllAllocations()
        {
            foreach (EventAllocationChassis allocationChassis in this)
            {
                allocationChassis.Delete();
            }
        }

        /// <summary>
        /// Finds the owning record by the component's EventAllocationChassisId, and does nothing if
        /// this list does not contain it.
        /// </summary>
        public void DeleteAllocation(EventAllocationComponent eventAllocationComponent)
        {
            EventAllocationChassis eac = Find(eventAllocationComponent.EventAllocationChassisId);
            eac?.DeleteAllocation(eventAllocationComponent);
        }

        /// <summary>
        /// Clears the lazy caches of every record in the list.
        /// </summary>
        public void Reset()
        {
            foreach (EventAllocationChassis eac in this)
            {
                eac.Reset();
            }
        }
        
        public static EventAllocationChassisList FromTable(DataTable table)
        {
            EventAllocationChassisList result = new();
            
            foreach (DataRow row in table.Rows)
            {
                result.Add(EventAllocationChassis.FromData(row));
            }

            return result;
        }

    }
}
