/*
 * Adds a static query to the partial Faults list that passes every filter unchanged to
 * EnumerateFaults. Trailing arguments left out default to including closed faults and closed
 * children, with no part number filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    public partial class Faults : List<Fault>
    {

        public static Faults GetAll(EventName eventName, Location chassis, string team, string chassisType, FaultPriority priority, FaultStatus status, Person createdBy, Person assignedTo, DateTime? afterDate, DateTime? beforeDate,  bool showOpen, bool showClosed = true, bool showClosedChildren = true, string partNumber = null)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.EnumerateFaults(eventName, chassis, team, chassisType, priority, status, createdBy, assignedTo, afterDate, beforeDate, showOpen, showClosed, showClosedChildren, partNumber);
        }
    }


}
