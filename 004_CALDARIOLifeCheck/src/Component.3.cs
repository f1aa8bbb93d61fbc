using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using System.Xml.Linq;
using CALDARIO.Common;

using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck
{
    public class Component
    {
        // Other private fields
        private Part _part;
        private Location _location;
        private CheckValues _checkValues;
        private ComponentList _childComponents;
        private ComponentExtensionValueList _extensionValues;
        [JsonIgnore] // to work around same property name with different individual case clash for in serialisation
        private CheckValue _service;
        private string _lastNoteText;
        private DateTime? _firstUsed;
        private string _firstUsedOn;

        // Direction enum and properties and methods
        public enum Direction
        {
            NotSet,
            Left,
            Right
        }

        /// <summary>
        /// This order must match the Direction enum, because DirectionString indexes this array by
        /// the enum's integer value.
        /// </summary>
        public static string[] Directions =
        {
            "Not Set",
            "Left",
            "Right"
        };

        /// <summary>
        /// An unknown string gives IndexOf -1, which casts to an undefined Direction value rather
        /// than NotSet. The match is exact and case-sensitive against the Directions labels.
        /// </summary>
        public static Component.Direction DirectionFromString(string direction)
        {
            return (Direction)Array.IndexOf(Directions, direction);
        }

        public Component()
            : this(true)
        {
        }

        /// <summary>
        /// Creates a component for a part in a location. An empty lifecode makes the part issue the
        /// next one. Batch and issue numbers are copied from the part's last component, or left
        /// empty if there is none.
        /// </summary>
        public Component(Part ofpart, Location inLocation, string lifecode = "")
            : this(true)
        {
            PartId = ofpart.ID;
            PartNumber = ofpart.PartNumber;
            // The literal "" triggers generation, so a null lifecode is kept as null.
            LifeCode = lifecode == "" ? CALDARIO.LifeCheck.LifeCode.GetNextLifeCode(ofpart, false) : lifecode;
            OwnerDepartmentId = ofpart.OwnerDepartmentId;
            LocationId = inLocation.Id;
            Component lastComb = ofpart.Components.Count == 0 ? null : ofpart.Components[ofpart.Components.Count - 1];
            BatchNumber = lastComb == null ? "" : lastComb.BatchNumber;
            IssueNumber = lastComb == null ? "" : lastComb.IssueNumber;
            // Lifed is always true at this point, because the chained constructor sets it, so only
            // the first branch runs here.
            if (this.Lifed)
            {
                // A part default of 0 keeps the global default limit set by the chained
                // constructor. The weighted limit is only taken together with limit 1.
                if (ofpart.DefaultLifeLimit1 != 0)
                {
                    LifeLimit1New = ofpart.DefaultLifeLimit1;
                    LifeWeightedLimit = ofpart.DefaultWeightedLimit;
                }
                if (ofpart.DefaultLifeTest != 0)
                {
                    LifeLimit2New = ofpart.DefaultLifeTest;
                }
                Duration1New = ofpart.DefaultDuration1;
                Duration2New = ofpart.DefaultDuration2;
            }
            else
            {
                LifeLimit1New = 0f;
                LifeLimit2New = 0f;
            }
        }

        /// <summary>
        /// Sets every field to its empty value. Ids of 0 mean none, and DateTime ticks of 0 mean
        /// unset. With setDefaults, the limits come from global settings, falling back to 5000 and
        /// 10000.
        /// </summary>
        public Component(bool setDefaults)
        {
            this.Id = 0;
            this.PartId = 0;
            this.PartNumber = "";
            this.ParentId = this.DisplayParentId = 0;
            this.TeamId = 0;
            this.LocationId = 0;
            this.LifeWeightedLimit = 0f;
            this.DistanceRun = 0f;
            this.Cycles = 0f;
            this.WeightedDistanceRun = 0f;
            this.Accident = false;
            this.StartCount = 0;
            this.BatchNumber = "";
            this.IssueNumber = "";
            this.CommentFlag = false;
            this.LifeCarriedForward = 0f;
            this.DateAdded = System.DateTime.Now;
            this.DeliveryDate = System.DateTime.Now;
            this.OnOrder = false;
            this.PurchaseOrderId = 0;
            this.DetachedDepartmentId = 0;
            this.Count = 1;
            this.Status = 1;
            // Created, Modified and TemporaryLifeCode all start false.
            this.Created = this.Modified = this.TemporaryLifeCode = false;
            // Tick 0 marks a non-perishable component.
            this.ExpiryDate = new DateTime(0);
            this.FactorId = 0;
            this.Duration1Run = this.Duration2Run = this.Duration1New = this.Duration2New = 0;
            this.Weight = 0f;
            this.NewNoteToAcknowledge = false;
            this.Barcode = "";
            this.Cost = 0M;
            this.FreeNotes = this.UiilNotes = "";
            this.LastUsed = new DateTime(0);
            this.LastUpdated = new DateTime(0);
            this.SealDepartmentId = this.OwnerDepartmentId = this.LockDepartmentId = 0;
            this._checkValues = null;
            this._extensionValues = new ComponentExtensionValueList();
            this.TD017_Informed = new DateTime(0);
            this.TD017_Scrapped = new DateTime(0);
            this.CurrentDirection = Direction.NotSet;
            this.DirectionLocked = false;
            this.Specification = string.Empty;
            this.UpissuedFrom = string.Empty;
            this.Lifed = true;
            if (setDefaults)
            {
                LifeCheckSettings lifeCheckSettings = GlobalSettings.Instance.LifeCheckSettings;
                LifeLimit1New = lifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultLimit1Life, 5000);
                LifeLimit2New = lifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultLimit2Life, 10000);
            }
        }

        /// <summary>
        /// Copies stored fields from another component. Cached objects such as the part, location,
        /// check values and extension values are not copied. A null source leaves this unchanged.
        /// </summary>
        private void Clone(Component other)
        {
            if (other == null)
                return;
            this.Id = other.Id;
            this.PartId = other.PartId;
            this.LifeCode = other.LifeCode;
            this.PartNumber = other.PartNumber;
            this.ParentId = other.ParentId;
            this.DisplayParentId = other.DisplayParentId;
            this.TeamId = other.TeamId;
            this.LocationId = other.LocationId;
            this.FactorId = other.FactorId;
            this.LifeLimit1New = other.LifeLimit1New;
            this.DistanceRun = other.DistanceRun;
            this.Cycles = other.Cycles;
            this.WeightedDistanceRun = other.WeightedDistanceRun;
            this.LifeLimit2New = other.LifeLimit2New;
            this.Accident = other.Accident;
            this.DetachedDepartmentId = other.DetachedDepartmentId;
            this.StartCount = other.StartCount;
            this.BatchNumber = other.BatchNumber;
            this.IssueNumber = other.IssueNumber;
            this.CommentFlag = other.CommentFlag;
            this.LifeCarriedForward = other.LifeCarriedForward;
            this.DateAdded = other.DateAdded;
            this.OnOrder = other.OnOrder;
            this.DeliveryDate = other.DeliveryDate;
            this.PurchaseOrderId = other.PurchaseOrderId;
            this.Count = other.Count;
            this.LifeWeightedLimit = other.LifeWeightedLimit;
            this.Status = other.Status;
            this.Created = other.Created;
            this.Modified = other.Modified;
            this.TemporaryLifeCode = other.TemporaryLifeCode;
            this.ExpiryDate = other.ExpiryDate;
            this.Duration1New = other.Duration1New;
            this.Duration1Run = other.Duration1Run;
            this.Duration2New = other.Duration2New;
            this.Duration2Run = other.Duration2Run;
            this.Weight = other.Weight;
            this.NewNoteToAcknowledge = other.NewNoteToAcknowledge;
            this.Barcode = other.Barcode;
            this.Cost = other.Cost;
            this.FreeNotes = other.FreeNotes;
            this.UiilNotes = other.UiilNotes;
            this.LastUsed = other.LastUsed;
            this.LastUpdated = other.LastUpdated;
            this.OwnerDepartmentId = other.OwnerDepartmentId;
            this.FirstUsed = other.FirstUsed;
            this.FirstUsedOn = other.FirstUsedOn;
            this.TD017_Informed = other.TD017_Informed;
            this.TD017_Scrapped = other.TD017_Scrapped;
            this.CurrentDirection = other.CurrentDirection;
            this.DirectionLocked = other.DirectionLocked;
            this.Specification = other.Specification;
            this.UpissuedFrom = other.UpissuedFrom;
        }

        // Fields and properties
        public int Id { get; set; }
        public int PartId { get; set; }
        public int ParentId { get; set; }
        public int DisplayParentId { get; set; }
        public int TeamId { get; set; }
        public string PartNumber { get; set; } // denormalised field for ease of use    
        public Part.PARTTYPE PartType
        {
            get
            {
                return this.Part.PartType;
            }
        }
        public string Description
        {
            get
            {
                return this.Part.Description;
            }
        }
        public int LocationId { get; set; }
        public string LifeCode { get; set; }
        [JsonIgnore]// DisplayLifeCode not persisted in db
        public string DisplayLifeCode
        {
            get
            {
                // Section parts show "-" in place of a life code. A temporary code always shows
                // the TEMP marker, whatever the part type.
                if (!this.TemporaryLifeCode)
                {
                    return this.Part.PartType == Part.PARTTYPE.section ? "-" : this.LifeCode;
                }
                else
                {
                    return "***TEMP***";
                }
            }
        }
        public float LifeLimit1New { get; set; }
        [JsonIgnore]// LifeLeft not persisted in db
        public float LifeLeft
        {
            get { return LifeLimit1New - DistanceRun; }
        }
        [JsonIgnore]// LifeLeftNewPercent not persisted in db
        public int LifeLeftNewPercent
        {
            // This is the percentage of limit 1 still left, truncated toward zero. For example,
            // 1234 run on a 5000 limit gives 100 - 24 = 76. A limit of 0 or less reports 100.
            // Running past the limit goes negative.
            get { return 100 - (int)(LifeLimit1New > 0 ? DistanceRun * 100f / LifeLimit1New : 0); }
        }
        public float DistanceRun { get; set; }
        public float WeightedDistanceRun { get; set; }
        public float LifeWeightedLimit { get; set; }
        [JsonIgnore]// WeightedLeft not persisted in db
        public float WeightedLeft
        {
            get { return LifeWeightedLimit - WeightedDistanceRun; }
        }
        [JsonIgnore]// WeightedLeftPercent not persisted in db
        public int WeightedLeftPercent
        {
            // This uses the same rule as LifeLeftNewPercent, applied to the weighted limit and
            // weighted run.
            get { return 100 - (int)(LifeWeightedLimit > 0 ? WeightedDistanceRun * 100f / LifeWeightedLimit : 0); }
        }
        public float Cycles { get; set; }
        public float LifeLimit2New { get; set; }
        [JsonIgnore]// LifeTestLeft not persisted in db
        public float LifeTestLeft
        {
            // The test limit is measured against the same DistanceRun as limit 1. No separate test
            // distance is kept.
            get { return LifeLimit2New - DistanceRun; }
        }
        [JsonIgnore]// LifeLeftTestPercent not persisted in db
        public int LifeLeftTestPercent
        {
            get { return 100 - (int)(LifeLimit2New > 0 ? DistanceRun * 100f / LifeLimit2New : 0); }
        }
        public bool Accident { get; set; }
        public int DetachedDepartmentId { get; set; }
        public int StartCount { get; set; }
        public DateTime ExpiryDate { get; set; } // Special value 0 means not a perishable
        public string BatchNumber { get; set; }
        public string IssueNumber { get; set; }
        public bool CommentFlag { get; set; }
        public float LifeCarriedForward { get; set; }
        public DateTime DateAdded { get; set; }
        public int FactorId { get; set; }
        public DateTime DeliveryDate { get; set; }
        public bool OnOrder { get; set; }
        public int PurchaseOrderId { get; set; }
        public int Duration1Run { get; set; }
        public int Duration2Run { get; set; }
        public int Duration1New { get; set; }
        public int Duration2New { get; set; }
        [JsonIgnore]// Duration1Left not persisted in db
        public float Duration1Left
        {
            get { return Duration1New - Duration1Run; }
        }
        [JsonIgnore]// Duration2Left not persisted in db
        public float Duration2Left
        {
            get { return Duration2New - Duration2Run; }
        }
        public float Weight { get; set; }
        public decimal Cost { get; set; }
        public string FreeNotes { get; set; }
        public string UiilNotes { get; set; }
        public DateTime LastUsed { get; set; }
        public DateTime LastUpdated { get; set; }
        public Direction CurrentDirection { get; set; }
        public bool DirectionLocked { get; set; }
        public string Specification { get; set; }
        public string UpissuedFrom { get; set; }
        [JsonIgnore]// CurrentDirectionString not persisted in db
        public string CurrentDirectionString
        {
            get
            {
                // Non-directional parts always show " - ", whatever CurrentDirection holds.
                if (!this.Part.Directional)
                {
                    return " - ";
                }
                return DirectionString(this.CurrentDirection);
            }
        }

        public static string DirectionString(Direction direction)
        {
            return Directions[(int)direction];
        }
        // Fields and properties
        [JsonIgnore]
        public ChassisHistory GetLastDirectionChange
        {
            get
            {
                return new DataAccess.LifeCheckDataAccess().ComponentGetLastDirectionChange(this);
            }
        }
        /// <summary>
        /// Direction may change when no direction is set yet, when it is not locked, or when no
        /// distance has been run since the last recorded change. With no change recorded, the
        /// last-change distance counts as 0, so a locked part with zero distance can still change.
        /// </summary>
        [JsonIgnore]// CanChangeDirection not persisted in db
        public bool CanChangeDirection
        {
            get
            {
                // This runs a database query on every read of CanChangeDirection.
                // ValidateDirectionChange reads it for the component and for each locked child.
                var lastChange = GetLastDirectionChange;
                float lastChangeDistnace = lastChange == null ? 0 : lastChange.Distance;

                return CurrentDirection == Direction.NotSet || !DirectionLocked
                    || lastChangeDistnace == DistanceRun;
            }
        }
        [JsonIgnore]// CurrentLocationName not persisted in db
        public string CurrentLocationName
        {
            get { return this.Location.FullNameIncludingDepartment; }
        }
        public int Status { get; set; }
        [JsonIgnore]// StatusText not persisted in db
        public string StatusText
        {
            get
            {
                ComponentStatus componentStatus = GlobalSettings.Instance.ComponentStatuses.Find(this.Status);
                return componentStatus == null ? "n/a" : componentStatus.Name;
            }
        }
        [JsonIgnore]// FullName not persisted in db
        public string FullName
        {
            get
            {
                return this.PartNumber + "  [" + this.LifeCode + "]";
            }
        }
        public string ParentPath { get; set; }
        [JsonIgnore]// ChildComponents not persisted in db
        public virtual ComponentList ChildComponents
        {
            get
            {
                // Every read queries the database again. The cached field is overwritten, and any
                // list assigned through the setter is not returned by the next get.
                _childComponents = ComponentList.GetAll(null, Id, this.Location, 0, false, false, null, -1);
                return _childComponents;
            }
            set
            {
                _childComponents = value;
            }
        }
        public int Count { get; set; }
        public bool Lifed { get; set; }
        public bool Created { get; set; }
        public bool Modified { get; set; }
        public bool TemporaryLifeCode { get; set; }
        public bool NewNoteToAcknowledge { get; set; }
        public string Barcode { get; set; }
        public int OwnerDepartmentId { get; set; }
        public int LockDepartmentId { get; set; }
        public int SealDepartmentId { get; set; }

        // Other properties
        public Part PartJson
        {
            get { return _part; }
            set { _part = value; }
        }
        public Location LocationJson
        {
            get { return _location; }
            set { _location = value; }
        }

        public CheckValues CheckValuesJson
        {
            get { return _checkValues; }
            set { _checkValues = value; }
        }

        [JsonIgnore]// Part not persisted in db
        public Part Part
        {
            get
            {
                // This loads lazily by PartId. The setter also updates PartId, so assigning a part
                // keeps the two in step.
                if (_part == null)
                {
                    this._part = new Part(PartId);
                }
                return _part;
            }
            set
            {
                _part = value;
                this.PartId = _part.ID;
            }
        }
        [JsonIgnore]// Location not persisted in db
        public Location Location
        {
            get
            {
                // Every read looks the location up again, first in the global cache, then in the
                // database. A value preloaded by FromData is overwritten here.
                if ((_location = GlobalSettings.Instance.Locations.FindById(this.LocationId, false)) == null)
                {
                    _location = Location.FindById(this.LocationId);
                }
                return _location;
            }
        }
        [JsonIgnore]// ParentComponent not persisted in db
        public Component ParentComponent
        {
            get
            {
                return ParentId == 0 ? null : Component.Find(ParentId);
            }
        }
        [JsonIgnore]// CheckValues not persisted in db
        public CheckValues CheckValues
        {
            get
            {
                if (_checkValues == null)
                    _checkValues = CheckValues.Populate(this.Id);
                return _checkValues;
            }
            set { _checkValues = value; }
        }
        public ComponentExtensionValueList ExtensionValues
        {
            get
            {
                if (_extensionValues == null)
                    _extensionValues = ComponentExtensionValueList.GetComponentExtensionValues(this);
                return _extensionValues;
            }
            set { _extensionValues = value; }
        }

        // Convenience properties
        [JsonIgnore]// ServiceInterval not persisted in db
        public float ServiceInterval
        {
            get
            {
                {
                    // The service check value is cached after the first lookup and shared by the
                    // three service properties. ClearCache does not reset it.
                    if (_service == null)
                    {
                        _service = CheckValue.GetDetails(this, CheckName.ServiceCheck);
                    }
                    // With no service check, all three service properties report 0.
                    return _service == null ? 0 : _service.LifeNew;
                }
            }
        }
        [JsonIgnore]// DistanceToService not persisted in db
        public float DistanceToService
        {
            get
            {
                {
                    if (_service == null)
                    {
                        _service = CheckValue.GetDetails(this, CheckName.ServiceCheck);
                    }
                    return _service == null ? 0 : _service.LifeLeft;
                }
            }
        }
        [JsonIgnore]// ServiceSinceLast not persisted in db
        public float ServiceSinceLast
        {
            get
            {
                {
                    if (_service == null)
                    {
                        _service = CheckValue.GetDetails(this, CheckName.ServiceCheck);
                    }
                    // Distance run since the last service is the interval minus what is left. For
                    // example, an interval of 1000 with 250 left gives 750.
                    return _service == null ? 0 : _service.LifeNew - _service.LifeLeft;
                }
            }
        }
        [JsonIgnore]// LastNoteText not persisted in db
        public string LastNoteText
        {
            get
            {
                // A component with no note is looked up again on every read, because the cache
                // stays null.
                if (_lastNoteText == null)
                {
                    {
                        Note note = GetLastNote();
                        if (note != null)
                            _lastNoteText = note.Text;
                    }
                }
                return _lastNoteText == null ? "" : _lastNoteText;
            }
        }
        [JsonIgnore]// ComponentStatus not persisted in db
        public ComponentStatus ComponentStatus
        {
            get
            {
                return GlobalSettings.Instance.ComponentStatuses.Find(this.Status);
            }
        }
        public int TelerikParentId => 0;
        [JsonIgnore]// ComponentTypeString not persisted in db
        public string ComponentTypeString
        {
            get
            {
                return this.Part.PartTypeString;
            }
        }
        [JsonIgnore]// IsLocked not persisted in db
        public bool IsLocked => LockDepartmentId != 0;
        [JsonIgnore]// IsSealed not persisted in db
        public bool IsSealed => SealDepartmentId != 0;
        [JsonIgnore]// FirstUsed not persisted in db
        public DateTime? FirstUsed
        {
            get
            {
                // While unset, each read queries the database without caching the result. A cached
                // value with 0 ticks, as from an empty column, reads as null.
                if (_firstUsed == null)
                {
                    return new LifeCheckDataAccess().ComponentGetFirstUseDate(this); // expensive process - avoid if at all possible...
                }
                else
                {
                    return _firstUsed.Value.Ticks == 0 ? (DateTime?)null : _firstUsed;
                }
            }
            set
            {
                _firstUsed = value;
            }
        }
        [JsonIgnore]// FirstUsedOn not persisted in db
        public string FirstUsedOn
        {
            get
            {
                // One query fills both the first-used date and the location text, so FirstUsed is
                // cached as a side effect.
                if (_firstUsedOn == null)
                {
                    (DateTime date, string on) = new LifeCheckDataAccess().ComponentGetFirstUsed(this); // VERY expensive process - avoid if at all possible...
                    _firstUsed = date;
                    _firstUsedOn = on;
                }
                return _firstUsedOn;
            }
            set
            {
                _firstUsedOn = value;
            }
        }
        public DateTime TD017_Informed { get; set; }
        public DateTime TD017_Scrapped { get; set; }

        /// <summary>
        /// Attaches per-component rows from shared, pre-loaded collections instead of querying once
        /// per component. Each collection must be sorted by component id ascending, and callers
        /// should process components in ascending id order. Matched rows are removed from the
        /// shared collections, so later components scan less. The scan stops at the first larger
        /// id.
        /// </summary>
        public void SetDisplayValues(CheckValues checkValues, ComponentExtensionValueList componentExtensionValues, DataTable extendedTable, bool lastNote, bool firstused, bool firstUsedOn)
        {
            if (extendedTable != null)
            {
                // The index only advances when a row is skipped. After RemoveAt the next row
                // shifts into slot i, so incrementing here would miss it.
                for (int i = 0; i < extendedTable.Rows.Count;)
                {
                    DataRow row = extendedTable.Rows[i];
                    int id = Utility.GetDataColumnValueAsInt(row, "icomponent_id", 0);
                    if (id == this.Id)
                    {
                        string field = Utility.GetDataColumnValueAsString(row, "field");
                        if (lastNote && field == Constants.LastNoteColumn)
                        {
                            _lastNoteText = Utility.GetDataColumnValueAsString(row, "value");
                        }
                        else if (firstused && field == Constants.FirstUsedColumn)
                        {
                            FirstUsed = Utility.GetDataColumnValueAsDate(row, "value");
                        }
                        else if (firstUsedOn && field == Constants.FirstUsedOnColumn)
                        {
                            FirstUsedOn = Utility.GetDataColumnValueAsString(row, "value");
                        }
                        extendedTable.Rows.RemoveAt(i);
                    }
                    else if (id > this.Id)
                    {
                        // Rows are ordered by id, so a larger id means no more rows for this
                        // component. Stopping here leaves those rows for later components.
                        break;
                    }
                    else
                    {
                        i++;
                    }
                }
            }

            // Assigning through the property replaces any cached check values. The lazy load in
            // the getter never runs for this instance.
            CheckValues = new CheckValues();
            // This uses the same consume-and-stop scan as the extended table. For example, with
            // ids [3,3,5] and Id 3, both 3s are moved here, and the scan stops at 5 with the list
            // now [5].
            for (int i = 0; i < checkValues.Count;)
            {
                var checkValue = checkValues[i];
                if (checkValue.ComponentId == this.Id)
                {
                    this.CheckValues.Add(checkValue);
                    checkValues.RemoveAt(i);
                }
                else if (checkValue.ComponentId > this.Id)
                {
                    break;
                }
                else
                {
                    i++;
                }
            }

            this.ExtensionValues = new ComponentExtensionValueList();
            for (int i = 0; i < componentExtensionValues.Count;)
            {
                var extensionValue = componentExtensionValues[i];
                if (extensionValue.ComponentID == this.Id)
                {
                    this.ExtensionValues.Add(extensionValue);
                    componentExtensionValues.RemoveAt(i);
                }
                else if (extensionValue.ComponentID > this.Id)
                {
                    break;
                }
                else
                {
                    i++;
                }
            }
        }

        public bool IsDetached()
        {
            return this.DetachedDepartmentId != 0;
        }

        /// <summary>
        /// An existing id routes to Update. The check values are built before the insert, because
        /// they are copied from the part's current last component. They need the new id before they
        /// can be saved.
        /// </summary>
        public void Add(User byUser = null, bool historied = true)
        {
            if (this.Id != 0)
            {
                Update();
                return;
            }
            var checkValues = AddChecksForNewComponent();
            this.Id = new LifeCheckDataAccess().ComponentAdd(this);
            // A freshly inserted component is marked neither created nor modified. Update sets
            // Modified afterwards.
            this.Created = Modified = false;

            // Add CheckValues
            foreach (CheckValue value in checkValues)
            {
                value.ComponentId = this.Id;
                value.Add();
            }

            // The creation history records the carried-forward starting distance as the distance
            // of that entry.
            if (historied)
            {
                ChassisHistory history = new ChassisHistory();
                history.Description = String.Format("Created with Starting Distance {0}", LifeCarriedForward);
                history.Distance = LifeCarriedForward;
                if (byUser != null)
                {
                    history.UserId = byUser.Id;
                }
                int chassishistoryID = history.Add();


                ComponentHistory componentHistory = AddComponentHistory();
                componentHistory.ChassisHistoryID = chassishistoryID;
                componentHistory.Add();
            }
            
            Audit.AddAuditableEvent(Audit.AuditAction.newcomponent, this.PartNumber, this.LifeCode,
                "Component Created");
        }

        /// <summary>
        /// Copies the life and test limits of each check from the part's most recent component. If
        /// there is none, or a check is missing on it, the check stays at 0 and is not added.
        /// </summary>
        private CheckValues AddChecksForNewComponent()
        {
            // grab our parents part check values and apply to newly created component
            CheckNameList checkNames = CheckNameList.GetAll(this.Part);

            CheckValues checkValues = new CheckValues();

            foreach (CheckName checkName in checkNames)
            {
                CheckValue checkValue = new CheckValue(checkName.Id, 0);
                if (this.Part.Components.Count > 0)
                {
                    var component = this.Part.Components[this.Part.Components.Count - 1];
                    if (component != null)
                    {
                        CheckValue lastUsedCheckValue = component.GetCheckValue(checkName.Name);
                        if (lastUsedCheckValue != null)
                        {
                            checkValue.LifeNew = lastUsedCheckValue.LifeNew;
                            checkValue.TestNew = lastUsedCheckValue.TestNew;
                        }
                    }
                    else // no child, so new, get defaults from part
                    {
                        checkValue.LifeNew = checkName.Name == CheckName.ServiceCheck ? this.Part.DefaultServiceLimit1 : 5000f;
                        checkValue.TestNew = checkName.Name == CheckName.ServiceCheck ? this.Part.DefaultServiceLimit2 : 5000f;
                    }
                }
                // Only checks with a non-zero life limit are created.
                if (checkValue.LifeNew != 0)
                {
                    checkValue.DistanceRun = checkValue.LifeNew - checkValue.LifeLeft;
                    checkValues.Add(checkValue);
                }
            }
            return checkValues;
        }

        public void ClearCache()
        {
            _part = null;
            _location = null;
            _childComponents = null;
            _checkValues = null;
        }

        /// <summary>
        /// Switches this component to another part. The part cache is cleared so Part reloads for
        /// the new id. The component is saved twice: once with the new part id, and again through
        /// Update once the UIIL notes are set.
        /// </summary>
        public void Upissue(int newPartId)
        {
            Part oldPart = Part;
            Part newPart = Part.Find(newPartId);
            PartNumber = newPart.PartNumber;
            this.UpissuedFrom = oldPart.PartNumber;
            // database holds parts and components as separate tables, so easy fix
            PartId = newPartId;
            _part = null;
            new DataAccess.LifeCheckDataAccess().ComponentUpdate(this);
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, string.Format("Part Number Changed from [{0}] to [{1}] for Component", oldPart.PartNumber, newPart.PartNumber));
            string description = "Up-issued from part number '" + oldPart.PartNumber + "' to '" + newPart.PartNumber + "'";
            AddComponentHistory(description);
            this.UiilNotes = description; // also add this to the UIIL notes field
            Update();
        }

        /// <summary>
        /// Saves the status and writes both audit and history. Both statuses must exist in the
        /// global status list, because their names are read.
        /// </summary>
        public void UpdateStatus(int newComponentStatusId, bool all)
        {
            ComponentStatus oldStatus = GlobalSettings.Instance.ComponentStatuses.Find(Status);
            ComponentStatus newStatus = GlobalSettings.Instance.ComponentStatuses.Find(newComponentStatusId);
            Status = newComponentStatusId;
            new DataAccess.LifeCheckDataAccess().ComponentUpdateStatus(this, all);
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, "Component Status Changed from '" + oldStatus.Name + "' to '" + newStatus.Name + "' for Component");
            AddComponentHistory("Component Status Changed from '" + oldStatus.Name + "' to '" + newStatus.Name + "'");
        }

        /// <summary>
        /// Does nothing if the status is unchanged. A status that requires a note opens a modal
        /// note dialog unless called from the api.
        /// </summary>
        public void UpdateStatus(ComponentStatus status, bool all, bool api = false)
        {
            if (this.Status == status.Id)
                return;
            if (status.RequiresNote && !api)
            {
                new FormAddNote(Note.OWNER.component, new List<int> { this.Id }, "", true, "Note for Change of Status").ShowDialog();
            }
            Status = status.Id;
            new DataAccess.LifeCheckDataAccess().ComponentUpdateStatus(this, all);
            // Status is already the new id when the "from" name is looked up, so both names in the
            // audit text refer to the new status.
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, String.Format("Status for Component Changed from {0} to {1}", ComponentStatus.Find(Status)?.Name, status.Name));
        }

        public void UpdateFull()
        {
            new DataAccess.LifeCheckDataAccess().ComponentUpdateFull(this);
        }

        /// <summary>
        /// The audit and history entries are written before the field changes, so they can show the
        /// old code. Setting a code always clears the temporary flag.
        /// </summary>
        public void UpdateLifeCode(string lifeCode)
        {
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, string.Format("Life Code Changed from [{0}] to [{1}] for Component", this.LifeCode, lifeCode));
            AddComponentHistory("Component Life Code Changed from '" + this.LifeCode + "' to '" + lifeCode + "'");
            LifeCode = lifeCode;
            TemporaryLifeCode = false;
            new DataAccess.LifeCheckDataAccess().ComponentUpdateLifeCode(this.Id, this.LifeCode);
        }

        public void UpdateAccident(bool accident)
        {
            if (this.Accident != accident)
            {
                this.Accident = accident;
                new DataAccess.LifeCheckDataAccess().ComponentUpdateAccident(this.Id, this.Accident);
                Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, string.Format("Accident Flag {0} for Component", (accident ? "SET" : "CLEARED")));
                // add a zero character session
                ChassisHistory h = new ChassisHistory { Description = this.Accident ? "Accident Flag Set" : "Accident Flag Cleared" };
                int chassisID = h.Add();
                ComponentHistory c = AddComponentHistory();
                c.ChassisHistoryID = chassisID;
                c.Add();
            }
        }

        public void UpdateStarts(int starts)
        {
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, string.Format("Starts Count for Component Changed from {0} to {1}", StartCount, starts));
            StartCount = starts;
            new DataAccess.LifeCheckDataAccess().ComponentUpdateStarts(this.Id, this.StartCount);
        }

        /// <summary>
        /// The new owner is applied recursively to all children. The equality check stops the walk
        /// at subtrees that already have this owner.
        /// </summary>
        public void UpdateOwnerDepartment(Department department)
        {
            if (OwnerDepartmentId != department.Id)
            {
                string from = OwnerDepartmentId == 0 ? Constants.None : Department.GetDepartment(OwnerDepartmentId).Name;
                Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, "Owner Department for Component Changed from " + from + " to " + department.Name);
                OwnerDepartmentId = department.Id;
                new DataAccess.LifeCheckDataAccess().ComponentUpdate(this);
                foreach (Component comp in this.ChildComponents)
                {
                    comp.UpdateOwnerDepartment(department);
                }
            }
        }

        /// <summary>
        /// A manual distance change is audited and historied only when the value differs. Start,
        /// cycle, weighted and duration updates follow the same pattern.
        /// </summary>
        public void UpdateDistanceRun(float newvalue)
        {
            if (newvalue == this.DistanceRun)
                return;
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, string.Format("Distance Run for Component Changed from {0} to {1}", DistanceRun, newvalue));
            DistanceRun = newvalue;
            ChassisHistory h = new ChassisHistory();
            h.Description = "Manual Update (Distance Run)";
            h.Distance = newvalue;
            int chassisID = h.Add();
            ComponentHistory c = AddComponentHistory();
            c.ChassisHistoryID = chassisID;
            c.Add();
            UpdateFull();
        }
        public void UpdateStartCount(int newvalue)
        {
            if (newvalue == this.StartCount)
                return;
            ChassisHistory h = new ChassisHistory();
            h.Description = "Manual Update (Start Count)";
            // The start count is stored in the history entry's Distance field.
            h.Distance = newvalue;
            int chassisID = h.Add();
            ComponentHistory c = AddComponentHistory();
            c.ChassisHistoryID = chassisID;
            c.Add();
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, string.Format("Start Count for Component Changed from {0} to {1}", StartCount, newvalue));
            StartCount = newvalue;
            UpdateFull();
        }
        public void UpdateCycleCount(int newvalue)
        {
            if (newvalue == this.Cycles)
                return;
            ChassisHistory h = new ChassisHistory();
            h.Description = "Manual Update (On/Off/Cycles Count)";
            h.Distance = newvalue;
            int chassisID = h.Add();
            ComponentHistory c = AddComponentHistory();
            c.ChassisHistoryID = chassisID;
            c.Add();
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, string.Format("On/Off/Cycles Count for Component Changed from {0} to {1}", Cycles, newvalue));
            Cycles = newvalue;
            UpdateFull();
        }
        public void UpdateLifeWeightedRun(float newvalue)
        {
            if (newvalue == this.WeightedDistanceRun)
                return;
            ChassisHistory h = new ChassisHistory();
            h.Description = "Manual Update (Run Factored)";
            h.Distance = newvalue;
            int chassisID = h.Add();
            ComponentHistory c = AddComponentHistory();
            c.ChassisHistoryID = chassisID;
            c.Add();
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, string.Format("Life Run (Weighted) for Component Changed from {0} to {1}", WeightedDistanceRun, newvalue));
            WeightedDistanceRun = newvalue;
            UpdateFull();
        }
        public void UpdateSessionTime(int newvalue)
        {
            if (newvalue == this.Duration1Run)
                return;
            ChassisHistory h = new ChassisHistory();
            h.Description = "Manual Update (Session Time)";
            h.Duration1 = newvalue;
            int chassisID = h.Add();
            ComponentHistory c = AddComponentHistory();
            c.ChassisHistoryID = chassisID;
            c.Add();
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, string.Format("Session Time Run for Component Changed from {0} to {1}", Duration1Run, newvalue));
            this.Duration1Run = newvalue;
            UpdateFull();
        }
        public void UpdateSessionTime2(int newvalue)
        {
            if (newvalue == this.Duration2Run)
                return;
            ChassisHistory h = new ChassisHistory();
            h.Description = "Manual Update (Session Time 2)";
            h.Duration2 = newvalue;
            int chassisID = h.Add();
            ComponentHistory c = AddComponentHistory();
            c.ChassisHistoryID = chassisID;
            c.Add();
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, string.Format("Session Time 2 Run for Component Changed from {0} to {1}", Duration2Run, newvalue));
            this.Duration2Run = newvalue;
            UpdateFull();
        }
        /// <summary>
        /// A component with no id is inserted instead, and no user is recorded.
        /// </summary>
        public void Update()
        {
            if (this.Id == 0)
            {
                this.Add(null);
            }
            else
            {
                new DataAccess.LifeCheckDataAccess().ComponentUpdate(this);
                this.Modified = true;
            }
        }

        public void UpdateTD017()
        {
            new DataAccess.LifeCheckDataAccess().ComponentUpdateTD017(this);
        }

        public void ResetLastUsed()
        {
            new DataAccess.LifeCheckDataAccess().ComponentResetLastUsed(this);
        }

        /// <summary>
        /// Nothing happens if the team is unchanged. The first assignment and a transfer get
        /// different history texts. A missing old team shows as "-".
        /// </summary>
        public void SetTeam(Team team, bool updateAll)
        {
            if (this.TeamId != team.Id)
            {
                int oldTeamId = this.TeamId;
                this.TeamId = team.Id;
                new DataAccess.LifeCheckDataAccess().ComponentSetTeam(this, updateAll);
                if (oldTeamId == 0) // was not on a team, so initial assignment
                {
                    AddComponentHistory("Component allocated to Team '" + team.Name + "'");
                }
                else
                {
                    var oldTeam = Team.GetDetails(oldTeamId);
                    AddComponentHistory("Component transferred from Team '" + (oldTeam == null ? "-" : oldTeam.Name) + "' to Team '" + team.Name);
                }
            }
        }

        /// <summary>
        /// Return codes: -1 means the change is blocked. The list is null when this component
        /// itself cannot change, or holds the locked children. 1 means the change is allowed and
        /// the list holds the children that also need turning. 0 means no child action is needed.
        /// </summary>
        public (int returnCode, ComponentList childComponents) ValidateDirectionChange(Direction toDirection)
        {
            if (!this.CanChangeDirection)
            {
                return (-1, null);
            }
            var dlChildComponents = new DataAccess.LifeCheckDataAccess().ComponentGetAllChildren(this, null, true);

            ComponentList lockedComponents = new ComponentList();
            ComponentList swapableChildComponents = new ComponentList();

            foreach (Component childComponent in dlChildComponents)
            {
                // Children already facing the target direction are left out of both lists.
                if (childComponent.CurrentDirection != toDirection)
                {
                    if (childComponent.DirectionLocked && !childComponent.CanChangeDirection)
                    {
                        lockedComponents.Add(childComponent);
                    }
                    else
                    {
                        swapableChildComponents.Add(childComponent);
                    }
                }
            }

            // Child checks only matter for an assembly that actually changes direction. Otherwise
            // 0 is returned even if locked children were found.
            if (this.Part.IsAssembly && this.CurrentDirection != toDirection)
            {
                if (lockedComponents.Count != 0)
                    return (-1, lockedComponents);
                if (swapableChildComponents.Count != 0)
                    return (1, swapableChildComponents);
            }

            return (0, null);
        }

        /// <summary>
        /// Sets the new direction on this component, then on every component in the list given.
        /// Children are called with a null list, so propagation is one level deep from the caller's
        /// list, which is expected to already hold all descendants.
        /// </summary>
        public int SetCurrentDirection(Direction direction, ComponentList dlChildComponents, string distanceUnits)
        {
            Direction oldDirection = this.CurrentDirection;
            this.CurrentDirection = direction;

            // The in-memory direction is updated even for an unsaved component. Nothing is written
            // and no history is kept until it has an id.
            if (Id == 0)
            {
                return 0;
            }

            if (oldDirection != direction)
            {
                new DataAccess.LifeCheckDataAccess().ComponentSetDirection(this);

                string description = "Component Direction Changed to '" + this.CurrentDirectionString + "' from '" + DirectionString(oldDirection) + "' at " + Utility.FormatDouble(this.DistanceRun, 0) + " " + distanceUnits;

                Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, description);
                AddComponentHistory(description);

                // The first assignment from NotSet keeps the limits. A later reversal extends them
                // so the new direction gets fresh life.
                if (oldDirection != Direction.NotSet)
                {
                    // If distance run is below the limit, the limit becomes run + limit: 3000 run
                    // on a 5000 limit gives 8000. Otherwise the limit doubles: 6000 run on a 5000
                    // limit gives 10000.
                    this.LifeLimit1New = DistanceRun < LifeLimit1New ? DistanceRun + LifeLimit1New : LifeLimit1New * 2;
                    this.LifeLimit2New = DistanceRun < LifeLimit2New ? DistanceRun + LifeLimit2New : LifeLimit2New * 2;
                    UpdateFull();
                }
            }

            if (dlChildComponents != null)
            {
                foreach (Component childComponent in dlChildComponents)
                {
                    childComponent.SetCurrentDirection(direction, null, distanceUnits);
                }
            }

            return 0;
        }
        /// <summary>
        /// Administrators may always delete. Other users may delete only components with no history
        /// at all.
        /// </summary>
        public bool UserDeletable()
        {
            if (GlobalSettings.Instance.LoggedInUser.IsAdministrator)
                return true;
            ComponentHistoryList history = new ComponentHistoryList();
            history.PopulateForComponent(this.Id);
            return history.Count == 0;
        }

        /// <summary>
        /// Only positive values that differ from the current limits trigger a relife. Service
        /// limits change only if a check named "Service" exists. Once either service value is
        /// positive, both are written, so a 0 passed for the other one is stored as 0.
        /// </summary>
        public void UpdateLimits(float lifeNewRace, float lifeNewTest, float serviceRace, float serviceTest)
        {
            if (lifeNewRace > 0 && lifeNewRace != LifeLimit1New)
            {
                RelifeLimit1(lifeNewRace, "Updated via Import");
            }
            if (lifeNewTest > 0 && lifeNewTest != LifeLimit2New)
            {
                RelifeLimit2(lifeNewTest, "Updated via Import");
            }
            if (serviceRace > 0 || serviceTest > 0)
            {
                CheckValue serviceCheckValue = GetCheckValue("Service");
                if (serviceCheckValue != null)
                {
                    bool changed = false;
                    if (serviceCheckValue.LifeNew != serviceRace)
                    {
                        serviceCheckValue.LifeNew = serviceRace;
                        changed = true;
                    }
                    if (serviceCheckValue.TestNew != serviceTest)
                    {
                        serviceCheckValue.TestNew = serviceTest;
                        changed = true;
                    }
                    if (changed)
                        serviceCheckValue.Update();
                }
            }
        }
        /// <summary>
        /// Children are deleted first, depth-first, before this component's own row is removed.
        /// </summary>
        public virtual void Delete()
        {
            foreach (Component childComponent in this.ChildComponents)
            {
                childComponent.Delete();
            }
            new DataAccess.LifeCheckDataAccess().ComponentDelete(this);
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, "Component Deleted");
        }

        /// <summary>
        /// Toggles the lock. An unlocked component is locked to the logged-in department, or 0 if
        /// there is none. A locked one is unlocked. Each child toggles from its own state, so mixed
        /// trees do not end up uniform.
        /// </summary>
        public void Lock()
        {
            LockDepartmentId = LockDepartmentId == 0 ? GlobalSettings.Instance.LoggedInDepartment?.Id ?? 0 : 0;
            Update();
            foreach (Component comp in this.ChildComponents)
            {
                comp.Lock();
            }
        }

        /// <summary>
        /// Toggles the seal by the same rule as Lock. Sealing is stored in the hide_department_id
        /// column.
        /// </summary>
        public void Seal()
        {
            SealDepartmentId = SealDepartmentId == 0 ? GlobalSettings.Instance.LoggedInDepartment?.Id ?? 0 : 0;
            Update();
            foreach (Component comp in this.ChildComponents)
            {
                comp.Seal();
            }
        }

        public override string ToString()
        {
            return PartNumber + " [" + LifeCode + "]";
        }

        /// <summary>
        /// Moves this component to a location, or under a component. When toLocation is null, the
        /// parent's location is used, so one of the two must be non-null. Returns false if the user
        /// cancels a resurrect prompt or a service sheet. In both cases the move has not been
        /// written.
        /// </summary>
        public bool Move(Location toLocation, Component toComponent, bool api = false)
        {
            // Moving a component under itself is treated as an already-completed move.
            if (toComponent != null && toComponent.Id == this.Id)
                return true;
            toLocation = toLocation == null ? toComponent.Location : toLocation;
            // Status, sheet, note and history steps run only when the location really changes. A
            // re-parent within the same location only writes the move.
            if (toLocation.Id != this.LocationId)
            {
                if (!CheckRetiredComponent(this, toLocation))
                    return false;

                // The target's "in" status wins. Failing that, the current location's "out" status
                // is applied. With neither, the status is unchanged. Both updates pass all = true,
                // so children take the status too.
                if (toLocation.ComponentStatusInId != 0) // has the new location got a default status, if not retain the OUT state for that location
                {
                    UpdateStatus(toLocation.ComponentStatusInId, true);
                }
                else if (this.Location.ComponentStatusOutId != 0)
                {
                    UpdateStatus(Location.ComponentStatusOutId, true);
                }

                ServiceSheetCompleted completedSheet = null;

                // process any service sheet the user may need to fill in
                if (Location.ServiceSheetOutId != 0 && !api)
                {
                    ServiceSheet serviceSheet = ServiceSheet.Find(Location.ServiceSheetOutId);
                    if (serviceSheet != null)
                    {
                        completedSheet = ProcessMoveServiceSheet(this, serviceSheet);
                        // If the user aborts the sheet, the move is dropped. Any status change
                        // made above has already been saved.
                        if (completedSheet == null)
                            return false;
                    }
                }

                if (toLocation.RequiresNote && !api)
                {
                    new FormAddNote(Note.OWNER.component, new List<int> { this.Id }, "", true, "Note for Change of Location").ShowDialog();
                }

                string description = "Moved from " + this.Location.FullNameIncludingDepartment + " to " + toLocation.FullNameIncludingDepartment;
                int chassishistoryID = new ChassisHistory { Description = description }.Add();
                ComponentHistory componentHistory = AddComponentHistory();
                componentHistory.ChassisHistoryID = chassishistoryID;
                componentHistory.Add();

                // If the user filled out a service sheet then we need to post this into the component history
                if (completedSheet != null)
                {
                    completedSheet.ComponentHistoryId = componentHistory.ID;
                    completedSheet.Add();
                    foreach (ServiceSheetAnswer answer in completedSheet.Answers)
                    {
                        answer.ServiceSheetCompletedId = completedSheet.Id;
                        answer.Add();
                    }
                }
                ComponentList childComponents = ComponentList.GetAllChildren(this);
                foreach (Component childComponent in childComponents)
                {
                    // The children list may include this component itself. Its history row was
                    // already written above, so it is skipped here.
                    if (childComponent.Id != this.Id)
                    {
                        componentHistory = childComponent.AddComponentHistory();
                        componentHistory.ChassisHistoryID = chassishistoryID;
                        componentHistory.Add();
                        // The child's entry is audited under this component's part number with the
                        // child's life code.
                        Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, childComponent.LifeCode, description);
                    }
                }
            }
            // Build template links are dropped before the move. SwapComponents reads the templates
            // before calling Move and re-adds them afterwards.
            BuildTemplateComponent.RemoveForComponent(this);
            int newparentId = (toComponent == null) ? 0 : toComponent.Id;
            new DataAccess.LifeCheckDataAccess().ComponentMove(this, toLocation.Id, newparentId);
            // The in-memory fields are updated only after the database move, so Location and
            // history above still report the old location.
            LocationId = toLocation.Id;
            ParentId = newparentId;
            return true;
        }

        private ServiceSheetCompleted ProcessMoveServiceSheet(Component component, ServiceSheet serviceSheet)
        {
            var frm = new FormServiceSheetComplete(serviceSheet, component.Location, component);
            DialogResult res = frm.ShowDialog();
            if (res != DialogResult.OK)
            {
                MessageBox.Show("Component move aborted as the service Sheet was not completed", "Move Aborted");
                return null;
            }

            ServiceSheetCompleted completedServiceSheet = new ServiceSheetCompleted(serviceSheet, component, 0, DateTime.Now, "MOVE from '" + component.Location.FullNameIncludingDepartment + "'", frm.Notes)
            {
                Answers = frm.Answers
            };
            return completedServiceSheet;
        }

        private bool CheckRetiredComponent(Component component, Location targetLocation)
        {
            if (component.Part.IsRetired)
            {
                if (targetLocation.DepartmentId == Department.HoldingDepartment.Id && component.Location.DepartmentId != Department.HoldingDepartment.Id)
                {
                    string description = "The Parent Part (\'" + component.Part.PartNumber + "\') for this component has been retired";
                    int chassishistoryID = new ChassisHistory { Description = description }.Add();
                    ComponentHistory componentHistory = AddComponentHistory();
                    componentHistory.ChassisHistoryID = chassishistoryID;
                    componentHistory.Add();
                }
                else if (targetLocation.DepartmentId != Department.HoldingDepartment.Id && component.Location.DepartmentId == Department.HoldingDepartment.Id)
                {
                    if (MessageBox.Show("The Parent Part (\'" + component.Part.PartNumber + "\') for this component has been retired, you must resurrect it first.  Do you want to do this now?", "Resurrect Part", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                        return false;
                    component.Part.Retire(false);
                    string description = "The Parent Part (\'" + component.Part.PartNumber + "\') for this component has been resurrected";
                    int chassishistoryID = new ChassisHistory { Description = description }.Add();
                    ComponentHistory componentHistory = AddComponentHistory();
                    componentHistory.ChassisHistoryID = chassishistoryID;
                    componentHistory.Add();
                }
            }
            return true;
        }

        public void SetLocationInternal(int locationId)
        {
            this.LocationId = locationId;
        }

        public ChassisHistoryList GetComponentSessionsToAdd(Location chassis, DateTime sinceDate, DateTime beforeDate)
        {
            ChassisHistoryList list = new ChassisHistoryList();
            var accessor = new LifeCheckDataAccess();
            foreach (DataRow dr in accessor.ComponentEnumerateSessionsToAdd(chassis, this, sinceDate, beforeDate).Rows)
            {
                ChassisHistory session = ChassisHistory.FromData(dr);
                if (session.SessionName != "")
                    list.Add(session);
            }
            return list;
        }

        public ChassisHistoryList GetComponentSessionsToRemove(DateTime sinceDate, DateTime beforeDate)
        {
            ChassisHistoryList list = new ChassisHistoryList();
            var accessor = new LifeCheckDataAccess();

            foreach (DataRow dr in accessor.ComponentEnumerateSessionsToRemove(this, sinceDate, beforeDate).Rows)
            {
                ChassisHistory session = ChassisHistory.FromData(dr);
                if (session.SessionName != "")
                    list.Add(session);
            }
            return list;
        }

        /// <summary>
        /// Applies a session's distance, cycles, starts and duration to this component, records
        /// history, recalculates every check and resets last-used.
        /// </summary>
        public void AddSession(ChassisHistory chassisHistory)
        {
            // Check if this component already has the session - this can happen if a semi assembly is added to an aircraft, then aircraft has sessions added
            // as it would see the semi as a child and apply it to its components...
            ComponentHistoryList history = new ComponentHistoryList();
            history.PopulateForComponent(this.Id);
            ComponentHistory exists = history.FindSessionForChassisHistory(chassisHistory.Id);
            if (exists != null)
                return; // already has this session

            // Find any factors for this session
            float factorValue = 1.0F;

            if (this.Part.FactorID != 0)
            {
                Circuit circuit = CircuitList.GetAll().Find(chassisHistory.Description);
                if (circuit != null)
                {
                    FactorValue factor = FactorValueList.GetAll(circuit.ID).FindForFactor(this.Part.FactorID);
                    if (factor != null)
                    {
                        factorValue = factor.Value;
                    }
                }
            }


            // Handle a direction change
            // Check if the size of the session is less than the current length of life limit for the direction selected
            // if so increase the life time limits
            if (this.Part.Directional)
            {
                // Directional limits are adjusted before the distance is added, using the
                // session's date and distance.
                RecalculateDirectionalLimits(chassisHistory, this, true);
            }

            new LifeCheckDataAccess().ComponentAddMiles(this, chassisHistory.Distance, chassisHistory.Cycles, chassisHistory.Starts, factorValue, chassisHistory.Duration1);
            new ComponentHistory
            {
                ChassisHistoryID = chassisHistory.Id,
                FactorID = 0,
                FactorValue = factorValue,
                ParentID = this.ParentId,
                ComponentID = this.Id,
            }.Add();
            foreach (CheckName checkName in CheckNameList.GetAll())
            {
                checkName.Recalculate(this);
            }
            ResetLastUsed();
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode,
                string.Format("Session {0} added to Component", chassisHistory.Description));
        }

        /// <summary>
        /// Wheels and wheelsets are skipped here. Their sessions are removed through the
        /// WheelHistory overload.
        /// </summary>
        public void RemoveSessionAll(ChassisHistory chassisHistory)
        {
            if (this.Part.PartType == Part.PARTTYPE.wheel
                || this.Part.PartType == Part.PARTTYPE.wheelset)
            {
                return;
            }
            ComponentHistoryList history = chassisHistory.ComponentHistory;
            foreach (ComponentHistory componentHistory in history)
            {
                if (componentHistory.ComponentID == this.Id) // found my own component
                {
                    RemoveSession(chassisHistory, componentHistory);
                    // Removal walks down through the session's own history rows by ParentID. This
                    // reverses the session for the tree as it was when the session was added, not
                    // the tree as it is now.
                    RemoveSessionForChildComponents(chassisHistory, history, this.Id);
                }
            }
        }

        private void RemoveSessionForChildComponents(ChassisHistory chassisHistory, ComponentHistoryList listComponentHistory, int parentComponentId)
        {
            foreach (ComponentHistory componentHistory in listComponentHistory)
            {
                if (componentHistory.ParentID == parentComponentId) // found my child
                {
                    Component childComponent = RemoveSession(chassisHistory, componentHistory);
                    RemoveSessionForChildComponents(chassisHistory, listComponentHistory, childComponent.Id);
                }
            }
        }

        /// <summary>
        /// Reverses one history row by adding the negated session values with the factor stored on
        /// that row. If the row's component no longer resolves, nothing is undone and null is
        /// returned.
        /// </summary>
        public static Component RemoveSession(ChassisHistory chassisHistory, ComponentHistory componentHistory)
        {
            Component myComponent = componentHistory.Component;
            if (myComponent != null)
            {
                if (componentHistory.ID != 0)
                {
                    componentHistory.Delete();
                }

                // The stored factor is used so the weighted figure drops by the same amount it was
                // raised when the session was added.
                new LifeCheckDataAccess().ComponentAddMiles(myComponent, -chassisHistory.Distance, -chassisHistory.Cycles, -chassisHistory.Starts, componentHistory.FactorValue, -chassisHistory.Duration1);
                foreach (CheckName checkName in CheckNameList.GetAll())
                {
                    checkName.Recalculate(myComponent);
                }
                myComponent.ResetLastUsed();

                // Handle a direction change
                // Check if the size of the session is less than the current length of life limit for the direction selected
                // if so increase the life time limits
                if (myComponent.Part.Directional)
                    RecalculateDirectionalLimits(chassisHistory, myComponent, false);

                Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, myComponent.PartNumber, myComponent.LifeCode,
                    string.Format("Session {0} Removed from Component", chassisHistory.Description));
            }
            return myComponent;
        }
        public static Component RemoveSession(ChassisHistory chassisHistory, WheelHistory wheelHistory)
        {
            Component myComponent = wheelHistory.Component;
            if (myComponent != null)
            {
                if (wheelHistory.Id != 0)
                {
                    wheelHistory.Delete();
                }

                // Wheel history stores no factor, so 0 is passed as the factor value.
                new LifeCheckDataAccess().ComponentAddMiles(myComponent, -chassisHistory.Distance, -chassisHistory.Cycles, -chassisHistory.Starts, 0, -chassisHistory.Duration1);
                foreach (CheckName checkName in CheckNameList.GetAll())
                {
                    checkName.Recalculate(myComponent);
                }
                myComponent.ResetLastUsed();
                Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, myComponent.PartNumber, myComponent.LifeCode,
                    string.Format("Session {0} Removed from Wheel", chassisHistory.Description));
            }
            return myComponent;
        }

        /// <summary>
        /// Adjusts limit 1 for a session dated after the last direction change. The distance at
        /// that change is read from the text between '[' and ']' in its description. If there is no
        /// such text, or it does not parse as a number, nothing changes.
        /// </summary>
        private static void RecalculateDirectionalLimits(ChassisHistory chassisHistory, Component component, bool addSession)
        {
            ChassisHistory lastDirectionChange = component.GetLastDirectionChange;
            // Sessions dated before the last change belong to the previous direction and leave the
            // current limit alone.
            if ((lastDirectionChange == null) || (lastDirectionChange.Date > chassisHistory.Date))
                return;

            float limit;
            if (!float.TryParse(Utility.GetStringBetweenCharacters(lastDirectionChange.Description, '[', ']'), out limit))
                return;
            // Adding a session grows the figure and removing one shrinks it. For example, a
            // bracketed 2000 with a 300 session gives 2300 when adding and 1700 when removing.
            float newLimit = addSession ? (limit + chassisHistory.Distance) : (limit - chassisHistory.Distance);
            if (newLimit <= component.LifeLimit1New)
            {
                // This applies only when the figure does not exceed the current limit. With a
                // limit of 10000 and a figure of 2300, the new limit is 5000 + 2300 = 7300.
                component.LifeLimit1New = component.LifeLimit1New / 2 + newLimit;
                new LifeCheckDataAccess().ComponentUpdateLife(component);
            }
        }

        public double DistaneRunAtDate(DateTime date)
        {
            return new LifeCheckDataAccess().ComponentDistanceRunAtDate(this, date);
        }

        /// <summary>
        /// This only builds the history row, stamped with the current parent. The caller sets the
        /// chassis history id and calls Add.
        /// </summary>
        public ComponentHistory AddComponentHistory()
        {
            return new ComponentHistory { ComponentID = this.Id, ParentID = this.ParentId };
        }
        private void AddComponentHistory(string description)
        {
            int chassishistoryID = new ChassisHistory { Description = description }.Add();
            ComponentHistory componentHistory = AddComponentHistory();
            componentHistory.ChassisHistoryID = chassishistoryID;
            componentHistory.Add();
        }

        /// <summary>
        /// Pulls the "from" location out of a move history text. For "Moved from A to B" it returns
        /// "A". Text without " to " is returned whole after the prefix is removed.
        /// </summary>
        public string PreviousLocationName(DateTime? sinceDate)
        {
            string description = new LifeCheckDataAccess().ComponentPreviousLocation(this, sinceDate);
            if (string.IsNullOrEmpty(description))
                return string.Empty;
            if (description.StartsWith("Moved from"))
            {
                description = description.Substring("Moved from".Length + 1);
            }
            int pos = description.IndexOf(" to ");
            if (pos != -1)
                description = description.Substring(0, pos);
            return description;
        }

        /// <summary>
        /// The limit is saved and historied immediately. An empty reason gives a plain "Relife"
        /// description.
        /// </summary>
        public void RelifeLimit1(float newLife, string reason)
        {
            string limitName = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name);
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, string.Format("{0} Limit Changed for Component from {1} to {2}. Reason: {3}", limitName, this.LifeLimit1New, newLife, reason));
            this.LifeLimit1New = newLife;
            new LifeCheckDataAccess().ComponentUpdateLife(this);
            ChassisHistory h = new ChassisHistory();
            if (reason == "")
            {
                h.Description = string.Format("Relife ({0} {1})", limitName, newLife);
            }
            else
            {
                h.Description = string.Format("{0} - Relife ({1}  {2})", reason, limitName, newLife);
            }
            h.Distance = newLife;
            int chassisID = h.Add();
            ComponentHistory c = AddComponentHistory();
            c.ChassisHistoryID = chassisID;
            c.Add();

        }

        public void RelifeLimit2(float newLife, string reason)
        {
            string limitName = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name);
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, string.Format("{0} Limit Changed for Component from {1} to {2}. Reason: {3}", limitName, this.LifeLimit2New, newLife, reason));
            this.LifeLimit2New = newLife;
            new LifeCheckDataAccess().ComponentUpdateLife(this);
            ChassisHistory h = new ChassisHistory();
            if (reason == "")
            {
                h.Description = string.Format("Relife ({0} {1})", limitName, newLife);
            }
            else
            {
                h.Description = string.Format("{0} - Relife ({1} {2})", reason, limitName, newLife);
            }
            h.Distance = newLife;
            int chassisID = h.Add();
            ComponentHistory c = AddComponentHistory();
            c.ChassisHistoryID = chassisID;
            c.Add();
        }

        public void RelifeWeightedRun(float newLife)
        {
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, string.Format("Weighted Limit Changed for Component from {0} to {1}.", LifeWeightedLimit, newLife));
            this.LifeWeightedLimit = newLife;
            new LifeCheckDataAccess().ComponentUpdateLife(this);
            ChassisHistory h = new ChassisHistory();
            h.Description = "Relife (Factored)";
            h.Distance = newLife;
            int chassisID = h.Add();
            ComponentHistory c = AddComponentHistory();
            c.ChassisHistoryID = chassisID;
            c.Add();
        }

        /// <summary>
        /// Setting life left moves DistanceRun so that the limit minus run equals the new value.
        /// For example, a 5000 limit set to 1200 left gives a run of 3800. The value is not
        /// persisted here.
        /// </summary>
        public bool UpdateLimit1LifeLeft(float newvalue, ref string error)
        {
            string limitName = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name);
            if (newvalue == this.LifeLeft) return true;
            if (newvalue > this.LifeLimit1New)
            {
                error = limitName + " Life Left cannot be greater than Life New";
                return false;
            }
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, string.Format("{0} Life Left Changed for Component from {1} to {2}.", limitName, LifeLeft, newvalue));
            DistanceRun = LifeLimit1New - newvalue;
            return true;
        }
        public bool UpdateLimit2LifeLeft(float newvalue, ref string error)
        {
            string limitName = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name);
            if (newvalue == this.LifeTestLeft) return true;
            if (newvalue > this.LifeLimit2New)
            {
                error = limitName + " Life Left cannot be greater than Life New";
                return false;
            }
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, string.Format("{0} Life Left Changed for Component from {1} to {2}.", limitName, LifeTestLeft, newvalue));
            // Limit 2 also rewrites the shared DistanceRun, which changes the limit 1 life left as
            // well.
            DistanceRun = LifeLimit2New - newvalue;
            return true;
        }


        public void RelifeDuration1Limit(int newvalue)
        {
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, string.Format("Race Duration Limit Changed for Component from {0} to {1}.", Duration1New, newvalue));
            this.Duration1New = newvalue;
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.ComponentUpdateLife(this);
            ChassisHistory h = new ChassisHistory();
            h.Description = String.Format("Relife (Time 1 Limit {0})", newvalue);
            h.Distance = newvalue;
            int chassisID = h.Add();
            ComponentHistory c = AddComponentHistory();
            c.ChassisHistoryID = chassisID;
            c.Add();
        }

        public void RelifeDuration2Limit(int newvalue)
        {
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, PartNumber, LifeCode, string.Format("Duration 2 Limit Changed for Component from {0} to {1}.", Duration2New, newvalue));
            this.Duration2New = newvalue;
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.ComponentUpdateLife(this);
            ChassisHistory h = new ChassisHistory();
            h.Description = String.Format("Relife (Time 2 Limit {0})", newvalue);
            h.Distance = newvalue;
            int chassisID = h.Add();
            ComponentHistory c = AddComponentHistory();
            c.ChassisHistoryID = chassisID;
            c.Add();
        }

        public void ReparentChildren(Component newParent)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.ComponentReparentChildren(this, newParent);
        }

        public CheckValue GetCheckValue(string checkName)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.ComponentCheckValue(this, checkName);
        }

        public Note GetLastNote()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.ComponentGetlastNote(this);
        }

        public void Detach(int toDepartmentId)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.ComponentDetach(this, toDepartmentId);
        }
        public XElement ToXML(XElement parentElement)
        {
            XElement e = new XElement("item");
            e.SetAttributeValue("id", Id.ToString());
            e.SetAttributeValue("pid", PartId.ToString());
            e.SetAttributeValue("pno", PartNumber);
            e.SetAttributeValue("lc", LifeCode);
            e.SetAttributeValue("sts", Status.ToString());
            e.SetAttributeValue("pid", ParentId.ToString());
            e.SetAttributeValue("ln", LifeLimit1New.ToString());
            e.SetAttributeValue("dr", DistanceRun.ToString());
            e.SetAttributeValue("lwl", LifeWeightedLimit.ToString());
            e.SetAttributeValue("lwr", WeightedDistanceRun.ToString());
            e.SetAttributeValue("ltn", LifeLimit2New.ToString());
            e.SetAttributeValue("acc", Accident ? "1" : "0");
            e.SetAttributeValue("sc", StartCount.ToString());
            e.SetAttributeValue("bnum", BatchNumber);
            e.SetAttributeValue("inum", IssueNumber);
            e.SetAttributeValue("dadd", DateAdded.ToString("yyyy-MM-dd"));
            e.SetAttributeValue("cnt", Count.ToString());
            e.SetAttributeValue("wei", Weight.ToString());
            e.SetAttributeValue("cos", Cost.ToString());
            e.SetAttributeValue("cre", Created ? "1" : "0");
            e.SetAttributeValue("upd", Modified ? "1" : "0");
            parentElement.Add(e);
            return e;
        }
        /// <summary>
        /// Reads the attributes that ToXML writes. Missing numbers default to 0, and a missing
        /// count gives 0 rather than the constructor default of 1.
        /// </summary>
        public void FromXml(XElement xElement)
        {
            Id = CaldarioXml.GetAttributeInt(xElement, "id", 0);
            PartId = CaldarioXml.GetAttributeInt(xElement, "pid", 0);
            PartNumber = CaldarioXml.GetAttributeString(xElement, "pno");
            LifeCode = CaldarioXml.GetAttributeString(xElement, "lc");
            Status = CaldarioXml.GetAttributeInt(xElement, "sts", 0);
            ParentId = CaldarioXml.GetAttributeInt(xElement, "pid", 0);
            LifeLimit1New = CaldarioXml.GetAttributeFloat(xElement, "ln", 0);
            DistanceRun = CaldarioXml.GetAttributeFloat(xElement, "dr", 0);
            LifeWeightedLimit = CaldarioXml.GetAttributeFloat(xElement, "lwl", 0);
            WeightedDistanceRun = CaldarioXml.GetAttributeFloat(xElement, "lwr", 0);
            LifeLimit2New = CaldarioXml.GetAttributeFloat(xElement, "ltn", 0);
            Accident = CaldarioXml.GetAttributeBool(xElement, "acc", false);
            StartCount = CaldarioXml.GetAttributeInt(xElement, "sc", 0);
            BatchNumber = CaldarioXml.GetAttributeString(xElement, "bnum");
            IssueNumber = CaldarioXml.GetAttributeString(xElement, "inum");
            DateAdded = CaldarioXml.GetAttributeDate(xElement, "dadd");
            Count = CaldarioXml.GetAttributeInt(xElement, "cnt", 0);
            Weight = CaldarioXml.GetAttributeFloat(xElement, "wei", 0);
            Cost = CaldarioXml.GetAttributeDecimal(xElement, "cos", 0);
            Created = CaldarioXml.GetAttributeBool(xElement, "cre", false);
            Modified = CaldarioXml.GetAttributeBool(xElement, "upd", false);
        }

        /// <summary>
        /// A component with an accident flag swaps the icon's last four characters for
        /// "_accident.gif". For example, "hub.gif" becomes "hub_accident.gif".
        /// </summary>
        public string GetIcon()
        {
            string icon = "";
            if (Part.Icon != "")
            {
                icon = Accident ? Part.Icon.Substring(0, Part.Icon.Length - 4) + "_accident.gif" : Part.Icon;
            }
            return icon;
        }

        public void NoteToAcknowledge(bool toacknowledge)
        {
            NewNoteToAcknowledge = toacknowledge;
            new LifeCheckDataAccess().ComponentSetNoteToAcknowledge(Id, toacknowledge);
        }

        /// <summary>
        /// An unknown status triggers one cache refresh before falling back to a white background,
        /// with no strikeout.
        /// </summary>
        public void GetDisplayCharacteristics(out Color backColor, out Color foreColor, out bool strikeout)
        {
            ComponentStatus componentStatus = GlobalSettings.Instance.ComponentStatuses.Find(this.Status); // in theory should be cached
            if (componentStatus == null)
            {
                GlobalSettings.Instance.RefreshCachedTables();
                componentStatus = GlobalSettings.Instance.ComponentStatuses.Find(this.Status);
            }
            backColor = componentStatus == null ? Color.White : ColorTranslator.FromHtml(componentStatus.DisplayColor);
            foreColor = Utility.GetContrastColor(backColor);
            strikeout = componentStatus == null ? false : componentStatus.StrikeOut;
        }

        /// <summary>
        /// Sets the part cache from a preloaded list, so that Part does not query the database.
        /// With no match, the lazy load still applies.
        /// </summary>
        public void PreloadPart(PartList parts)
        {
            if (this.PartId != 0)
            {
                foreach (Part part in parts)
                {
                    if (this.PartId == part.ID)
                    {
                        _part = part;
                        break;
                    }
                }
            }
        }
        public static Component FromData(DataRow row)
        {
            // Passing false skips the global default limits, because every value is about to be
            // overwritten from the row anyway.
            Component component = new Component(false); // set defaults to false to avoid pulling values from global config

            component.Id = Utility.GetDataColumnValueAsInt(row, "icomponent_id", 0);
            component.PartId = Utility.GetDataColumnValueAsInt(row, "ipart_id", 0);
            component.LifeCode = Utility.GetDataColumnValueAsString(row, "icomponent_lifecode");
            component.ParentId = Utility.GetDataColumnValueAsInt(row, "icomponent_parent_id", 0);
            component.DisplayParentId = Utility.GetDataColumnValueAsInt(row, "icomponent_parent_id", 0);
            component.LocationId = Utility.GetDataColumnValueAsInt(row, "ilocation_id", 0);
            component.TeamId = Utility.GetDataColumnValueAsInt(row, "team_id", 0);
            component.FactorId = Utility.GetDataColumnValueAsInt(row, "ifactor_id", 0);
            component.LifeCarriedForward = Utility.GetDataColumnValueAsFloat(row, "icomponent_life_cfwd", 0);
            component.LifeLimit1New = Utility.GetDataColumnValueAsFloat(row, "icomponent_life_new", 0);
            component.DistanceRun = Utility.GetDataColumnValueAsFloat(row, "icomponent_distance_run", 0);
            component.LifeWeightedLimit = Utility.GetDataColumnValueAsFloat(row, "icomponent_life_weighted_limit", 0);
            component.WeightedDistanceRun = Utility.GetDataColumnValueAsFloat(row, "icomponent_life_weighted", 0);
            component.LifeLimit2New = Utility.GetDataColumnValueAsFloat(row, "icomponent_life_test_new", 0);
            component.Duration1New = Utility.GetDataColumnValueAsInt(row, "icomponent_duration_race_new", 0);
            component.Duration1Run = Utility.GetDataColumnValueAsInt(row, "icomponent_duration_run", 0);
            component.Duration2New = Utility.GetDataColumnValueAsInt(row, "icomponent_duration_test_new", 0);
            component.Duration2Run = Utility.GetDataColumnValueAsInt(row, "icomponent_duration2_run", 0);
            component.StartCount = Utility.GetDataColumnValueAsInt(row, "icomponent_startcount", 0);
            component.ExpiryDate = Utility.GetDataColumnValueAsDate(row, "icomponent_expires");
            component.Cycles = Utility.GetDataColumnValueAsInt(row, "icomponent_cycles_run", 0);
            component.CurrentDirection = (Direction)Utility.GetDataColumnValueAsInt(row, "icomponent_current_direction", 0);
            component.DirectionLocked = Utility.GetDataColumnValueAsBool(row, "icomponent_direction_locked", false);
            component.Accident = Utility.GetDataColumnValueAsInt(row, "icomponent_accident", 0) != 0;
            component.BatchNumber = Utility.GetDataColumnValueAsString(row, "icomponent_batch_number");
            component.IssueNumber = Utility.GetDataColumnValueAsString(row, "icomponent_issue_number");
            component.CommentFlag = Utility.GetDataColumnValueAsInt(row, "icomponent_comment_flag", 0) != 0;
            component.DateAdded = Utility.GetDataColumnValueAsDate(row, "icomponent_date_added");
            component.OnOrder = Utility.GetDataColumnValueAsInt(row, "icomponent_onorder", 0) != 0;
            component.DeliveryDate = Utility.GetDataColumnValueAsDate(row, "icomponent_delivery_date");
            component.PurchaseOrderId = Utility.GetDataColumnValueAsInt(row, "ipurchaseorder_id", 0);
            component.TemporaryLifeCode = Utility.GetDataColumnValueAsBool(row, "icomponent_lifecode_temporary", false);
            component.Weight = Utility.GetDataColumnValueAsFloat(row, "icomponent_weight", 0.0f);
            component.Cost = (decimal)Utility.GetDataColumnValueAsFloat(row, "icomponent_cost", 0.0f);
            component.NewNoteToAcknowledge = Utility.GetDataColumnValueAsBool(row, "icomponent_note_to_acknowledge", false);
            component.Barcode = Utility.GetDataColumnValueAsString(row, "icomponent_barcode");
            component.FreeNotes = Utility.GetDataColumnValueAsString(row, "icomponent_notes");
            component.UiilNotes = Utility.GetDataColumnValueAsString(row, "icomponent_uiilnotes");
            component.Count = Utility.GetDataColumnValueAsInt(row, "icomponent_count", 0);
            component.Status = Utility.GetDataColumnValueAsInt(row, "icomponent_status", 0);
            component.Modified = Utility.GetDataColumnValueAsBool(row, "icomponent_updated", false);
            component.LastUsed = Utility.GetDataColumnValueAsDate(row, "icomponent_lastused");
            component.LastUpdated = Utility.GetDataColumnValueAsDate(row, "icomponent_lastupdated");
            component.DetachedDepartmentId = Utility.GetDataColumnValueAsInt(row, "icomponent_detached_department_id", 0);
            component.OwnerDepartmentId = Utility.GetDataColumnValueAsInt(row, "owner_department_id", 0);
            component.LockDepartmentId = Utility.GetDataColumnValueAsInt(row, "lock_department_id", 0);
            component.SealDepartmentId = Utility.GetDataColumnValueAsInt(row, "hide_department_id", 0);
            component.Specification = Utility.GetDataColumnValueAsString(row, "icomponent_specification");
            component.UpissuedFrom = Utility.GetDataColumnValueAsString(row, "icomponent_lastupissue");
            component.TD017_Informed = Utility.GetDataColumnValueAsDate(row, "icomponent_td17_start");
            component.TD017_Scrapped = Utility.GetDataColumnValueAsDate(row, "icomponent_td17_end");

            // Part, location, last note and first-used values are filled only when the query
            // returned those columns. This saves later lookups.
            if (row.Table.Columns.Contains("ipart_number"))
            {
                component.Part = Part.FromData(row);
                component.PartNumber = component.Part.PartNumber;
                component.Lifed = component.Part.Lifed;
            }
            if (row.Table.Columns.Contains("ilocation_name"))
            {
                component._location = Location.FromData(row);
            }
            if (row.Table.Columns.Contains("LASTNOTE"))
            {
                component._lastNoteText = Utility.GetDataColumnValueAsString(row, "LASTNOTE");
            }
            if (row.Table.Columns.Contains("FIRSTUSED"))
            {
                component._firstUsed = Utility.GetDataColumnValueAsDate(row, "FIRSTUSED");
            }
            return component;
        }
        public static Component Find(int id)
        {
            return new LifeCheckDataAccess().ComponentGetDetails(id);
        }
        public static Component FindSundry(Component sundry, Location inLocation)
        {
            return new LifeCheckDataAccess().ComponentFindSundry(sundry, inLocation);
        }
        public static Component Find(string partnumber, String lifecode)
        {
            return new LifeCheckDataAccess().ComponentFind(partnumber, lifecode);
        }
        public static Component FindByMfrPartNumber(string mfrpartnumber, string lifecode)
        {
            return new LifeCheckDataAccess().ComponentFindByMfrPartNumber(mfrpartnumber, lifecode);
        }
        public static Component FindFromBarcode(string barcode)
        {
            return new LifeCheckDataAccess().ComponentFindByBarcode(barcode);
        }
        public static Component FindNotDetached(int partId, string lifeCode)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.ComponentFindNotDetached(partId, lifeCode);
        }

        /// <summary>
        /// Two integer codes compare by value, so "9" comes before "10". Anything else uses string
        /// comparison, where "10" comes before "9".
        /// </summary>
        public static int CompareLifeCodes(string lc1, string lc2)
        {
            int result;
            int num, num2;
            if (int.TryParse(lc1, out num) && int.TryParse(lc2, out num2))
            {
                result = (num < num2 ? -1 : (num == num2 ? 0 : 1));
            }
            else
            {
                result = string.Compare(lc1, lc2);
            }
            return result;
        }

        /// <summary>
        /// Exchanges two components. The swap-in component takes the swap-out one's place, either
        /// its parent or its location. The swap-out component goes to swapOutLocation, to its
        /// team's location when swapToTeam is set, or else to where the swap-in component came
        /// from.
        /// </summary>
        public static void SwapComponents(Component swapOutComponent, Component swapInComponent, bool swapToTeam, Location swapOutLocation = null, ComponentStatus newStatus = null, string noteText = "")
        {
            // save down who we are swapping so out-in when we do first move the components, that this doesn't change who we what we intended...
            Component originalParent = swapInComponent.ParentComponent;
            // These are captured before any move, because the first Move changes the swap-in
            // component's parent and location.
            Location originalLocationInComponent = swapInComponent.Location;
            // Templates are captured now because Move removes them. They are re-added below,
            // crossed over to the other component.
            BuildTemplateComponent swapOutTemplate = BuildTemplateComponent.Find(swapOutComponent);
            BuildTemplateComponent swapInTemplate = BuildTemplateComponent.Find(swapInComponent);
            // first place component getting swapped in in new location
            if (swapOutComponent.ParentComponent == null)
            {
                swapInComponent.Move(swapOutComponent.Location, null);
            }
            else
            {
                swapInComponent.Move(null, swapOutComponent.ParentComponent);
            }
            // Second, if we haven't been told otherwise then move the component getting swapped out to the location of the one being swapped in or a team default location
            if (swapOutLocation != null)
            {
                swapOutComponent.Move(swapOutLocation, null);
            }
            else if (swapToTeam && swapOutComponent.TeamId != 0)
            {
                var team = Team.GetDetails(swapOutComponent.TeamId);
                // If the team or its location is missing, the swap-in component's original
                // location is used instead.
                swapOutLocation = team == null || team.TeamLocation == null ? originalLocationInComponent : team.TeamLocation;
                swapOutComponent.Move(swapOutLocation, null);
            }
            else
            {
                if (originalParent == null)
                    swapOutComponent.Move(originalLocationInComponent, null);
                else
                    swapOutComponent.Move(null, originalParent);
            }
            if (newStatus != null && newStatus.Id != swapOutComponent.Status)
            {
                bool all = false;
                if (swapOutComponent.Part.IsAssembly && MessageBox.Show(swapOutComponent.PartNumber + " [" + swapOutComponent.LifeCode + "] is an Assembly - do you want to reset the status of ALL components within this assembly also?", "Confirm",
                                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    all = true;
                }
                swapOutComponent.UpdateStatus(newStatus, all);
            }
            if (noteText != "")
            {
                new Note(swapOutComponent.Id, Note.OWNER.component) { Text = noteText }.Add(true, false);
            }
            if (swapOutTemplate != null)
            {
                // Resetting the id makes Add insert a new template row for the other component
                // rather than reuse the removed one.
                swapOutTemplate.Id = 0;
                swapOutTemplate.ComponentId = swapInComponent.Id;
                swapOutTemplate.Add();
            }
            if (swapInTemplate != null)
            {
                swapInTemplate.Id = 0;
                swapInTemplate.ComponentId = swapOutComponent.Id;
                swapInTemplate.Add();
            }
        }

        public static List<int> GetUpdated(DateTime sinceDate)
        {
            return new LifeCheckDataAccess().GetUpdatedComponents(sinceDate);
        }

        public static void SetTeam(Location location, Team team)
        {
            new LifeCheckDataAccess().ComponentSetTeam(location, team);
        }
    }

}
