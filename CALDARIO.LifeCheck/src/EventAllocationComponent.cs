/*
 * Represents one component allocated to an item slot of a chassis allocation, plus a list type for
 * picking out the primary entry and the options and for loading sets from the data provider.
 * Option 0 is the planned allocation; higher options are alternatives. The allocated component is
 * the plan, and copying its Id into FittedComponentId confirms it as fitted. The component, the
 * fitted component and the parent chassis record are loaded lazily from their Ids and cached, and
 * changing either component Id through its setter drops that cache. Add and Update route to each
 * other depending on whether Id is zero, and LifeCheckDataProvider does all storage.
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
    public partial class EventAllocationComponent
    {
        /// <summary>
        /// Backing fields for the two component Ids, kept separate so that their setters can
        /// invalidate _component and _fittedComponent.
        /// </summary>
        private int _allocatedComponentId, _fittedComponentId;
        private Component _component, _fittedComponent;
        private EventAllocationChassis _eac;

        public int Id { get; set; }
        public int EventAllocationChassisId { get; set; }
        public int AllocationItemId { get; set; }
        public int Option { get; set; }
        /// <summary>
        /// Setting this Id clears the cached Component, so the next AllocatedComponent read loads
        /// the new one.
        /// </summary>
        public int AllocatedComponentId
        {
            get => _allocatedComponentId;
            set
            {
                _allocatedComponentId = value;
                _component = null;
            }
        }
        public int FittedComponentId
        {
            get => _fittedComponentId;
            set
            {
                _fittedComponentId = value;
                _fittedComponent = null;
            }
        }
        /// <summary>
        /// True once a fitted component is recorded, for example after ConfirmAllocation(true). It
        /// is derived from FittedComponentId and never stored separately.
        /// </summary>
        public bool Confirmed { get => FittedComponentId != 0; }
        public int DriverId { get; set; }
        public int AllocationStatusId { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Loads by AllocatedComponentId on first read. The setter records the component's Id, or 0
        /// for null, through the Id setter.
        /// </summary>
        public Component AllocatedComponent
		{
            get
            {
				_component ??= Component.Find(AllocatedComponentId, false);
				return _component;
            }
            set
            {
                _component = value;
                AllocatedComponentId = _component == null ? 0 : _component.Id;
            }
        }

        /// <summary>
        /// Returns null without any lookup while FittedComponentId is 0, so an unconfirmed
        /// allocation costs no query.
        /// </summary>
        public Component FittedComponent
        {
            get
            {
                if(_fittedComponent == null && _fittedComponentId != 0)
                {
					_fittedComponent = Component.Find(FittedComponentId, false);
                }
				return _fittedComponent;
            }
        }

        /// <summary>
        /// Loaded once per object. Calling Reset on the chassis record does not clear this cache.
        /// </summary>
        public EventAllocationChassis EventAllocationChassis
        {
            get
            {
                _eac ??= EventAllocationChassis.Get(EventAllocationChassisId);
                return _eac;
            }
        }

        /// <summary>
        /// Looked up on every read, with no cache.
        /// </summary>
        public AllocationStatus AllocationStatus
        {
            get { return AllocationStatus.Find(AllocationStatusId); }
        }

        /// <summary>
        /// FromData does not read MileageDelta or CheckMileageDelta from rows. Both start at zero,
        /// and only the copy constructor carries them over.
        /// </summary>
        public float MileageDelta { get; set; }
        public float CheckMileageDelta { get; set; }
        
        /// <summary>
        /// Protected, so outside code builds allocations through the public constructor, FromData
        /// or the copy constructor.
        /// </summary>
        protected EventAllocationComponent()
        {
            Id = EventAllocationChassisId = AllocationItemId = AllocatedComponentId = DriverId = AllocationStatusId = 0;
            Notes = string.Empty;
            Option = 0;
            MileageDelta = 0;
            CheckMileageDelta = 0;
        }

        public EventAllocationComponent(EventAllocationChassis eventAllocationChassis, AllocationItem allocationItem, Component component, Driver driver, int option) : this()
        {
            // The chained constructor leaves this field at zero, so the OR yields
            // eventAllocationChassis.Id unchanged (for example, 0 | 17 = 17).
            EventAllocationChassisId |= eventAllocationChassis.Id;
            AllocationItemId = allocationItem.Id;
            // A null component or driver stores 0. The fitted component always starts unset, so a
            // new allocation is unconfirmed.
            AllocatedComponentId = component == null ? 0 : component.Id;
            FittedComponentId = 0;
            DriverId = driver == null ? 0 : driver.Id;
            Option = option;
        }

        /// <summary>
        /// Sets the component Ids through their setters, which also leaves both component caches
        /// empty.
        /// </summary>
        public static EventAllocationComponent FromData(DataRow dataRow)
        {
            return new EventAllocationComponent
            {
                Id = dataRow.GetDataColumnValueAsInt("ieventallocationcomponent_id"),
                EventAllocationChassisId = dataRow.GetDataColumnValueAsInt("ieventallocationchassis_id"),
                AllocationItemId = dataRow.GetDataColumnValueAsInt("iallocationitem_id"),
                AllocatedComponentId = dataRow.GetDataColumnValueAsInt("icomponent_allocated_id"),
				FittedComponentId = dataRow.GetDataColumnValueAsInt("icomponent_fitted_id"),
                DriverId = dataRow.GetDataColumnValueAsInt("idriver_id"),
                AllocationStatusId = dataRow.GetDataColumnValueAsInt("iallocationstatus_id"),
                Notes = dataRow.GetDataColumnValueAsString("ieventallocationcomponent_notes"),
                Option = dataRow.GetDataColumnValueAsInt("ieventallocationcomponent_option"),
            };
        }


        /// <summary>
        /// Copies the stored values and the two mileage deltas. Cached objects are not copied and
        /// reload on demand.
        /// </summary>
        public EventAllocationComponent(EventAllocationComponent other)
        {
            Id = other.Id;
            EventAllocationChassisId = other.EventAllocationChassisId;
            AllocationItemId = other.AllocationItemId;
            AllocatedComponentId = other.AllocatedComponentId;
			FittedComponentId = other.FittedComponentId;
            DriverId = other.DriverId;
            AllocationStatusId = other.AllocationStatusId;
            Notes = other.Notes;
            Option = other.Option;
            MileageDelta = other.MileageDelta;
            CheckMileageDelta = other.CheckMileageDelta;
        }

		/// <summary>
		/// An existing record is saved through Update. A new one takes its Id from the provider, so
		/// later calls update it.
		/// </summary>
		public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }


            Id = new LifeCheckDataProvider().EventAllocationComponentAdd(this);
        }

		/// <summary>
		/// Either method can be called whatever the record's state. Their opposite Id tests stop
		/// them from calling each other more than once.
		/// </summary>
		public void Update()
        {
			if (Id == 0)
            {
				Add();
            }
			else
            {
				new LifeCheckDataProvider().EventAllocationComponentUpdate(this);
			}
		}

		public void Delete()
        {
			new LifeCheckDataProvider().EventAllocationComponentDelete(this);			
		}

        /// <summary>
        /// Confirming copies the allocated Id into FittedComponentId and saves, but only when a
        /// component is allocated. Unconfirming saves only when a fitted Id was set. For example,
        /// with allocated 42 and fitted 0, confirm(true) sets fitted to 42 and writes;
        /// confirm(false) then writes fitted 0; a second confirm(false) does nothing.
        /// </summary>
        public void ConfirmAllocation(bool confirm)
        {
            if (confirm)
            {
                if (AllocatedComponentId != 0)
                {
                    FittedComponentId = AllocatedComponentId;
                    Update();
                }
            }
            else
            {
                if (FittedComponentId != 0)
                {
                    FittedComponentId = 0;
                    Update();
                }
            }
        }

        public static EventAllocationComponent Get(int id)
        {
			return new LifeCheckDataProvider().EventAllocationComponentGet(id);
        }

        /// <summary>
        /// Hands the forecast distance for a component before a date entirely to the data provider.
        /// </summary>
        public static float ForecastDistanceTo(int buildTemplateId, Component forComponent, DateTime beforeDate)
        {
            return new LifeCheckDataProvider().EventAllocationForecastDistance(buildTemplateId, forComponent, beforeDate);
        }

        public static EventAllocationComponent Get(int buildTemplateId, int calendarEventId, int allocationSessionId, int componentId)
        {
            return new LifeCheckDataProvider().EventAllocationComponentGet(buildTemplateId, calendarEventId, allocationSessionId, componentId);
        }
        
        /// <summary>
        /// Deletes by Id without needing a loaded object.
        /// </summary>
        public static void Delete(int id)
        {
            new LifeCheckDataProvider().EventAllocationComponentDelete(id);
        }
    }
    
    public class EventAllocationComponents : List<EventAllocationComponent>
    {

        /// <summary>
        /// The first entry with Option 0, or null when there is none. When there are several, list
        /// order decides.
        /// </summary>
        public EventAllocationComponent Primary
        {
            get
            {
                return this.FirstOrDefault(i => i.Option == 0);
            }
        }

        /// <summary>
        /// A new list holding the same objects that have Option above 0, in list order. Negative
        /// options appear in neither Primary nor Options.
        /// </summary>
        public EventAllocationComponents Options
        {
            get
            {
                return new EventAllocationComponents(this.Where(item => item.Option > 0));
            }
        }

        public EventAllocationComponents()
        {
        }

        /// <summary>
        /// Throws ArgumentNullException for a null sequence rather than producing an empty list.
        /// </summary>
        public EventAllocationComponents(IEnumerable<EventAllocationComponent> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }
            AddRange(items);
        }

        /// <summary>
        /// Returns a new list, possibly empty but never null.
        /// </summary>
        public EventAllocationComponents FindByAllocationItemId(int allocationItemId)
        {
                EventAllocationComponents result = new();

                result.AddRange(this.Where(eac => eac.AllocationItemId == allocationItemId).ToList());

                return result;
        }

        public EventAllocationComponent Find(int Id)
        {
            return this.FirstOrDefault(EventAllocationComponent => EventAllocationComponent.Id == Id);
        }

        public static EventAllocationComponents GetAll(BuildTemplate buildTemplate, EventAllocationChassis forAllocationChassis, bool includeOptions)
        {
            return EventAllocationComponents.FromTable(
                new LifeCheckDataProvider().EnumerateEventAllocationComponents(buildTemplate, forAllocationChassis, includeOptions));
        }

        public static EventAllocationComponents GetAll(BuildTemplate buildTemplate, LocationList forChassis, CalendarEventList forEvents, AllocationStatuses forStatuses)
        {
            return EventAllocationComponents.FromTable(
                new LifeCheckDataProvider().EnumerateEventAllocationComponents(buildTemplate, forChassis, forEvents, forStatuses));
        }

        public static EventAllocationComponents GetAllocationsForEvent (BuildTemplate buildTemplate, CalendarEvent calendarEvent)
        {

            return new LifeCheckDataProvider().GetAllocationsForEvent(buildTemplate, calendarEvent);

        }

        public static EventAllocationComponents GetFutureAllocations(int buildTemplateId, int chassisId, int componentId, int eventId, int sessionId)
        {

            return new LifeCheckDataProvider().GetFutureAllocations(buildTemplateId, chassisId, componentId, eventId, sessionId);

        }

        public static EventAllocationComponents FromTable(DataTable table)
        {
            EventAllocationComponents result = new();

            foreach (DataRow row in table.Rows)
            {
                result.Add(EventAllocationComponent.FromData(row));
            }

            return result;
        }

        /// <summary>
        /// Returns both the component allocations and the chassis records from a single provider
        /// call, as a tuple.
        /// </summary>
        public static (EventAllocationComponents allocationComponents, EventAllocationChassisList allocationChassisList) GetAllToClone(int buildTemplateId, int raceFormulaId)
        {
            return new LifeCheckDataProvider().GetAllAllocationsToClone(buildTemplateId, raceFormulaId);
        }
    }


}
