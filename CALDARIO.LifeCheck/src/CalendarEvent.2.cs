using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// An event in a calendar.
    /// </summary>
    [Serializable]
    public class CalendarEvent
    {
        public int Id { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
        /// <summary>
        /// The category is cast straight from an integer column in FromData. A stored value outside
        /// EVENTTYPE falls to Color.Empty in CategoryColor.
        /// </summary>
        public EVENTTYPE Category { get; set; }

        private int _chassisHistory_id;
        private int _circuit_id;
        private int _session_id;
        private ChassisHistory _chassisHistory;
        private Circuit _circuit;
        private Session _session;
        private Department _department;

        /// <summary>
        /// Each id setter clears its cached object, so the matching getter reloads the record for
        /// the new id on next access.
        /// </summary>
        public int ChassisHistoryId
        {
            get { return _chassisHistory_id; }
            set
            {
                _chassisHistory_id = value;
                _chassisHistory = null;
            }
        }
        public int CircuitId
        {
            get { return _circuit_id; }
            set
            {
                _circuit_id = value;
                _circuit = null;
            }
        }
        public int SessionID
        {
            get { return _session_id; }
            set
            {
                _session_id = value;
                _session = null;
            }
        }
        public string Subject { get; set; }
        /// <summary>
        /// A non-zero chassis history id marks the event as linked, and a tick is shown before the
        /// subject.
        /// </summary>
        public string SubjectStatus
        {
            get
            {
                if (_chassisHistory_id == 0)
                    return Subject;//displaies normal
                else
                    return "✔ " + Subject;
            }
        }
        public string Description { get; set; }
        public bool AllDayEvent { get; set; }
        public bool AllocationEvent { get; set; }
        public float Distance { get; set; }

        public int DepartmentID
        {
            get { return _department_id; }
            set
            {
                _department_id = value;
                _department = null;
            }
        }
        public string StartTimeZoneName { get; set; }
        public string EndTimeZoneName { get; set; }

        /// <summary>
        /// Calculate the background color of this object for the selected 
        /// calendar event category.
        /// </summary>
        public Color CategoryColor
        {
            get
            {
                switch (this.Category)
                {
                    case EVENTTYPE.Meeting:
                        return ColorTranslator.FromHtml("#A6C0E1");
                    case EVENTTYPE.Other:
                        return Color.Empty;
                    case EVENTTYPE.Practice:
                        return ColorTranslator.FromHtml("#B7D0AB");
                    case EVENTTYPE.Qualifying:
                        return ColorTranslator.FromHtml("#AAAAE1");
                    case EVENTTYPE.Race:
                        return ColorTranslator.FromHtml("#DEB5C3");
                    case EVENTTYPE.Testing:
                        return ColorTranslator.FromHtml("#CCD0D5");
                    case EVENTTYPE.Lifed:
                        return ColorTranslator.FromHtml("#FFFF40");
                }
                return Color.Empty;

            }
        }

        /// <summary>
        /// The order of these members fixes the integers stored in ievent_category. Reordering or
        /// inserting members would change the meaning of existing rows.
        /// </summary>
        public enum EVENTTYPE { Race, Practice, Qualifying, Testing, Meeting, Other,Lifed }

        private int _department_id;

        /// <summary>
        /// Retrieve a the ChassisHistory record associated with this calendar event.  This record
        /// speicifes the history of a chassis when being run at a particular event.
        /// </summary>
        public ChassisHistory ChassisHistory
        {
            get
            {
                // The record is loaded lazily on first access and then cached. An id of zero
                // always yields null.
                if (_chassisHistory_id != 0 && _chassisHistory == null)
                    _chassisHistory = ChassisHistory.GetDetails(_chassisHistory_id);
                return _chassisHistory;
            }
        }

        /// <summary>
        /// Retrieve the Circuit object associated with this record.
        /// </summary>
        public Circuit GetCircuit
        {
            get
            {
                if (_circuit_id != 0 && _circuit == null)
                    _circuit = Circuit.Find(_circuit_id);
                return _circuit;
            }
        }

        /// <summary>
        /// Retrieve the session object associated with this record.
        /// </summary>
        public Session GetSession
        {
            get
            {
                if (_session_id != 0 && _session == null)
                    _session = Session.Find(_session_id);
                return _session;
            }
        }


        /// <summary>
        /// Retrieve the Department object associated with this record.
        /// </summary>
        public Department GetDepartment
        {
            get
            {
                if (_department_id != 0 && _department == null)
                    _department = Department.GetDepartment(_department_id);
                return _department;
            }
        }

        /// <summary>
        /// Retrieve all the registered properties of this calendar event encoded in one byte[].
        /// </summary>
        public byte[] AllProperties { get; set; }

        /// <summary>
        /// Retrieve all the details for this calendar event concatinated into one string.
        /// </summary>
        public string Tooltip
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(Subject);
                sb.AppendLine("");
                // Only names whose id is non-zero are looked up. A non-zero id with no matching
                // record would make the Name access throw.
                if (_circuit_id != 0 && _session_id != 0)
                {
                    sb.AppendLine(GetCircuit.Name + @" \ " + GetSession.Name);
                }
                else if (_circuit_id != 0)
                {
                    sb.AppendLine(GetCircuit.Name);
                }
                else if (_session_id != 0)
                {
                    sb.AppendLine(GetSession.Name);
                }
                sb.AppendLine(Description);
                return sb.ToString();
            }
        }

        /// <summary>
        /// Initialize a CalendarEvent to defaults.
        /// </summary>
        public CalendarEvent()
        {
            Id = 0;
            // Tick zero stands for an unset date.
            StartDateTime = new DateTime(0);
            EndDateTime = new DateTime(0);
            Category = CalendarEvent.EVENTTYPE.Race;
            _chassisHistory_id = 0; _circuit_id = 0; _session_id = 0; _department_id = 0;
            Distance = 0f;
            Subject = "";
            Description = "";
            AllDayEvent = false;
            // New events count as allocation events unless changed.
            AllocationEvent = true;
            StartTimeZoneName = "(GMT) Greenwich Mean Time : Dublin, Edinburgh, Lisbon, London"; // Default Time Zone
            EndTimeZoneName = "(GMT) Greenwich Mean Time : Dublin, Edinburgh, Lisbon, London";
            AllProperties = null;
        }

        /// <summary>
        /// Initialize a CalendarEvent setting the subject to a specific value.
        /// </summary>
        /// <param name="subject"></param>
        public CalendarEvent(string subject) : this() 
        {
            this.Subject = subject;
        }
        /// <summary>
        /// Create a CalendarEvent object from a record in an ADO.NET datatable.
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static CalendarEvent FromData(DataRow row)
        {
            // The object initializer writes the private id fields directly, which skips the
            // setters' cache clearing. This is fine on a new object. The time zone fields take
            // whatever the row holds and do not fall back to the constructor defaults.
            return new CalendarEvent()
            {
                Id = Utility.GetDataColumnValueAsInt(row, "ievent_id"),
                StartDateTime = Utility.GetDataColumnValueAsDate(row, "ievent_start_datetime"),
                EndDateTime = Utility.GetDataColumnValueAsDate(row, "ievent_end_datetime"),
                Category = (EVENTTYPE)Utility.GetDataColumnValueAsInt(row, "ievent_category"),
                _chassisHistory_id = Utility.GetDataColumnValueAsInt(row, "ichassishistory_id"),
                _circuit_id = Utility.GetDataColumnValueAsInt(row, "icircuit_id"),
                _session_id = Utility.GetDataColumnValueAsInt(row, "isession_id"),
                _department_id = Utility.GetDataColumnValueAsInt(row, "idepartment_id"),
                Subject = Utility.GetDataColumnValueAsString(row, "ievent_subject"),
                Description = Utility.GetDataColumnValueAsString(row, "ievent_description"),
                AllDayEvent = Utility.GetDataColumnValueAsBool(row, "ievent_allday"),
                AllocationEvent = Utility.GetDataColumnValueAsBool(row, "ievent_allocation"),
                Distance = Utility.GetDataColumnValueAsFloat(row, "ievent_distance"),
                StartTimeZoneName = Utility.GetDataColumnValueAsString(row, "ievent_start_timezone"),
                EndTimeZoneName = Utility.GetDataColumnValueAsString(row, "ievent_end_timezone")
            };
        }

        public static CalendarEvent Get(int id)
        {
            return new LifeCheckDataAccess().CalendarEventFind(id);
        }

        /// <summary>
        /// Initialize a CalendarEvent as a copy of another CalendarEvent
        /// </summary>
        public CalendarEvent(CalendarEvent other) : this()
        {
            // This runs after this(), so any field that Initialize does not copy keeps its
            // constructor default.
            Initialize(other);
        }

        /// <summary>
        /// Initialize this CalendarEvent as a copy of another CalendarEvent
        /// </summary>
        /// <param name="other"></param>
        public void Initialize(CalendarEvent other)
        {
            // The cached objects and AllProperties are not copied; the chassis history id is, so a
            // copy keeps its link.
            Id = other.Id;
            StartDateTime = other.StartDateTime;
            EndDateTime = other.EndDateTime;
            Category = other.Category;
            ChassisHistoryId = other.ChassisHistoryId;
            _circuit_id = other.CircuitId;
            _session_id = other.SessionID;
            this._department_id = other._department_id;
            Subject = other.Subject;
            Description = other.Description;
            AllDayEvent = other.AllDayEvent;
            AllocationEvent = other.AllocationEvent;
            Distance = other.Distance;
            this.StartTimeZoneName = other.StartTimeZoneName;
            this.EndTimeZoneName = other.EndTimeZoneName;
        }


        /// <summary>
        /// Write information about this calendar event to the database.
        /// </summary>
        public void Add()
        {
            // An Id of zero means the event is not stored yet. A non-zero Id means it is stored.
            // Add and Update hand off to each other on this rule, so neither one recurses more
            // than once.
            if (Id != 0)
            {
                Update();
                return;
            }
            // The new database id is kept, so later calls to Add or Update go to
            // CalendarEventUpdate.
            Id = new LifeCheckDataAccess().CalendarEventAdd(this);
        }

        /// <summary>
        /// Update the properties of this calendar event in the database.
        /// </summary>
        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }
            new LifeCheckDataAccess().CalendarEventUpdate(this);
        }

        /// <summary>
        /// Delete this calendar event in the database.
        /// </summary>
        public bool Delete()
        {
            // Deleting also removes the linked event allocation records, so the user is asked
            // first. The default button is No.
            EventAllocationChassisList l = EventAllocationChassisList.GetAll(this);
            if (l.Count > 0)
            {
                if (MessageBox.Show(String.Format("This event is linked to {0} Event Allocation records.  If you continue, these records will be deleted and cannot be recovered!\n\nAre you sure you want to do this?", l.Count), "Event Referenced", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return false;
            }
            // This is reached when there are no linked records or the user answered Yes. False
            // means only that the user cancelled.
            new LifeCheckDataAccess().CalendarEventDelete(this);

            return true;
        }
    }
}
