using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using Newtonsoft.Json;

using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// Faults class
	/// </summary>
	public class Fault
	{
		// member variables
		private FaultPriority _faultPriority;
		private FaultStatus _faultStatus;
		private FaultComponents _faultComponents;
		private Person _createdBy;
		private Person _assignedPerson;
		private Location _chassis;
		private int _id;
		private int _customerId;
		private int _creatorId;
		private int _chassisHistoryId;
		private int _chassisId;
		private string _faultNumber;
		private DateTime _createdOn;
		private string _title;
		private string _description;
		private int _priorityId;
		private int _statusId;
		private int _assignedToId;
		private string _creatorName;
		private string _assignedToName;
		private bool _closed;
		private DateTime _closedOn;
		private int _parentId;
		private string _rootcause;

		// properties
		public List<string> Changes { get; set; }

		/// <summary>
		/// indicates the customer which this fault is for, this is not modifiable after first creation
		/// </summary>
		public int CustomerId
		{
			get { return _customerId; }
			private set { _customerId = value; }
		}

		/// <summary>
		/// the fault id number
		/// </summary>
		public int Id
		{
			get { return _id; }
			private set { _id = value; }
		}

		/// <summary>
		/// parent fault id
		/// </summary>
		public int ParentId
		{
			get { return _parentId; }
			set
			{
				// Only an actual change is recorded. The wording uses the new value, so setting a
				// parent records "Set" and removing it records "Cleared".
				if (_parentId != value)
				{
					Changes.Add("'Parent Fault' " + (value == 0 ? "Cleared" : "Set"));
					_parentId = value;
				}
			}
		}

		/// <summary>
		/// the associated chassis history id number
		/// </summary>
		public int ChassisHistoryId
		{
			get { return _chassisHistoryId; }
			private set { _chassisHistoryId = value; }
		}

		/// <summary>
		/// the associated chassis id number
		/// </summary>
		public int ChassisId
		{
			get { return _chassisId; }
			set { _chassisId = value; }
		}

		/// <summary>
		/// the fault number
		/// </summary>
		public String FaultNumber
		{
			get { return _faultNumber; }
			private set { _faultNumber = value; }
		}

		/// <summary>
		/// date/time the fault was created
		/// </summary>
		public DateTime CreatedOn
		{
			get { return _createdOn; }
			set { _createdOn = value; }
		}

		/// <summary>
		/// fault creator id
		/// </summary>
		public int CreatorId
		{
			get { return _creatorId; }
			private set { _creatorId = value; }
		}

		/// <summary>
		/// fault creator name (from join query)
		/// </summary>
		public String CreatorName
		{
			get { return _creatorName; }
			private set { _creatorName = value; }
		}

		/// <summary>
		/// fault assignee name (from join query)
		/// </summary>
		public String AssignedToName
		{
			get { return _assignedToName; }
			private set { _assignedToName = value; }
		}

		/// <summary>
		/// snapshot of associated chassis attribute 1
		/// </summary>
		public String ChassisAttribute1 { get; set; }

		/// <summary>
		/// snapshot of associated chassis attribute 2
		/// </summary>
		public String ChassisAttribute2 { get; set; }

		/// <summary>
		/// snapshot of associated chassis attribute 3
		/// </summary>
		public String ChassisAttribute3 { get; set; }

		/// <summary>
		/// snapshot of associated chassis attribute 4
		/// </summary>
		public String ChassisAttribute4 { get; set; }

		/// <summary>
		/// snapshot of associated chassis attribute 5
		/// </summary>
		public String ChassisAttribute5 { get; set; }

		/// <summary>
		/// snapshot of associated chassis attribute 6
		/// </summary>
		public String ChassisAttribute6 { get; set; }

		/// <summary>
		/// fault title
		/// </summary>
		public String Title
		{
			get { return _title; }
			set
			{
				if (_title != value)
				{
					Changes.Add("'Title' Changed to '" + value + "'");
					_title = value;
				}
			}
		}

		/// <summary>
		/// fault description
		/// </summary>
		public String Description
		{
			get { return _description; }
			set
			{
				if (_description != value)
				{
					Changes.Add("'Description' Changed to '" + value + "'");
					_description = value;
				}
			}
		}

		/// <summary>
		/// fault priority id
		/// </summary>
		public int FaultPriorityId
		{
			get { return _priorityId; }
			set
			{
				if (_priorityId != value)
				{
					// A change away from 0 is not recorded, so the first priority set on a new
					// fault adds no history text.
					if (_priorityId != 0)
					{
						// Both names are looked up before the field changes: the getter still
						// returns the old cached priority, and the new one is fetched by id.
						FaultPriority newPriority = FaultPriority.GetDetails(value);
						Changes.Add("'Priority' Changed from '" + FaultPriority.Name + "' to '" + newPriority.Name + "'");
					}
					_priorityId = value;
					// Clears the cached priority so the next read loads the new one.
					_faultPriority = null;
				}
			}
		}

		/// <summary>
		/// fault status id
		/// </summary>
		public int FaultStatusId
		{
			get { return _statusId; }
			set
			{
				if (_statusId != value)
				{
					if (_statusId != 0)
					{
						FaultStatus newStatus = FaultStatus.GetDetails(value);
						Changes.Add("'Status' Changed from '" + FaultStatus.Name + "' to '" + newStatus.Name + "'");
					}
					// As with the priority, the cached status is cleared so the next read loads
					// the new one.
					_statusId = value;
					_faultStatus = null;
				}
			}
		}

		/// <summary>
		/// assigned to id
		/// </summary>
		public int AssignedToId
		{
			get { return _assignedToId; }
			private set
			{
				if (_assignedToId != value)
				{
					// Both names are looked up before the field changes, so AssignedTo still
					// returns the previous person for the old name.
					Person newPerson = Person.GetById(value);
					string oldPersonStr = _assignedToId == 0 ? "<Unassigned>" : AssignedTo.Name;
					string newPersonStr = newPerson == null ? "<Unassigned>" : newPerson.Name;
					Changes.Add("'Assignee' Changed from '" + oldPersonStr + "' to '" + newPersonStr + "'");
					_assignedToId = value;
					_assignedPerson = null;
				}
			}
		}

		/// <summary>
		/// date/time fault was closed
		/// </summary>
		public DateTime ClosedOn
		{
			get { return _closedOn; }
		}

		/// <summary>
		/// indicates whether the fault is closed
		/// </summary>
		public bool IsClosed
		{
			get { return _closed; }
		}

		/// <summary>
		/// fault root cause
		/// </summary>
		public String RootCause
		{
			get { return _rootcause; }
		}

		[JsonIgnore]
		public ChassisHistory ChassisHistory
		{
			get
			{
				// A new object is fetched from the database on every read; it is not cached.
				if (ChassisHistoryId != 0)
				{
					return ChassisHistory.GetDetails(ChassisHistoryId);
				}
				return null;
			}
		}

		[JsonIgnore]
		public Person CreatedBy
		{
			get
			{
				if (_createdBy == null)
				{
					_createdBy = Person.GetById(CreatorId);
				}
				return _createdBy;
			}
		}

		[JsonIgnore]
		public Person AssignedTo
		{
			get
			{
				if (_assignedPerson == null)
				{
					_assignedPerson = Person.GetById(AssignedToId);
				}
				return _assignedPerson;
			}
		}

		[JsonIgnore]
		public FaultPriority FaultPriority
		{
			get
			{
				if (_faultPriority == null)
				{
					// Fully qualified because the property has the same name as its type.
					_faultPriority = CALDARIO.LifeCheck.FaultPriority.GetDetails(FaultPriorityId);
				}
				return _faultPriority;
			}
		}

		[JsonIgnore]
		public FaultStatus FaultStatus
		{
			get
			{
				if (_faultStatus == null)
				{
					_faultStatus = CALDARIO.LifeCheck.FaultStatus.GetDetails(FaultStatusId);
				}
				return _faultStatus;
			}
		}

		[JsonIgnore]
		public FaultComponents FaultComponents
		{
			get
			{
				if (_faultComponents == null)
				{
					_faultComponents = FaultComponents.GetAll(this);
				}
				return _faultComponents;
			}
		}

		[JsonIgnore]
		public FaultHistoryList FaultHistories
		{
			get { return FaultHistoryList.GetAll(this); }
		}

		[JsonIgnore]
		public FaultHistory LastFaultHistory
		{
			// Queried on every read, with no caching.
			get { return FaultHistoryList.GetLast(this); }
		}

		[JsonIgnore]
		public String GetChassisName
		{
			get
			{
				if (ChassisHistoryId != 0)
				{
					// Assumes the history has a chassis; if it does not, this throws
					// NullReferenceException.
					return ChassisHistory.Chassis.Name;
				}
				if (ChassisId != 0)
				{
					return Chassis.Name;
				}
				return Constants.None;
			}
		}

		[JsonIgnore]
		public String GetEventName
		{
			get
			{
				if (ChassisHistoryId != 0)
				{
					return ChassisHistory.EventName;
				}
				return Constants.None;
			}
		}

		[JsonIgnore]
		public String GetOwnedBy
		{
			get
			{
				if (!String.IsNullOrEmpty(AssignedToName))
				{
					return AssignedToName;
				}
				return "<Unassigned>";
			}
		}

		[JsonIgnore]
		public String GetFullSessionDescription
		{
			get
			{
				if (ChassisHistoryId != 0)
				{
					return ChassisHistory.FullSessionDescription;
				}
				return "-";
			}
		}


		[JsonIgnore]
		public Location Chassis
		{
			get
			{
				if (ChassisId != 0)
				{
					// Loaded once and then cached; changing ChassisId afterwards does not clear
					// the cache.
					return _chassis ?? (_chassis = GlobalSettings.Instance.Locations.FindById(ChassisId));
				}
				return null;
			}
		}

		/// <summary>
		/// constructor
		/// </summary>
		private Fault()
		{
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="byPerson"></param>
		public Fault(String faultnumber, Person byPerson, DateTime createdDate, ChassisHistory chassishistory)
		{
			// Fields are set directly so that nothing is recorded in Changes, which is created
			// only at the end.
			_faultNumber = faultnumber;
			_createdOn = createdDate;
			_creatorId = byPerson.Id;
			_creatorName = byPerson.Name;
			_chassisHistoryId = chassishistory == null ? 0 : chassishistory.Id;
			_chassisId = 0;
			_customerId = 0;
			_id = 0;
			_description = String.Empty;
			_priorityId = _statusId = _assignedToId = 0;
			_assignedToName = String.Empty;
			_closed = false;
			// An open fault still gets a closing time, the moment of construction; IsClosed tells
			// whether it is meaningful.
			_closedOn = DateTime.Now;
			_rootcause = String.Empty;
			// Goes through the setter, but the value is already 0, so nothing is recorded and
			// Changes may still be null.
			ParentId = 0;
			ChassisAttribute5 = ChassisAttribute6 = ChassisAttribute4 = ChassisAttribute3 = ChassisAttribute2 = ChassisAttribute1 = "";
			Changes = new List<string>();
		}

		/// <summary>
		/// copy constructor
		/// </summary>
		/// <param name="other"></param>
		public Fault(Fault other)
		{
			_id = other.Id;
			_parentId = other._parentId;
			_customerId = other.CustomerId;
			_chassisHistoryId = other.ChassisHistoryId;
			_chassisId = other._chassisId;
			_faultNumber = other.FaultNumber;
			_title = other.Title;
			_description = other.Description;
			_priorityId = other.FaultPriorityId;
			_statusId = other.FaultStatusId;
			_creatorId = other.CreatorId;
			_creatorName = other.CreatorName;
			_assignedToName = other.AssignedToName;
			_assignedToId = other.AssignedToId;
			_createdOn = other.CreatedOn;
			_closed = other._closed;
			_closedOn = other._closedOn;
			_rootcause = other._rootcause;
			ChassisAttribute1 = other.ChassisAttribute1;
			ChassisAttribute2 = other.ChassisAttribute2;
			ChassisAttribute3 = other.ChassisAttribute3;
			ChassisAttribute4 = other.ChassisAttribute4;
			ChassisAttribute5 = other.ChassisAttribute5;
			ChassisAttribute6 = other.ChassisAttribute6;
			// Copies the list rather than sharing it, so changes made through either fault
			// stay separate.
			Changes = other.Changes == null ? null : new List<string>(other.Changes);
		}

		/// <summary>
		/// add or update a record in the table
		/// </summary>
		public void Add()
		{
			if (Id != 0)
			{
				Update();
				return;
			}
			// The fault must have its id before the history entry is written, because the entry
			// refers to it.
			Id = new LifeCheckDataAccess().FaultAdd(this);

			FaultHistory fh = new FaultHistory(Id, FaultHistory.FaultHistoryAction.created, "Fault Created - " + Title);
			fh.Add();
			Changes.Clear();
		}

		/// <summary>
		/// update the record in the database
		/// </summary>
		public void Update()
		{
			if (Id == 0)
			{
				Add();
				return;
			}
			new LifeCheckDataAccess().FaultUpdate(this);

			// The change texts are joined into one entry, for example "Fault Updated, Change(s) -
			// 'Title' Changed to 'Pump', 'Parent Fault' Set", and then cleared so they are not
			// recorded again.
			if (Changes.Count != 0)
			{
				FaultHistory fh = new FaultHistory(Id, FaultHistory.FaultHistoryAction.updated, "Fault Updated, Change(s) - " + String.Join(", ", Changes));
				fh.Add();
				Changes.Clear();
			}
		}

		/// <summary>
		/// delete the record from the database
		/// </summary>
		public void Delete()
		{
			new LifeCheckDataAccess().FaultDelete(this);

			// The history entry is written after the fault is deleted, using the id the deleted
			// fault had.
			FaultHistory fh = new FaultHistory(Id, FaultHistory.FaultHistoryAction.closed, "Fault " + FaultNumber + " Closed");
			fh.Add();
		}

		/// <summary>
		/// add a component to the fault
		/// </summary>
		/// <param name="component">the component to add</param>
		public void AddComponent(Component component)
		{
			FaultComponent fc = new FaultComponent(Id, component.Id);
			fc.Add();
		}

		/// <summary>
		/// remove a component from a fault
		/// </summary>
		/// <param name="faultComponent">the faultcomponent record to remove</param>
		public void RemoveComponent(FaultComponent faultComponent)
		{
			faultComponent.Delete();
			FaultComponents.Remove(faultComponent);
		}

		/// <summary>
		/// close or re-open the fault
		/// </summary>
		/// <param name="close">indicates if the fault should be closed or re-opened</param>
		/// <param name="rootcause"></param>
		public void Close(bool close, string rootcause = "")
		{
			// Asking for the state the fault is already in does nothing, so no extra history entry
			// is written.
			if (_closed == close)
			{
				return;
			}
			_closed = close;
			_closedOn = DateTime.Now;

			new LifeCheckDataAccess().FaultClose(Id, close, rootcause);
			if (close)
			{
				FaultHistory fh = new FaultHistory(Id, FaultHistory.FaultHistoryAction.closed, "Fault Closed, root cause - " + rootcause);
				fh.Add();
			}
			else
			{
				// Re-opening is also recorded with the closed action type; only the text differs.
				FaultHistory fh = new FaultHistory(Id, FaultHistory.FaultHistoryAction.closed, "Fault Re-Opened");
				fh.Add();
			}
		}

		/// <summary>
		/// returns the child faults for this fault
		/// </summary>
		/// <returns></returns>
		public Faults ChildFaults()
		{
			return new LifeCheckDataAccess().FaultGetChildren(this);
		}

		/// <summary>
		/// set created by person
		/// </summary>
		/// <param name="person"></param>
		public void SetCreatedBy(Person person)
		{
			CreatorId = person.Id;
			CreatorName = person.Name;
		}

		/// <summary>
		/// set assigned to person
		/// </summary>
		/// <param name="person"></param>
		public void SetAssignedTo(Person person)
		{
			// Goes through the AssignedToId setter, so the change is recorded in Changes before
			// the name is updated.
			AssignedToId = person.Id;
			AssignedToName = person.Name;
		}


		/// <summary>
		/// get all of the information for a Fault entry
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static Fault GetDetails(int id)
		{
			return new LifeCheckDataAccess().FaultGetDetails(id);
		}

		/// <summary>
		/// create a Fault object from a data row
		/// </summary>
		/// <param name="dataRow"></param>
		public static Fault FromData(DataRow dataRow)
		{
			// The private constructor and direct field writes keep loading from the database from
			// adding anything to Changes.
			Fault fault = new Fault {
				_id = CALDARIO.Common.Utility.GetDataColumnValueAsInt(dataRow, "fault_id"),
				_parentId = CALDARIO.Common.Utility.GetDataColumnValueAsInt(dataRow, "fault_parent_id"),
				_customerId = CALDARIO.Common.Utility.GetDataColumnValueAsInt(dataRow, "customer_id"),
				_chassisHistoryId = CALDARIO.Common.Utility.GetDataColumnValueAsInt(dataRow, "ichassishistory_id"),
				_chassisId = CALDARIO.Common.Utility.GetDataColumnValueAsInt(dataRow, "ilocation_id"),
				_faultNumber = CALDARIO.Common.Utility.GetDataColumnValueAsString(dataRow, "fault_number"),
				_title = CALDARIO.Common.Utility.GetDataColumnValueAsString(dataRow, "fault_title"),
				_description = CALDARIO.Common.Utility.GetDataColumnValueAsString(dataRow, "fault_description"),
				_priorityId = CALDARIO.Common.Utility.GetDataColumnValueAsInt(dataRow, "faultpriority_id"),
				_statusId = CALDARIO.Common.Utility.GetDataColumnValueAsInt(dataRow, "faultstatus_id"),
				_creatorId = CALDARIO.Common.Utility.GetDataColumnValueAsInt(dataRow, "fault_creator_id"),
				_assignedToId = CALDARIO.Common.Utility.GetDataColumnValueAsInt(dataRow, "fault_owner_id"),
				_createdOn = CALDARIO.Common.Utility.GetDataColumnValueAsDate(dataRow, "fault_created"),
				_assignedToName = CALDARIO.Common.Utility.GetDataColumnValueAsString(dataRow, "owner_name"),
				_creatorName = CALDARIO.Common.Utility.GetDataColumnValueAsString(dataRow, "creator_name"),
				_closed = CALDARIO.Common.Utility.GetDataColumnValueAsBool(dataRow, "fault_closed"),
				_closedOn = CALDARIO.Common.Utility.GetDataColumnValueAsDate(dataRow, "fault_closedon"),
				_rootcause = CALDARIO.Common.Utility.GetDataColumnValueAsString(dataRow, "fault_rootcause"),
				ChassisAttribute1 = CALDARIO.Common.Utility.GetDataColumnValueAsString(dataRow, "fault_chassis_attr1"),
				ChassisAttribute2 = CALDARIO.Common.Utility.GetDataColumnValueAsString(dataRow, "fault_chassis_attr2"),
				ChassisAttribute3 = CALDARIO.Common.Utility.GetDataColumnValueAsString(dataRow, "fault_chassis_attr3"),
				ChassisAttribute4 = CALDARIO.Common.Utility.GetDataColumnValueAsString(dataRow, "fault_chassis_attr4"),
				ChassisAttribute5 = CALDARIO.Common.Utility.GetDataColumnValueAsString(dataRow, "fault_chassis_attr5"),
				ChassisAttribute6 = CALDARIO.Common.Utility.GetDataColumnValueAsString(dataRow, "fault_chassis_attr6"),
				Changes = new List<string>()
			};
			// The priority and status are filled from the same row only when the query joined in
			// their name columns; otherwise they load lazily on first read.
			if (dataRow.Table.Columns.Contains("faultpriority_name"))
			{
				fault._faultPriority = new FaultPriority(dataRow);
			}
			if (dataRow.Table.Columns.Contains("faultstatus_name"))
			{
				fault._faultStatus = new FaultStatus(dataRow);
			}
			return fault;
		}

		public static Fault CreateTestParent()
		{
			// These test faults have no Changes list, so any tracked setter on them throws
			// NullReferenceException.
			return new Fault
			{
				_id = 1,
				_parentId = 0,
				_faultNumber = "P0001",
				_title = "Test Fault (Parent)",
				_description = "Parent Description",
				_priorityId = 5,
				_statusId = 5,
				_creatorId = 1,
				_createdOn = DateTime.Now,
			};
		}

		public static Fault CreateTestChild()
		{
			return new Fault
			{
				Id = 2,
				_parentId = 1,
				_faultNumber = "C0001",
				_title = "Test Fault (Child)",
				_description = "Child Description",
				_priorityId = 5,
				_statusId = 5,
				_creatorId = 1,
				_createdOn = DateTime.Now,
			};
		}
	}
}
