/*
 * Holds one calendar event: its times, category and text, plus integer ids linking it to a chassis
 * history, circuit, session and department. Each linked object is loaded on first access through
 * its getter and cached in a private field. The id setters clear that cache so the next read loads
 * the object for the new id. An id of 0 means no link, and the getters then return null. FromData
 * builds an event from a database row, while Add, Update, Delete and the static lookups each
 * create a new LifeCheckDataProvider and pass the work to it.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
	public class CalendarEvent
	{
		public enum EVENTTYPE
		{
			Race = 0,
			Practice = 1,
			Qualifying = 2,
			Testing = 3,
			Meeting = 4,
			Other = 5,
			Lifed = 6
		}

		private int _chassisHistory_id;
		private int _circuit_id;
		private int _session_id;
		private int _department_id;
		private ChassisHistory _chassisHistory;
		private Circuit _circuit;
		private Session _session;
		private Department _department;

		/// <summary>
		/// Maps each category to a fixed HTML colour. Other, and any integer outside the enum that
		/// FromData may cast in, give Color.Empty.
		/// </summary>
		public Color CategoryColor
		{
			get
			{
				switch (Category)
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
                    default:
					    return Color.Empty;
				}
			}
		}

		public int Id
		{
			get;
			set;
		}

		public DateTime StartDateTime
		{
			get;
			set;
		}

		public DateTime EndDateTime
		{
			get;
			set;
		}

        public EVENTTYPE Category //network event category
		{
			get;
			set;
		}

        public int ChassisHistoryId //LifeCheck database link, not supported in the network calendar
        {
            get
            {
                return _chassisHistory_id;
            }

            // Writing an id also drops the cached object, so ChassisHistory reloads on its next
            // read instead of returning the object for the old id. CircuitId, SessionID and
            // DepartmentID follow the same pattern.
            set
            {
                _chassisHistory_id = value;
                _chassisHistory = null;
            }
        }

        public int CircuitId //LifeCheck database link
		{
            get
            {
                return _circuit_id;
            }

            set
            {
                _circuit_id = value;
                _circuit = null;
            }
        }

        public int SessionID //LifeCheck Database Link
		{
            get
            {
                return _session_id;
            }

            set
            {
                _session_id = value;
                _session = null;
            }
        }

        public string Subject //network event subject
		{
			get;
			set;
		}

		/// <summary>
		/// A check mark is prepended when the event has a non-zero chassis history id, e.g. "✔ Race
		/// 1" for subject "Race 1".
		/// </summary>
		public string SubjectStatus
		{
			get
			{
                if (_chassisHistory_id != 0)
                {
					return "✔ " + Subject;
                }
				return Subject;
			}
		}

		public string Description //network event description
		{
			get;
			set;
		}

		public bool AllDayEvent //network events all day
		{
			get;
			set;
		}

		public bool AllocationEvent //is network event an allocation event
		{
			get;
			set;
		}

		public float Distance //race distance, not supported in the network calendar
		{
			get;
			set;
		}

		public int DepartmentID //non-network event, allocation event department
		{
            get
            {
                return _department_id;
            }

            set
            {
                _department_id = value;
                _department = null;
            }
		}

        public int RaceFormulaId //LifeCheck Database Link
        {
            get;
            set;
        }

        public string StartTimeZoneName //Not supported on network, time zone information
		{
			get;
			set;
		}

		public string EndTimeZoneName //not supported on network, time zone information
		{
			get;
			set;
		}

		public ChassisHistory ChassisHistory
        {
            get
            {
		        // Loads only when an id is set and nothing is cached yet; with id 0 the result is
		        // null. If GetDetails returns null, the lookup is repeated on each read.
		        if (_chassisHistory_id != 0 && _chassisHistory == null)
                {
			        _chassisHistory = ChassisHistory.GetDetails(_chassisHistory_id);
		        }
		        return _chassisHistory;
	        }
        }		

		public Circuit GetCircuit
        {
            get
            {
		        if (_circuit_id != 0 && _circuit == null)
                {
			        _circuit = Circuit.Find(_circuit_id);
		        }
		        return _circuit;
	        }
        }

		public Session GetSession
        {
            get
            {
		        if (_session_id != 0 && _session == null)
                {
			        _session = Session.Find(_session_id);
		        }
		        return _session;
	        }
        }

		public Department GetDepartment
        {
            get
            {
		        if (_department_id != 0 && _department == null)
                {
			        _department = Department.GetDepartment(_department_id);
		        }
		        return _department;
	        }
        }

		public byte[] AllProperties
		{
			get;
			set;
		}

		/// <summary>
		/// Built as Subject, an empty line, a location line, then Description. The location line is
		/// "CircuitName \ SessionName" when both ids are set, and only the one name when only one
		/// id is set. It is left out when both ids are 0.
		/// </summary>
		public string Tooltip //Formatted string from Subject, circuit name, session and description
        {
            get
            {
		        StringBuilder sbTooltip = new StringBuilder();
		        sbTooltip.AppendLine(Subject);
		        sbTooltip.AppendLine("");
		        if (_circuit_id != 0 && _session_id != 0)
                {
			        sbTooltip.AppendLine(GetCircuit.Name + " \\ " + GetSession.Name);
		        }
                else if(_circuit_id != 0)
                {
			        sbTooltip.AppendLine(GetCircuit.Name);
		        }
                else if(_session_id != 0)
                {
			        sbTooltip.AppendLine(GetSession.Name);
		        }
		        sbTooltip.AppendLine(Description);
		        return sbTooltip.ToString();
	        }
        }

		public override string ToString()
		{
			return Subject + "  [" + StartDateTime.ToShortDateString() + " - " + EndDateTime.ToShortDateString() + "]";
		}

        /// <summary>
        /// New events start with Id 0 (not yet stored), both dates at DateTime's zero-tick value,
        /// category Race and all link ids 0.
        /// </summary>
        public CalendarEvent()
        {
		    Id = 0;
		    StartDateTime = new DateTime(0);
		    EndDateTime = new DateTime(0);
		    Category = EVENTTYPE.Race;
		    _chassisHistory_id = 0;
		    _circuit_id = 0;
		    _session_id = 0;
		    _department_id = 0;
		    Distance = 0;
		    Subject = "";
		    Description = "";
		    AllDayEvent = false;
		    AllocationEvent = false;
		    StartTimeZoneName = "(GMT) Greenwich Mean Time : Dublin, Edinburgh, Lisbon, London";
		    EndTimeZoneName = "(GMT) Greenwich Mean Time : Dublin, Edinburgh, Lisbon, London";
		    AllProperties = null;
            RaceFormulaId = 0;
        }

        public CalendarEvent(string subject) : this()
		{
			Subject = subject;
		}

		/// <summary>
		/// The link ids are written straight to the private fields; a new object has no cached
		/// links, so nothing needs clearing. Category is a plain cast, so a stored number outside
		/// the enum is kept as that number, and CategoryColor gives Color.Empty for it.
		/// </summary>
		static public CalendarEvent FromData(System.Data.DataRow row)
		{
			return new CalendarEvent
			{
				Id = Utility.GetDataColumnValueAsInt(row, "ievent_id", 0),
				StartDateTime = Utility.GetDataColumnValueAsDate(row, "ievent_start_datetime"),
				EndDateTime = Utility.GetDataColumnValueAsDate(row, "ievent_end_datetime"),
				Category = (EVENTTYPE)(Utility.GetDataColumnValueAsInt(row, "ievent_category", 0)),
				_chassisHistory_id = Utility.GetDataColumnValueAsInt(row, "ichassishistory_id", 0),
				_circuit_id = Utility.GetDataColumnValueAsInt(row, "icircuit_id", 0),
				_session_id = Utility.GetDataColumnValueAsInt(row, "isession_id", 0),
				_department_id = Utility.GetDataColumnValueAsInt(row, "idepartment_id", 0),
				Subject = Utility.GetDataColumnValueAsString(row, "ievent_subject"),
				Description = Utility.GetDataColumnValueAsString(row, "ievent_description"),
				AllDayEvent = Utility.GetDataColumnValueAsBool(row, "ievent_allday", false),
				AllocationEvent = Utility.GetDataColumnValueAsBool(row, "ievent_allocation", false),
				Distance = Utility.GetDataColumnValueAsFloat(row, "ievent_distance", 0),
				StartTimeZoneName = Utility.GetDataColumnValueAsString(row, "ievent_start_timezone"),
				EndTimeZoneName = Utility.GetDataColumnValueAsString(row, "ievent_end_timezone"),
                RaceFormulaId = Utility.GetDataColumnValueAsInt(row, "iraceformula_id", 0)
			};
		}

		static public CalendarEvent Get(int id)
		{
			return new LifeCheckDataProvider().CalendarEventFind(id);
		}

		public CalendarEvent(CalendarEvent other):this()
		{
			Initialize(other);
		}

		/// <summary>
		/// Copies every stored value except AllProperties, which keeps its current value (null when
		/// reached through the copy constructor).
		/// </summary>
		public void Initialize(CalendarEvent other)
		{
			Id = other.Id;
			StartDateTime = other.StartDateTime;
			EndDateTime = other.EndDateTime;
			Category = other.Category;
			ChassisHistoryId = other.ChassisHistoryId;
			_circuit_id = other.CircuitId;
			_session_id = other.SessionID;
			_department_id = other.DepartmentID;
			Subject = other.Subject;
			Description = other.Description;
			AllDayEvent = other.AllDayEvent;
			AllocationEvent = other.AllocationEvent;
			Distance = other.Distance;
			StartTimeZoneName = other.StartTimeZoneName;
			EndTimeZoneName = other.EndTimeZoneName;
            RaceFormulaId = other.RaceFormulaId;
		}

		/// <summary>
		/// Add and Update call each other based on Id. Add with a non-zero Id saves through Update,
		/// and Update with Id 0 inserts through Add, so either can be called for a new or a stored
		/// event without looping. Add stores the id returned by the provider.
		/// </summary>
		public void Add()
		{
			if (Id != 0)
			{
				Update();
				return;
			}

			Id = new LifeCheckDataProvider().CalendarEventAdd(this);
		}

		public void Update()
		{
			if (Id == 0)
			{
				Add();
				return;
			}

			new LifeCheckDataProvider().CalendarEventUpdate(this);
		}

		/// <summary>
		/// Before deleting, looks up the allocation records linked to this event. If there are any,
		/// the user is asked to confirm, with No as the default button; answering No returns false
		/// and nothing is deleted. With no linked records, the event is deleted without a prompt
		/// and true is returned.
		/// </summary>
		public bool Delete()
		{
			var raceAllocations = EventAllocationChassisList.GetAll((BuildTemplate)null, this, (Location)null, true);
			if (raceAllocations.Count != 0 && System.Windows.Forms.MessageBox.Show(string.Format("This event is linked to {0} Event Allocation records.  If you continue, these records will be deleted and cannot be recovered!\n\nAre you sure you want to do this?", raceAllocations.Count),
						"Event Referenced", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
			{
				return false;
			}

			new LifeCheckDataProvider().CalendarEventDelete(this);
			return true;
		}

		/// <summary>
		/// Both lookups pass the allocation filter and race formula id to the provider, which
		/// decides which event counts as last or next.
		/// </summary>
		static public CalendarEvent GetLast(bool allocationOnly, int raceFormulaId)
		{
			return new LifeCheckDataProvider().CalendarEventGetLast(allocationOnly, raceFormulaId);
		}

		static public CalendarEvent GetNext(bool allocationOnly, int raceFormulaId)
		{
			return new LifeCheckDataProvider().CalendarEventGetNext(allocationOnly, raceFormulaId);
		}
	}
}
