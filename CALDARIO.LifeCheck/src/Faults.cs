/*
 * A list of faults with lookup by id. Its static entry points ask LifeCheckDataProvider for
 * filtered fault lists, distinct chassis attribute values or a per-part table. FromTable turns
 * each row into a Fault through Fault.FromData, so loaded faults start with no pending changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    public partial class Faults : List<Fault>
    {

        #region Public Functions

        /// <summary>
        /// Returns the first fault with the Id, or null if none matches.
        /// </summary>
        public Fault Find(int id) { return this.FirstOrDefault(Fault => Fault.Id == id); }

        #endregion

        #region Static Functions

        public static Faults FindAll(string searchString)
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            return ldp.FindFaults(searchString);
        }

        /// <summary>
        /// Filters only by event. Every other filter is passed as null, and open faults, closed
        /// faults and closed children are all included.
        /// </summary>
        public static Faults GetAll(EventName eventName)
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            return ldp.EnumerateFaults(eventName, null, null, null, null, null, null, null, null, null, null, null, true, true, true, null);
        }

        /// <summary>
        /// Passes each argument to the provider's EnumerateFaults in the same order.
        /// </summary>
        public static Faults GetAll(EventName eventName, Location chassis, string team, string chassisType, FaultPriority priority, FaultStatus status,
                                    FaultArea area, Person createdBy, Person assignedTo, Person responsible, DateTime? afterDate, DateTime? beforeDate,
                                    bool showOpen, bool showClosed, bool showClosedChildren, string partNumber)
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            return ldp.EnumerateFaults(eventName, chassis, team, chassisType, priority, status, area, createdBy, assignedTo, responsible,
                                       afterDate, beforeDate, showOpen, showClosed, showClosedChildren, partNumber);
        }

        public static Faults GetAll(Part forPart)
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            return ldp.EnumerateFaults(forPart);
        }

        public static Faults GetAll(Component forComponent)
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            return ldp.EnumerateFaults(forComponent);
        }

        public static List<string> GetDistinctChassisAttribute5()
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            return ldp.GetDistinctChassisAttribute5();
        }

        public static List<string> GetDistinctChassisAttribute6()
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            return ldp.GetDistinctChassisAttribute6();
        }

        public static System.Data.DataTable GetFaultsPerPart(bool includeClosed)
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            return ldp.FaultsByPart(includeClosed);
        }

        /// <summary>
        /// Rows keep their table order, and an empty table gives an empty list.
        /// </summary>
        public static Faults FromTable(System.Data.DataTable table)
        {
            Faults tmp = new Faults();

            foreach (System.Data.DataRow row in table.Rows)
            {
                tmp.Add(Fault.FromData(row));
            }
            return tmp;
        }

        #endregion

    }
}
