/*
 * Represents one core of an optical fibre belonging to a component: whether it has failed and, if
 * so, how far the fault lies from each coupler, when it was reported, by whom, and under which
 * event name. Instances are built from a database row by FromData, or copied with the clone
 * constructor, and are then edited in memory. Update writes an instance back by handing the whole
 * object to LifeCheckDataProvider. Update only accepts a core that already carries a database Id.
 */
using System;
using System.Linq;
using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Reports on Optical Fibre cores in a Component
    /// </summary>
    public class OpticalFibreCore
    {
        /// <summary>
        /// Database Id of this instance
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Component Id that this core belongs to
        /// </summary>
        public int ComponentId { get; set; }

        /// <summary>
        /// Core number associated with this instance
        /// </summary>
        public int CoreNumber { get; set; }

        /// <summary>
        /// True if this instance has failed
        /// </summary>
        public bool Failed { get; set; }

        /// <summary>
        /// The effective distance from the inboard coupler to the fault
        /// </summary>
        public float FailInternalDistance { get; set; }

        /// <summary>
        /// The effective distance from the outboard coupler to the fault
        /// </summary>
        public float FailExternalDistance { get; set; }

        /// <summary>
        /// The date upon which the fault occured
        /// </summary>
        public DateTime FailDate { get; set; }

        /// <summary>
        /// Logon of user who reported the fault
        /// </summary>
        public string FailUser { get; set; }

        /// <summary>
        /// Unstructured Notes about the failure
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        /// Identifier of failure - Links to Event Table
        /// </summary>
        public string EventName { get; set; }

        /// <summary>
        /// Initialise of the OpticalFibreCore class
        /// </summary>
        public OpticalFibreCore()
        {
            // Zero is the Id of a core that has not been stored yet, and Update refuses an
            // instance with this value.
            Id = 0;
            ComponentId = 0;
            CoreNumber = 0;
            Failed = false;
            FailInternalDistance = 0.0f;
            FailExternalDistance = 0.0f;
            // FailDate starts at DateTime.MinValue and the text fields start as empty strings, so
            // a newly built core never has null text properties.
            FailDate = DateTime.MinValue;
            FailUser = String.Empty;
            Notes = String.Empty;
            EventName = String.Empty;
        }

        /// <summary>
        /// Clone Constructor
        /// </summary>
        /// <param name="other">the source instance to clone</param>
        public OpticalFibreCore(OpticalFibreCore other)
        {
            // Every property is copied one by one, and the strings are shared because they are
            // immutable. Passing null throws NullReferenceException at the first read.
            Id = other.Id;
            ComponentId = other.ComponentId;
            CoreNumber = other.CoreNumber;
            Failed = other.Failed;
            FailInternalDistance = other.FailInternalDistance;
            FailExternalDistance = other.FailExternalDistance;
            FailDate = other.FailDate;
            FailUser = other.FailUser;
            Notes = other.Notes;
            EventName = other.EventName;
        }

        /// <summary>
        /// Update this core Information
        /// </summary>
        public void Update()
        {
            // An Id of 0, as left by the default constructor, means there is no row to update, so
            // the method throws instead of writing anything.
            if (Id == 0)
            {
                throw new InvalidOperationException("Cannot update without Id.");
            }

            // A new provider is created on every call, and it receives the whole instance rather
            // than selected fields.
            var data = new LifeCheckDataProvider();
            data.OpticalFibreCoreUpdate(this);
        }

        /// <summary>
        /// Constructor using a Database Data row
        /// </summary>
        /// <param name="dataRow">Full database row</param>
        public static OpticalFibreCore FromData(DataRow dataRow)
        {
            // Both fail distances are read with the integer helper and then widened to float. A
            // core loaded here therefore always has whole-number distances; for example, a stored
            // 12 becomes 12.0f. The last argument of each integer and boolean helper call is the
            // default value given to it.
            return new OpticalFibreCore
            {
                Id = Common.Utility.GetDataColumnValueAsInt(dataRow, "iopticalfibrecore_id", 0),
                ComponentId = Common.Utility.GetDataColumnValueAsInt(dataRow, "icomponent_id", 0),
                CoreNumber = Common.Utility.GetDataColumnValueAsInt(dataRow, "iopticalfibrecore_corenumber", 0),
                Failed = Common.Utility.GetDataColumnValueAsBool(dataRow, "iopticalfibrecore_failed", false),
                FailInternalDistance =
                    Common.Utility.GetDataColumnValueAsInt(dataRow, "iopticalfibrecore_fail_distance", 0),
                FailExternalDistance =
                    Common.Utility.GetDataColumnValueAsInt(dataRow, "iopticalfibrecore_fail_exdistance", 0),
                FailDate = Common.Utility.GetDataColumnValueAsDate(dataRow, "iopticalfibrecore_fail_date"),
                FailUser = Common.Utility.GetDataColumnValueAsString(dataRow, "iopticalfibrecore_fail_user"),
                Notes = Common.Utility.GetDataColumnValueAsString(dataRow, "iopticalfibrecore_notes"),
                EventName = Common.Utility.GetDataColumnValueAsString(dataRow, "iopticalfibrecore_eventname")
            };
        }
    }
}
