/*
 * Builds an event allocation component from its linked records, records which component was
 * fitted, and gets a forecast distance from LifeCheckDataAccess.
 */
using System;
using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public partial class EventAllocationComponent
    {

        /// <summary>
        /// A null component or driver is stored as id 0.
        /// </summary>
        public EventAllocationComponent(EventAllocationChassis eventAllocationChassis, AllocationItem allocationItem, Component component, Driver driver) 
            : this()
        {
            EventAllocationChassisId |= eventAllocationChassis.Id;
            AllocationItemId = allocationItem.Id;
            AllocatedComponentId = component == null ? 0 : component.Id;
            FittedComponentId = 0;
            DriverId = driver == null ? 0: driver.Id;
        }

        /// <summary>
        /// Without an argument the fitted id copies the allocated one: allocated 42 gives fitted
        /// 42, while passing 7 gives 7. The record is then saved.
        /// </summary>
        public void ConfirmAllocation(int? fittedComponentId = null)
        {
            FittedComponentId = fittedComponentId.HasValue ? fittedComponentId.Value : AllocatedComponentId;
            Update();
        }

        public static float ForecastDistanceTo(Component forComponent, DateTime beforeDate)
        {
            return new LifeCheckDataAccess().EventAllocationForecastDistance(forComponent, beforeDate);
        }
    }
}
