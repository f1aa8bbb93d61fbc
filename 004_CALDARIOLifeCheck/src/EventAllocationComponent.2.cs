using System;
using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// One allocated part slot on a chassis allocation: the planned component, the one actually
    /// fitted, driver, status and notes.
    /// </summary>
    public class EventAllocationComponent
    {
        private int _allocatedComponentId;
        private int _fittedComponentId;

        public int Id { get; private set; }
        public int EventAllocationChassisId { get; private set; }
        public int AllocationItemId { get; set; }

        public int AllocatedComponentId
        {
            get => _allocatedComponentId;
            // Setting the id clears the cached component so the next read loads the new one.
            set
            {
                _allocatedComponentId = value;
                _component = null;
            }
        }

        public int FittedComponentId
        {
            get => _fittedComponentId;
            // Clearing the cache here keeps FittedComponent consistent with the id.
            set
            {
                _fittedComponentId = value;
                _fittedComponent = null;
            }
        }

        public int DriverId { get; set; }
        public int AllocationStatusId { get; set; }
        public string Notes { get; set; }

        private Component _component;
        public Component AllocatedComponent { 
            get 
            {
                // Unlike FittedComponent, this looks up even when the id is 0.
                if(_component == null) {
                    _component = Component.Find(AllocatedComponentId);
                }
                return _component;
            } 
        }

        private Component _fittedComponent;
        public Component FittedComponent { 
            get 
            {
                // An id of 0 means nothing fitted, so null is returned without a lookup.
                if((_fittedComponent == null) && (_fittedComponentId != 0))
                    _fittedComponent = Component.Find(FittedComponentId);
                return _fittedComponent;
            } 
        }

        EventAllocationChassis _eac;
        public EventAllocationChassis EventAllocationChassis {
            get {
                if (_eac == null)
                    _eac = CALDARIO.LifeCheck.EventAllocationChassis.Get(EventAllocationChassisId);

                return _eac;
            }
        }

        /// <summary>
        /// Not cached: every read queries the data layer.
        /// </summary>
        public AllocationStatus AllocationStatus { 
            get 
            {
                return CALDARIO.LifeCheck.AllocationStatus.Find(AllocationStatusId);
            }
        }

        /// <summary>
        /// Protected so outside callers build through the public constructor or FromData.
        /// </summary>
        protected EventAllocationComponent()
        {
            Id = 0;
            AllocationStatusId = DriverId = AllocatedComponentId = EventAllocationChassisId = AllocationItemId = 0;
            Notes = string.Empty;
        }

        public EventAllocationComponent(EventAllocationChassis eventAllocationChassis, AllocationItem allocationItem, Component component, Driver driver) 
            : this()
        {
            // Uses bitwise OR; since the parameterless constructor has already set the field to 0,
            // the result is the chassis id.
            EventAllocationChassisId |= eventAllocationChassis.Id;
            AllocationItemId = allocationItem.Id;
            // A null component or driver is stored as id 0.
            AllocatedComponentId = component == null ? 0 : component.Id;
            // Nothing is fitted yet when an allocation is first created.
            FittedComponentId = 0;
            DriverId = driver == null ? 0: driver.Id;
        }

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
                    Notes = dataRow.GetDataColumnValueAsString("ieventallocationcomponent_notes")
                };
        }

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
        }

        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }
            Id = new LifeCheckDataAccess().EventAllocationComponentAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }
            new LifeCheckDataAccess().EventAllocationComponentUpdate(this);
        }

        public void Delete()
        {
            new LifeCheckDataAccess().EventAllocationComponentDelete(this);
        }

        /// <summary>
        /// Null means the allocated component was fitted; otherwise the given id is recorded. The
        /// record is then saved straight away.
        /// </summary>
        public void ConfirmAllocation(int? fittedComponentId)
        {
            FittedComponentId = fittedComponentId.HasValue ? fittedComponentId.Value : AllocatedComponentId;
            Update();
        }

        #region Static methods

        public static EventAllocationComponent Get(int id)
        {
            return new LifeCheckDataAccess().EventAllocationComponentGet(id);
        }

        /// <summary>
        /// The forecast is computed by the data layer for the component up to beforeDate.
        /// </summary>
        public static float ForecastDistanceTo(Component forComponent, DateTime beforeDate)
        {
            return new LifeCheckDataAccess().EventAllocationForecastDistance(forComponent, beforeDate);
        }
        #endregion
    }
}
