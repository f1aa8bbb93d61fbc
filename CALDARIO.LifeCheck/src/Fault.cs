/*
 * Holds one fault record and keeps a list of readable change descriptions, which the setters
 * append to whenever a tracked value really changes. Add and Update save the fault through
 * LifeCheckDataProvider and then turn the creation, or any pending changes, into a FaultHistory
 * entry before clearing the list. Priority, status and area are looked up by id and cached until
 * their id changes. People, chassis history, components and history lists are fetched again on
 * every read. Instances come from the public constructors, from FromData for database rows, or
 * from JSON.
 */
using System;
using System.Collections.Generic;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public class Fault
    {
        #region Private Members

        /// <summary>
        /// Backing fields for the tracked properties. The constructors and FromData write these
        /// directly, so loading a fault records no changes.
        /// </summary>
        private int _parentId;
        private string _title;
        private string _description;
        /// <summary>
        /// Cache for the FaultPriority property. It is filled on first read and cleared whenever
        /// FaultPriorityId changes.
        /// </summary>
        private FaultPriority _faultPriority;
        private int _priorityId;
        private int _statusId;
        private int _areaId;
        private int _assignedToId;
        private int _responsibleId;
        /// <summary>
        /// Caches for FaultStatus and FaultArea. Their id setters reset them to null, so the next
        /// read fetches the new record.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        private FaultStatus _faultStatus;
        [Newtonsoft.Json.JsonIgnore]
        private FaultArea _faultArea;

        #endregion

        #region Public Members

        /// <summary>
        /// Pending change descriptions that Update flushes into one history entry. Every recording
        /// setter calls Changes.Add, so the list must exist before any tracked value moves away
        /// from its current one.
        /// </summary>
        public List<string> Changes { get; set; }

        /// <summary>
        /// JsonProperty lets the serializer set these values despite their private setters.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        public int Id { get; private set; }
        [Newtonsoft.Json.JsonProperty]
        public int CustomerId { get; private set; }
        [Newtonsoft.Json.JsonProperty]
        public int ChassisHistoryId { get; private set; }
        /// <summary>
        /// Used for the chassis name only when ChassisHistoryId is 0; see GetChassisName and
        /// Chassis.
        /// </summary>
        public int ChassisId { get; set; }
        [Newtonsoft.Json.JsonProperty]
        public string FaultNumber { get; private set; }
        public DateTime CreatedOn { get; set; }
        [Newtonsoft.Json.JsonProperty]
        public int CreatorId { get; private set; }

        /// <summary>
        /// Names kept alongside the ids, read from the row's joined columns in FromData. GetOwnedBy
        /// displays AssignedToName.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        public string CreatorName { get; private set; }
        [Newtonsoft.Json.JsonProperty]
        public string ResponsibleName { get; private set; }
        [Newtonsoft.Json.JsonProperty]
        public string AssignedToName { get; private set; }

        public string ChassisAttribute1 { get; set; }
        public string ChassisAttribute2 { get; set; }
        public string ChassisAttribute3 { get; set; }
        public string ChassisAttribute4 { get; set; }
        public string ChassisAttribute5 { get; set; }
        public string ChassisAttribute6 { get; set; }

        /// <summary>
        /// Changed only through Close, which also stamps ClosedOn and stores RootCause.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        public bool Closed { get; private set; }
        [Newtonsoft.Json.JsonProperty]
        public DateTime ClosedOn { get; private set; }
        public bool IsClosed => Closed;

        [Newtonsoft.Json.JsonProperty]
        public string RootCause { get; private set; }

        /// <summary>
        /// The parent's id is not recorded. Setting 7 on a fault without a parent adds "'Parent
        /// Fault' Set", and setting 0 later adds "'Parent Fault' Cleared".
        /// </summary>
        public int ParentId
        {
            get { return _parentId; }
            set
            {
                if (_parentId != value)
                {
                    Changes.Add($"'Parent Fault' {(value == 0 ? "Cleared" : "Set")}");
                    _parentId = value;
                }
            }
        }

        public string Title
        {
            get { return _title; }
            // SetProperty records only the new text, e.g. "'Title' Changed to 'Brake leak'", and
            // does nothing when the title is unchanged.
            set { SetProperty(ref _title, value, "Title"); }
        }

        public string Description
        {
            get { return _description; }
            set { SetProperty(ref _description, value, "Description"); }
        }

        /// <summary>
        /// When an existing priority is replaced, the FaultPriority getter still returns the old
        /// record, loading it if needed, so the entry names both. For example, 2 to 3 gives
        /// "'Priority' Changed from '&lt;name of 2&gt;' to '&lt;name of 3&gt;'". The first
        /// assignment away from 0 records nothing.
        /// </summary>
        public int FaultPriorityId
        {
            get { return _priorityId; }
            set
            {
                if (_priorityId != value)
                {
                    if (_priorityId != 0)
                    {
                        FaultPriority fpri = FaultPriority.GetDetails(value);
                        Changes.Add($"'Priority' Changed from '{FaultPriority.Name}' to '{fpri.Name}'");
                    }
                    _priorityId = value;
                    //force new fetch next time we get the priority 
                    _faultPriority = null;
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as FaultPriorityId. Leaving 0 records nothing; otherwise the
        /// old and new status names are recorded, then the cache is cleared.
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
                        FaultStatus fstat = FaultStatus.GetDetails(value);
                        Changes.Add($"'Status' Changed from '{FaultStatus.Name}' to '{fstat.Name}'");
                    }
                    _statusId = value;
                    _faultStatus = null;
                }
            }
        }

        /// <summary>
        /// Follows the same pattern, using FaultArea.Get. FromData sets this through the setter,
        /// which records nothing because _areaId starts at 0.
        /// </summary>
        public int FaultAreaId
        {
            get { return _areaId; }
            set
            {
                if (_areaId != value)
                {
                    if (_areaId != 0)
                    {
                        FaultArea fArea = FaultArea.Get(value);
                        Changes.Add($"'Area' Changed from '{FaultArea.Name}' to '{fArea.Name}'");
                    }
                    _areaId = value;
                    _faultArea = null;
                }
            }
        }

        /// <summary>
        /// The private setter is reached through SetAssignedTo and the JSON reader. Unlike
        /// priority, it records even the first assignment. "&lt;Unassigned&gt;" stands for an old
        /// id of 0 and for a new person lookup that returns null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        public int AssignedToId
        {
            get { return _assignedToId; }
            private set
            {
                if (_assignedToId != value)
                {
                    var newPerson = Person.GetById(value);
                    // AssignedTo still resolves the old id here, because the field is assigned
                    // only after the entry is built.
                    var oldName = _assignedToId == 0 ? "<Unassigned>" : AssignedTo.Name;
                    var newName = newPerson == null ? "<Unassigned>" : newPerson.Name;
                    Changes.Add($"'Assignee' Changed from '{oldName}' to '{newName}'");
                    _assignedToId = value;
                }
            }
        }

        /// <summary>
        /// Records changes the same way as AssignedToId, but is public and stores only the id;
        /// ResponsibleName is left as it was.
        /// </summary>
        public int ResponsibleId
        {
            get { return _responsibleId; }
            set
            {
                if (_responsibleId != value)
                {
                    var newPerson = Person.GetById(value);
                    var oldName = _responsibleId == 0 ? "<Unassigned>" : Responsibility.Name;
                    var newName = newPerson == null ? "<Unassigned>" : newPerson.Name;
                    Changes.Add($"'Responsible Person' Changed from '{oldName}' to '{newName}'");
                    _responsibleId = value;
                }
            }
        }

        /// <summary>
        /// This value is not cached: every read calls ChassisHistory.GetDetails. An id of 0 means
        /// no linked session and gives null.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public ChassisHistory ChassisHistory
        {
            get
            {
                if(ChassisHistoryId != 0)
                    return ChassisHistory.GetDetails(ChassisHistoryId);
                return null;
            }
        }

        /// <summary>
        /// Each of these person properties looks the person up again on every read.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public Person CreatedBy => Person.GetById(CreatorId);

        [Newtonsoft.Json.JsonIgnore]
        public Person AssignedTo => Person.GetById(AssignedToId);

        [Newtonsoft.Json.JsonIgnore]
        public Person Responsibility => Person.GetById(ResponsibleId);

        /// <summary>
        /// Loaded lazily on first read. FromData may already fill this cache from the row, which
        /// spares the lookup.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public FaultPriority FaultPriority
        {
            get
            {
                if (_faultPriority == null)
                {
                    _faultPriority = FaultPriority.GetDetails(FaultPriorityId);
                }
                return _faultPriority;
            }
        }

        public FaultStatus FaultStatus
        {
            get
            {
                if (_faultStatus == null)
                {
                    _faultStatus = FaultStatus.GetDetails(FaultStatusId);
                }
                return _faultStatus;
            }
            private set { _faultStatus = value; }
        }

        public FaultArea FaultArea
        {
            get
            {
                if (_faultArea == null)
                {
                    _faultArea = FaultArea.Get(FaultAreaId);
                }
                return _faultArea;
            }
            private set { _faultArea = value; }
        }

        /// <summary>
        /// These lists are fetched afresh on every read, so edits to a returned list are not kept
        /// on the fault.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public FaultComponents FaultComponents => FaultComponents.GetAll(this);

        [Newtonsoft.Json.JsonIgnore]
        public FaultHistoryList FaultHistories => FaultHistoryList.GetAll(this);

        [Newtonsoft.Json.JsonIgnore]
        public FaultHistory LastFaultHistory => FaultHistoryList.GetLast(this);

        #endregion

        #region Json Properties

        /// <summary>
        /// Prefers the chassis of the linked history, then the location from ChassisId, then
        /// Constants.None. For example, ChassisHistoryId 0 with ChassisId 12 gives location 12's
        /// name.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string GetChassisName => ChassisHistoryId != 0 ? ChassisHistory.Chassis.Name : 
                                        ChassisId != 0 ? Chassis.Name : 
                                        Constants.None;

        [Newtonsoft.Json.JsonIgnore]
        public string GetEventName => ChassisHistoryId != 0 ? ChassisHistory.EventName : Constants.None;

        /// <summary>
        /// Shows the stored assignee name, or "&lt;Unassigned&gt;" when that name is null or empty.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string GetOwnedBy => !String.IsNullOrEmpty(AssignedToName) ? AssignedToName : "<Unassigned>";

        [Newtonsoft.Json.JsonIgnore]
        public string GetFullSessionDescription => (ChassisHistoryId != 0 ? ChassisHistory.FullSessionDescription : "-");

        #endregion

        #region Constructor

        /// <summary>
        /// Used by FromData, which fills every value through its object initializer.
        /// </summary>
        private Fault()
        {
        }

        /// <summary>
        /// The creator comes from byPerson. A null chassishistory leaves the fault unlinked, with
        /// ChassisHistoryId 0.
        /// </summary>
        public Fault(string faultnumber, Person byPerson, DateTime createdDate, ChassisHistory chassishistory)
        {
            FaultNumber = faultnumber;
            CreatedOn = createdDate;
            CreatorId = byPerson.Id;
            CreatorName = ResponsibleName = byPerson.Name;
            ChassisHistoryId = (chassishistory == null) ? 0 : chassishistory.Id;
            ChassisId = 0;
            CustomerId = 0;
            Id = 0;
            _description = String.Empty;
            _priorityId =_statusId = _assignedToId = 0;
            CreatorName = String.Empty;
            AssignedToName = String.Empty;
            ResponsibleName = String.Empty;
            Closed = false;
            ClosedOn = DateTime.Now;
            RootCause = String.Empty;
            // Changes is created only at the end, so no step before it may record. Assigning
            // ParentId 0 adds nothing because _parentId already holds 0.
            ParentId = 0;
            ChassisAttribute1 = ChassisAttribute2 = ChassisAttribute3 =
                ChassisAttribute4 = ChassisAttribute5 = ChassisAttribute6 = "";
            Changes = new List<string>();
        }

        /// <summary>
        /// Copies through backing fields, so no change is recorded and no lookups run.
        /// </summary>
        public Fault(Fault other)
        {
            Id = other.Id;
            _parentId = other._parentId;
            CustomerId = other.CustomerId;
            ChassisHistoryId = other.ChassisHistoryId;
            ChassisId = other.ChassisId;
            FaultNumber = other.FaultNumber;
            _title = other.Title;
            _description = other.Description;
            _priorityId = other.FaultPriorityId;
            _statusId =other.FaultStatusId;
            CreatorId = other.CreatorId;
            CreatorName = other.CreatorName;
            AssignedToName = other.AssignedToName;
            _assignedToId = other.AssignedToId;
            CreatedOn = other.CreatedOn;
            Closed = other.Closed;
            ClosedOn = other.ClosedOn;
            RootCause = other.RootCause;
            ChassisAttribute1 = other.ChassisAttribute1;
            ChassisAttribute2 = other.ChassisAttribute2;
            ChassisAttribute3 = other.ChassisAttribute3;
            ChassisAttribute4 = other.ChassisAttribute4;
            ChassisAttribute5 = other.ChassisAttribute5;
            ChassisAttribute6 = other.ChassisAttribute6;
            // The copy gets its own copy of the Changes list, so edits to either one stay apart.
            Changes = other.Changes == null ? null : new List<string>(other.Changes);
        }

        /// <summary>
        /// Sets the specified field if the value is different than the current field.
        /// Adds an entry to the changes list.
        /// </summary>
        /// <typeparam name="T">The type of the field to be set</typeparam>
        /// <param name="field">The variable that will be set</param>
        /// <param name="value">The value to set the field to</param>
        /// <param name="propertyName">The name of the property</param>
        private void SetProperty<T>(ref T field, T value, string propertyName)
        {
            // Uses the default equality for T, so strings compare by content and an unchanged
            // value adds nothing.
            if (EqualityComparer<T>.Default.Equals(field, value)) return;

            Changes.Add($"'{propertyName}' Changed to '{value}'");
            field = value;
        }

        /// <summary>
        /// A fault read from JSON starts with no pending changes, as one read by FromData does.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        private void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            Changes = new List<string>();
        }

        #endregion

        #region Functions

        /// <summary>
        /// A fault with an Id is already stored, so Add defers to Update. Otherwise the provider
        /// returns the new Id, which the creation history entry needs.
        /// </summary>
        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            Id = ldp.FaultAdd(this);
            FaultHistory history = new FaultHistory(Id, FaultHistory.FaultHistoryAction.created, "Fault Created - " + Title);
            history.Add();
            // What the setters recorded while the fault was built is part of its creation.
            Changes.Clear();
        }

        /// <summary>
        /// An Id of 0 means the fault was never stored, so Update defers to Add. After saving, all
        /// pending changes go into one entry, e.g. "Fault Updated, Change(s) - 'Title' Changed to
        /// 'X', 'Parent Fault' Set". With nothing pending, no entry is written.
        /// </summary>
        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            ldp.FaultUpdate(this);
            if (Changes.Count > 0)
            {
                FaultHistory history = new FaultHistory(Id, FaultHistory.FaultHistoryAction.updated, "Fault Updated, Change(s) - " + String.Join(", ", Changes));
                history.Add();
                Changes.Clear();
            }
        }

        /// <summary>
        /// After the provider removes the fault, a history entry is written with the closed action
        /// and the fault number.
        /// </summary>
        public void Delete()
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            ldp.FaultDelete(this);
            FaultHistory history = new FaultHistory(Id, FaultHistory.FaultHistoryAction.closed, "Fault " + FaultNumber + " Closed");
            history.Add();
        }

        /// <summary>
        /// The link row uses this fault's Id, which stays 0 until Add has run.
        /// </summary>
        public void AddComponent(Component component)
        {
            FaultComponent fp = new FaultComponent(Id, component.Id);
            fp.Add();
        }

        /// <summary>
        /// The FaultComponent's own Delete removes the link from storage.
        /// </summary>
        public void RemoveComponent(FaultComponent faultComponent)
        {
            faultComponent.Delete();
            FaultComponents.Remove(faultComponent);
        }

        /// <summary>
        /// Returns at once if the fault is already in the requested state. Otherwise it stamps
        /// ClosedOn with the current time on both closing and reopening, stores the root cause, and
        /// writes a history entry under the closed action in either case.
        /// </summary>
        public void Close(bool close, string rootcause = "")
        {
            if (Closed == close) return;
            Closed = close;
            ClosedOn = DateTime.Now;
            RootCause = rootcause;
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            ldp.FaultClose(Id, close, rootcause);
            if(close)
            {
                FaultHistory history = new FaultHistory(Id, FaultHistory.FaultHistoryAction.closed, "Fault Closed, root cause - " + rootcause);
                history.Add();
            }
            else
            {
                FaultHistory history = new FaultHistory(Id, FaultHistory.FaultHistoryAction.closed, "Fault Re-Opened");
                history.Add();
            }
        }

        /// <summary>
        /// Queries the provider on every call.
        /// </summary>
        public Faults ChildFaults()
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            return ldp.FaultGetChildren(this);
        }

        /// <summary>
        /// Resolved from the global location list on each read; ChassisId 0 gives null.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public Location Chassis => ChassisId != 0 ? GlobalSettings.Instance.Locations.FindById(ChassisId, false) : null;

        #endregion

        #region Public Functions

        /// <summary>
        /// Sets both the CreatedBy Name and Id
        /// <para>Note: To set the CreatedBy to a Person, use this method</para>
        /// </summary>
        /// <param name="person"></param>
        public void SetCreatedBy(Person person)
        {
            // Sets both values directly, so no change is recorded.
            CreatorId = person.Id;
            CreatorName = person.Name;
        }

        /// <summary>
        /// Sets both the Assignee Name and Id
        /// <para>Note: To set the AssignedTo to a Person, use this method</para>
        /// </summary>
        /// <param name="person"></param>
        public void SetAssignedTo(Person person)
        {
            // The AssignedToId setter records the change before the name is stored.
            AssignedToId = person.Id;
            AssignedToName = person.Name;
        }

        #endregion

        #region Static Methods

        public static Fault GetDetails(int id)
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            return ldp.FaultGetDetails(id);
        }

        /// <summary>
        /// Fills each value through its backing field or private setter, so nothing is recorded.
        /// FaultAreaId goes through its setter but records nothing, because _areaId starts at 0.
        /// Changes is set last and left empty.
        /// </summary>
        public static Fault FromData(System.Data.DataRow dataRow)
        {
            Fault tmp = new Fault {

                Id = Utility.GetDataColumnValueAsInt(dataRow, "fault_id", 0),
                _parentId = Utility.GetDataColumnValueAsInt(dataRow, "fault_parent_id", 0),
                CustomerId = Utility.GetDataColumnValueAsInt(dataRow, "customer_id", 0),
                ChassisHistoryId = Utility.GetDataColumnValueAsInt(dataRow, "ichassishistory_id", 0),
                ChassisId = Utility.GetDataColumnValueAsInt(dataRow, "ilocation_id", 0),
                FaultNumber = Utility.GetDataColumnValueAsString(dataRow, "fault_number"),
                FaultAreaId = Utility.GetDataColumnValueAsInt(dataRow, "faultarea_id", 0),
                _title = Utility.GetDataColumnValueAsString(dataRow, "fault_title"),
                _description = Utility.GetDataColumnValueAsString(dataRow, "fault_description"),
                _priorityId = Utility.GetDataColumnValueAsInt(dataRow, "faultpriority_id", 0),
                _statusId = Utility.GetDataColumnValueAsInt(dataRow, "faultstatus_id", 0),
                CreatorId = Utility.GetDataColumnValueAsInt(dataRow, "fault_creator_id", 0),
                _assignedToId = Utility.GetDataColumnValueAsInt(dataRow, "fault_owner_id", 0),
                _responsibleId = Utility.GetDataColumnValueAsInt(dataRow, "fault_responsible_id", 0),
                CreatedOn = Utility.GetDataColumnValueAsDate(dataRow, "fault_created"),
                AssignedToName = Utility.GetDataColumnValueAsString(dataRow, "owner_name"),
                CreatorName = Utility.GetDataColumnValueAsString(dataRow, "creator_name"),
                ResponsibleName = Utility.GetDataColumnValueAsString(dataRow, "responsible_name"),
                Closed = Utility.GetDataColumnValueAsBool(dataRow, "fault_closed", false),
                ClosedOn = Utility.GetDataColumnValueAsDate(dataRow, "fault_closedon"),
                RootCause = Utility.GetDataColumnValueAsString(dataRow, "fault_rootcause"),
                ChassisAttribute1 = Utility.GetDataColumnValueAsString(dataRow, "fault_chassis_attr1"),
                ChassisAttribute2 = Utility.GetDataColumnValueAsString(dataRow, "fault_chassis_attr2"),
                ChassisAttribute3 = Utility.GetDataColumnValueAsString(dataRow, "fault_chassis_attr3"),
                ChassisAttribute4 = Utility.GetDataColumnValueAsString(dataRow, "fault_chassis_attr4"),
                ChassisAttribute5 = Utility.GetDataColumnValueAsString(dataRow, "fault_chassis_attr5"),
                ChassisAttribute6 = Utility.GetDataColumnValueAsString(dataRow, "fault_chassis_attr6"),
                Changes = new List<string>()
            };

            // When the row carries joined priority or status columns, the related objects are
            // built from the same row and fill the caches. Priority has no setter, so its field is
            // set directly; status uses its private setter.
            if (dataRow.Table.Columns.Contains("faultpriority_name"))
            {
                tmp._faultPriority = new FaultPriority(dataRow);
            }

            if (dataRow.Table.Columns.Contains("faultstatus_name"))
            {
                tmp.FaultStatus = new FaultStatus(dataRow);
            }

            return tmp;
        }

        #endregion

    }
}
