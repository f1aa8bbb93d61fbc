using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Newtonsoft.Json;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Class that represents a row in the table ComponentView.
    /// </summary>
    public partial class Component
    {
        private Part _part;
        private Location _location;
        private CheckValues _checkValues;
        private ComponentList _childComponents;
        private ComponentExtensionValues _extensionValues;

        // Cached values returned from extended tables
        private float _distanceRun;
        private float _weightedDistanceRun;
        [JsonIgnore] private CheckValue _service;
        private string _lastNoteText;
        private DateTime? _firstUsed;
        private string _firstUsedOn;

        /// <summary>
        /// False in services and other non-interactive processes. Every dialog path then takes its
        /// non-prompt branch.
        /// </summary>
        public static bool CanPrompt => Environment.UserInteractive;

        /// <summary>
        /// The order must match the Direction enum, because both DirectionString and
        /// DirectionFromString index this array by the enum value.
        /// </summary>
        public static string[] Directions = { "Not Set", "Left", "Right" };
        public enum Direction
        {
            NotSet,
            Left,
            Right,
            Return,
            BadDirection = -1,
            NONE = NotSet, None = NotSet, NotSpecified = NotSet, Undefined = NotSet,
            Port = Left, Forward = Left, FORWARD = Left,
            Starboard = Right, Reverse = Right, REVERSED = Right,
            Unknown = BadDirection,
            Either = 4
        }

        public static Direction DirectionFromString(string direction)
        {
            // A string not in Directions gives index -1, which is cast unchanged.
            return (Direction)Array.IndexOf(Directions, direction);
        }

        #region properties

        ////////////////////////////////////////////////////////////////////////////////////////////
        // Count  StartCount has been introduced to allow us to sort out value which are contained
        //        in the database as Int16 but are not big enough and we do not have the opportunity
        //        to make a database change.
        //
        //

        public int Id { get; set; }
        public int PartId { get; set; }
        public int ParentId { get; set; }
        public int DisplayParentId { get; set; } // This gets set when the toolbar is switched to tree view.  It is used to
                                                 // give the tblComponent.ParentID value that would have been used for
                                                 // assembling the tree if the tree was already assembled from the database.
                                                 // It is required for any better tree which will then expand nodes automatically
                                                 // based on the value or this property, so the tree must be expanded to
                                                 // group new nodes under the previously expanded parent.
                                                 // In LifeCheck since we have the underlying tree nodes in hand all the time
                                                 // (opposed to only the parent Ids for them) we use that instead.

                                                 
        public int TeamId { get; set; }
        public string PartNumber { get; set; } // duplicated in tblComponent
        public Part.PARTTYPE PartType => this.Part.PartType; // part type is contained in the part data.
        public string Description => this.Part.Description; // Contained in the part data.
        public int LocationId { get; set; }
        public string LifeCode { get; set; }

        [JsonIgnore]
        public string DisplayLifeCode
        {
            get
            {
                // Sections always show "-". A temporary code is masked whatever LifeCode holds.
                if (this.Part.PartType != Part.PARTTYPE.section)
                {
                    if (!this.TemporaryLifeCode)
                    {
                        return this.LifeCode;
                    }
                    else
                    {
                        return "***TEMP***";
                    }
                }
                else
                {
                    return "-";
                }
            }
        } // used for display - if a section LC is always '-'.

        
        public float LifeLimit1New { get; set; }
        [JsonIgnore] public float LifeLeft => this.LifeLimit1New - this.DistanceRun;

        [JsonIgnore]
        public int LifeLeftNewPercent
        {
            get
            {
                // Percent of life left, truncated toward zero: 1250 run of 5000 gives 75, and 1
                // run of 3 gives 67. A limit of 0 gives 100, and a run past the limit gives a
                // negative value.
                return 100 - (int)(this.LifeLimit1New > 0 ? this.DistanceRun * 100 / this.LifeLimit1New : 0f);
            }
        }

        public float DistanceRun
        {
            // The setter stores the base value and the getter adds DistanceRunDelta on top of it.
            // Writing back a value read from the getter therefore raises the base by the delta:
            // with base 100 and delta 20, a read gives 120, writing 120 stores 120, and the next
            // read gives 140.
            get { return _distanceRun + this.DistanceRunDelta; }
            set { _distanceRun = value; }
        }
        // Properties used by the api only

        public bool IsUnused => this._distanceRun == 0 && this.Duration1New == 0 && this.Duration2New == 0;

        public float DistanceRunDelta { get; set; }

        ////////////////////////////////////////////////////////////////////////////////////////////
        //                          Weighted Life Properties
        //

        public float WeightedDistanceRun
        {
            // The same unweighted DistanceRunDelta is added here as to DistanceRun. The setter
            // stores only the base value, as DistanceRun's does.
            get { return _weightedDistanceRun + this.DistanceRunDelta; }
            set { _weightedDistanceRun = value; }
        }

        public float LifeWeightedLimit { get; set; }
        [JsonIgnore] public float WeightedLeft => this.LifeWeightedLimit - this.WeightedDistanceRun;

        [JsonIgnore]
        public int WeightedLeftPercent
        {
            get
            {
                return 100 - (int)(this.LifeWeightedLimit > 0 ? this.WeightedDistanceRun * 100 / this.LifeWeightedLimit : 0f);
            }
        }

        public float Cycles { get; set; }
        
        ////////////////////////////////////////////////////////////////////////////////////////////
        //                          Test/Fitness for Service Properties
        //

        public float LifeLimit2New { get; set; }
        [JsonIgnore] public float LifeTestLeft => this.LifeLimit2New - this.DistanceRun;

        [JsonIgnore]
        public int LifeLeftTestPercent
        {
            get
            {
                return 100 - (int)(this.LifeLimit2New > 0 ? this.DistanceRun * 100 / this.LifeLimit2New : 0f);
            }
        }

        ////////////////////////////////////////////////////////////////////////////////////////////
        //                          Special Events Properties
        //

        public bool Accident { get; set; }

        /// <summary>
        /// If unauthorized in a department this is the Id of the department in which it was found.
        /// </summary>
        public int DetachedDepartmentId { get; set; }

        public int StartCount { get; set; }
        public DateTime ExpiryDate { get; set; }
        public string BatchNumber { get; set; }
        public string IssueNumber { get; set; } // Part Issue
        public bool CommentFlag { get; set; }
        public float LifeCarriedForward { get; set; }
        public DateTime DateAdded { get; set; }
        public int FactorId { get; set; }
        public DateTime DeliveryDate { get; set; }

        /// <summary>
        /// This field has been introduced as it will be displayed on the life form in the place of delivery date
        /// when the potential to be on order is set in the parts maintenance (See part on screen)
        /// </summary>
        public bool OnOrder { get; set; }

        /// <summary>
        /// The field has been introduced for the purposes of stock maintenence, it can be set to a value
        /// and then used for search/reporting.
        /// </summary>
        public int PurchaseOrderId { get; set; }

        public int Duration1Run { get; set; }
        public string Duration1RunString => FormatDuration(this.Duration1Run, GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.Duration1IsCount, false));
        public int Duration2Run { get; set; }
        public string Duration2RunString => FormatDuration(this.Duration2Run, GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.Duration2IsCount, false));

        public int Duration1New { get; set; }
        public string Duration1NewString => FormatDuration(this.Duration1New, GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.Duration1IsCount, false));
        public int Duration2New { get; set; }
        public string Duration2NewString => FormatDuration(this.Duration2New, GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.Duration2IsCount, false));

        [JsonIgnore] public float Duration1Left => this.Duration1New - this.Duration1Run;
        /// <summary>
        /// The float left value is truncated to whole minutes or counts before formatting.
        /// </summary>
        public string Duration1LeftString => FormatDuration((int)this.Duration1Left, GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.Duration1IsCount, false));
        [JsonIgnore] public float Duration2Left => this.Duration2New - this.Duration2Run;
        public string Duration2LeftString => FormatDuration((int)this.Duration2Left, GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.Duration2IsCount, false));

        private string FormatDuration(int value, bool isCount)
        {
            // A zero value shows as empty. Time values are minutes shown as hours and minutes
            // without wrapping at 24, so 1505 gives "25:05".
            if (value == 0)
            {
                return string.Empty;
            }
            else if (isCount)
            {
                return value.ToString();
            }
            else
            {
                TimeSpan t = TimeSpan.FromMinutes(value);
                return ((int)t.TotalHours).ToString("00") + ":" + t.Minutes.ToString("00");
            }
        }

        public float Weight { get; set; }
        public decimal Cost { get; set; }
        public string FreeNotes { get; set; }
        public DateTime LastUsed { get; set; }
        public DateTime LastUpdated { get; set; }

        public Direction CurrentDirection { get; set; }

        public bool DirectionLocked { get; set; }


        public string Specification { get; set; }
        public string UpissuedFrom { get; set; }

        [JsonIgnore] 
        public string CurrentDirectionString => this.Part.Directional ? DirectionString(this.CurrentDirection) : " - ";

        public static string DirectionString(Direction direction)
        {
            // A value outside 0 to 2 throws IndexOutOfRangeException.
            return Directions[(int)direction];
        }

        [JsonIgnore]
        public bool CanChangeDirection
        {
            get
            {
                // Change is allowed when no direction is set, when the lock is off, or when
                // nothing has run since the last direction change. With no change record the
                // recorded distance is 0, so a locked component that has never run may change. The
                // comparison is exact float equality.
                var lastDirectionChange = this.GetLastDirectionChange;
                var distance = lastDirectionChange == null ? 0 : lastDirectionChange.Distance;
                return (this.CurrentDirection == Direction.NotSet) || (this.DirectionLocked == false) ||
                       (distance == this.DistanceRun);
            }
        }

        [JsonIgnore] public string CurrentLocationName => this.Location.FullNameIncludingDepartment;

        public int Status { get; set; }

        [JsonIgnore]
        public string StatusText
        {
            get
            {
                var cs = ComponentStatus.Get(this.Status);
                return cs == null ? "n/a" : cs.Name;
            }
        }


        [JsonIgnore] public string FullName => $"{this.PartNumber}  [{this.LifeCode}]";

        public string ParentPath { get; set; }

        [JsonIgnore]
        public virtual ComponentList ChildComponents
        {
            get
            {
                // The children are reloaded from the database on every read, and a value given to
                // the setter is replaced on the next read. Loops that use ChildComponents query
                // once per call.
                _childComponents = ComponentList.GetAll(null, this.Id, this.Location, 0, false, false, null);

                return _childComponents;
            }
            set { _childComponents = value; }
        }

        public int Count { get; set; }
        public bool Lifed { get; set; }
        public bool Created { get; set; }
        public bool Modified { get; set; }
        public bool TemporaryLifeCode { get; set; }
        public bool NewNoteToAcknowledge { get; set; }
        public string Barcode { get; set; }

        // Resources and Security
        public int OwnerDepartmentId { get; set; }
        public int LockDepartmentId { get; set; }
        public int SealDepartmentId { get; set; }

        /// <summary>
        /// These serialize the backing fields directly without lazy loading. Setting PartJson does
        /// not update PartId, unlike the Part setter.
        /// </summary>
        public Part PartJson { get { return _part; } set { _part = value; } }
        public Location LocationJson { get { return _location; } set { _location = value; } }
        public CheckValues CheckValuesJson { get { return _checkValues; } set { _checkValues = value; } }

        #endregion

        #region additional properties

        [JsonIgnore]
        public DateTime DeletedDate { get; private set; }

        /// <summary>
        /// DeletedDate stays at DateTime.MinValue until a deletion date is loaded.
        /// </summary>
        public bool IsDeleted => DeletedDate != DateTime.MinValue;

        [JsonIgnore]
        public string DeletedBy { get; private set; }

        /// <summary>
        /// If the part is not preloaded it is loaded when first requested.
        /// </summary>
        /// <remarks>You can get quite a setting from the database by calling this often as the parts are for most users all the same, so use
        /// the preload wherever possible.</remarks>
        [JsonIgnore]
        public Part Part
        {
            get
            {
                // Loaded on first use. PartType, Description and the other part-based properties
                // trigger this load.
                if (this._part == null)
                {
                    this._part = new Part(this.PartId);
                }

                return this._part;
            }

            set
            {
                this._part = value;
                // PartId follows the new part. A null value throws here when ID is read.
                this.PartId = this._part.ID;
            }
        }

        /// <summary>
        /// If it can be preloaded through the <see cref="GlobalSettings.Instance.LocationOrganisation" /> object this is better as it will
        /// stop people going to the database back and forth all the time.
        /// </summary>
        [JsonIgnore]
        public Location Location
        {
            get
            {
                // This resolves again on every read, from the preloaded locations first and then
                // the database. Any value already held in _location, including one set by
                // FromData, is replaced.
                this._location = GlobalSettings.Instance.Locations.FindById(this.LocationId, false);
                if (this._location == null)
                {
                    this._location = CALDARIO.LifeCheck.Location.FindById(this.LocationId);
                }

                return this._location;
            }
        }

        [JsonIgnore]
        public Component ParentComponent
        {
            get
            {
                if (this.ParentId != 0)
                {
                    return Component.Find(this.ParentId);
                }
                else
                {
                    return null;
                }
            }
        }

        [JsonIgnore]
        public CheckValues CheckValues
        {
            get 
            {
                if (this._checkValues == null)
                {
                    this._checkValues = (CALDARIO.LifeCheck.CheckValues.Populate(this.Id));
                }

                return this._checkValues;
            }
            set { this._checkValues = value; }
        }

        public ComponentExtensionValues ExtensionValues
        {
            get
            {
                if (this._extensionValues == null)
                {
                    this._extensionValues = ComponentExtensionValues.GetComponentExtensionValues(this);
                }

                return this._extensionValues;
            }
            set { this._extensionValues = value; }
        }

        [JsonIgnore]
        public float ServiceInterval
        {
            get
            {
                // The result is cached once found. A null result is fetched again on each read.
                // ClearCache does not reset this field.
                if (this._service == null)
                {
                    this._service = CheckValue.GetDetails(this, CALDARIO.LifeCheck.CheckName.ServiceCheck);
                }

                return this._service?.LifeNew ?? 0;
            }
        }

        [JsonIgnore]
        public float DistanceToService
        {
            get
            {
                if (this._service == null)
                {
                    this._service = CALDARIO.LifeCheck.CheckValue.GetDetails(this, CALDARIO.LifeCheck.CheckName.ServiceCheck);
                }

                return this._service?.LifeLeft ?? 0;
            }
        }

        [JsonIgnore]
        public float ServiceSinceLast
        {
            get
            {
                if (this._service == null)
                {
                    this._service = CALDARIO.LifeCheck.CheckValue.GetDetails(this, CALDARIO.LifeCheck.CheckName.ServiceCheck);
                }

                // Example: interval 1000 with 400 left gives 600 since the last service.
                return (this._service == null ? 0 : this._service.LifeNew - this._service.LifeLeft);
            }
        }

        [JsonIgnore]
        public string LastNoteText
        {
            get
            {
                // When there is no note the field stays null, so every read queries again. The
                // property then returns an empty string.
                if (this._lastNoteText == null)
                {
                    var n = this.GetLastNote();
                    if (n != null)
                    {
                        this._lastNoteText = n.Text;
                    }
                }

                return this._lastNoteText ?? "";
            }
        }

        [JsonIgnore]
        public ComponentStatus ComponentStatus => CALDARIO.LifeCheck.ComponentStatus.Get(this.Status);

        public int TelerikParentId => 0;

        [JsonIgnore]
        public string ComponentTypeString => this.Part.PartTypeString;

        [JsonIgnore]
        public bool IsLocked => LockDepartmentId != 0;

        [JsonIgnore]
        public bool IsSealed => SealDepartmentId != 0;

        [JsonIgnore]
        public DateTime? FirstUsed
        {
            get
            {
                // A null date or DateTime.MinValue both count as not loaded. A date with zero
                // ticks is returned as null.
                if ((this._firstUsed == null) || (this._firstUsed == DateTime.MinValue))
                {
                    var (date, location) = new LifeCheckDataProvider().ComponentGetFirstUsed(this);
                    this._firstUsed = date;
                    this._firstUsedOn = location;
                }
                return this._firstUsed.Value.Ticks > 0 
                    ? this._firstUsed 
                    : null;
            }
            set => this._firstUsed = value;
        }


        [JsonIgnore]
        public string FirstUsedOn
        {
            get
            {
                // Loading the location also replaces the cached FirstUsed date.
                if (this._firstUsedOn == null)
                {
                    var (date, location) = new LifeCheckDataProvider().ComponentGetFirstUsed(this);
                    this._firstUsed = date;
                    this._firstUsedOn = location;
                }

                return this._firstUsedOn;
            }
            set => this._firstUsedOn = value;
        }

        public DateTime UIIL_Informed { get; set; }
        public DateTime UIIL_Scrapped { get; set; }
        public string UIIL_Notes { get; set; }
        [JsonIgnore]
        public string UiilNotes
        {
            get { return UIIL_Notes; }
            set { UIIL_Notes = value; }
        }
        public string UIIL_Id { get; set; }

        [JsonIgnore]
        public ChassisHistory GetLastDirectionChange => new LifeCheckDataProvider().ComponentGetLastDirectionChange(this);

        #endregion


        #region Constructors

        public Component() : this(true)
        { }

        public Component(Part ofpart, Location inLocation, string lifecode = "")
            : this(true)
        {
            // assign the primary data
            this.PartId = ofpart.ID;
            this.PartNumber = ofpart.PartNumber;
            // An empty lifecode asks for the next generated code for the part.
            this.LifeCode = lifecode == "" ? CALDARIO.LifeCheck.LifeCode.GetNextLifeCode(ofpart, false) : lifecode;
            OwnerDepartmentId = ofpart.OwnerDepartmentId;
            this.LocationId = inLocation.Id;

            // if any other fields can be migrated from the newest component of the same type then do that
            var c = ofpart.Components.Count == 0 ? null : ofpart.Components[ofpart.Components.Count - 1];
            this.BatchNumber = c == null ? "" : c.BatchNumber;
            this.IssueNumber = c == null ? "" : c.IssueNumber;

            if (ofpart.Lifed)
            {
                // The weighted limit is copied only together with a non-zero life limit. A zero
                // default keeps the values that this(true) read from settings.
                if (ofpart.DefaultLifeLimit1 != 0)
                {
                    this.LifeLimit1New = ofpart.DefaultLifeLimit1;
                    this.LifeWeightedLimit = ofpart.DefaultWeightedLimit;
                }

                if (ofpart.DefaultLifeTest != 0)
                {
                    this.LifeLimit2New = ofpart.DefaultLifeTest;
                }
                // Duration limits are copied even when the defaults are 0.
                this.Duration1New = ofpart.DefaultDuration1;
                this.Duration2New = ofpart.DefaultDuration2;
            }
            else
            {
                this.LifeLimit1New = 0;
                this.LifeLimit2New = 0;
            }
        }

        /// <summary>
        /// One can construct a barely useful component - therefore there are some defaults set by default.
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
            this.DistanceRun = 0;
            this.Cycles = 0f;
            this.WeightedDistanceRun = 0f;
            this.Accident = false;
            this.StartCount = 0;
            this.BatchNumber = "";
            this.IssueNumber = "";
            this.CommentFlag = false;
            this.LifeCarriedForward = 0;
            this.DateAdded = DateTime.Now;
            this.DeliveryDate = DateTime.Now;
            this.OnOrder = false;
            this.PurchaseOrderId = 0;
            this.DetachedDepartmentId = 0;
            this.Count = 1;
            // New components start with status 1 and a Count of 1.
            this.Status = 1;
            this.Created = false;
            this.Modified = false;
            this.TemporaryLifeCode = false;
            this.ExpiryDate = new DateTime();
            this.FactorId = 0;
            this.Duration1New = this.Duration2New = 0;
            this.Duration1Run = this.Duration2Run = 0;
            this.Weight = 0;
            this.NewNoteToAcknowledge = false;
            this.Barcode = "";
            this.Cost = decimal.Zero;
            this.FreeNotes = this.UIIL_Notes = "";
            this.LastUsed = new DateTime();
            this.LastUpdated = new DateTime();
            this.LockDepartmentId = 0;
            this.SealDepartmentId = 0;
            this.OwnerDepartmentId = 0;
            this._checkValues = null;
            // Because this starts non-null, the lazy load in ExtensionValues happens only after
            // the property has been set to null.
            this._extensionValues = new ComponentExtensionValues();
            this.UIIL_Informed = new DateTime();
            this.UIIL_Scrapped = new DateTime();
            this.UIIL_Id = string.Empty;
            this.CurrentDirection = Direction.NotSet;
            this.DirectionLocked = false;
            this.Specification = string.Empty;
            this.UpissuedFrom = string.Empty;
            this.Lifed = true;
            this.DeletedBy = string.Empty;
            this.DeletedDate = new DateTime();

            if (setDefaults)
            {
                var ls = GlobalSettings.Instance.LifeCheckSettings;
                this.LifeLimit1New = ls.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultLimit1Life, 5000);
                this.LifeLimit2New = ls.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultLimit2Life, 10000);
            }
        }

        /// <summary>
        /// Only _part is shared among the cached objects. Check values, extension values, location,
        /// the service check and DistanceRunDelta are not copied.
        /// </summary>
        public void Clone(Component other)
        {
            if (other == null)
            {
                return;
            }

            this.Id = other.Id;
            this.PartId = other.PartId;
            this._part = other._part;
            this.LifeCode = other.LifeCode;
            this.Lifed = other.Lifed;
            this.PartNumber = other.PartNumber;
            this.ParentId = other.ParentId;
            this.DisplayParentId = other.DisplayParentId;
            this.TeamId = other.TeamId;
            this.LocationId = other.LocationId;
            this.FactorId = other.FactorId;
            this.LifeLimit1New = other.LifeLimit1New;
            // Copies other's total, including its delta, into this object's base value.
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
            this.UIIL_Notes = other.UIIL_Notes;
            this.LastUsed = other.LastUsed;
            this.LastUpdated = other.LastUpdated;
            this.OwnerDepartmentId = other.OwnerDepartmentId;
            // Reading FirstUsed and FirstUsedOn from other may query the database for other if
            // they are not yet loaded.
            FirstUsed = other.FirstUsed;
            FirstUsedOn = other.FirstUsedOn;
            this.UIIL_Informed = other.UIIL_Informed;
            this.UIIL_Scrapped = other.UIIL_Scrapped;
            this.UIIL_Id = other.UIIL_Id;
            this.CurrentDirection = other.CurrentDirection;
            this.DirectionLocked = other.DirectionLocked;
            this.Specification = other.Specification;
            this.UpissuedFrom = other.UpissuedFrom;
            this.LockDepartmentId = other.LockDepartmentId;
            this.SealDepartmentId = other.SealDepartmentId;
            this.DeletedDate = other.DeletedDate;
            this.DeletedBy = other.DeletedBy;
        }

        /// <summary>
        /// Each extended row sets at most one of the three values. Column 1 names the value and
        /// column 2 holds it. CheckValues and ExtensionValues are always replaced, and null makes
        /// their getters load again on the next read.
        /// </summary>
        public void SetDisplayValues(CheckValues checkValues, ComponentExtensionValues componentExtensionValues,
            DataRow extendedTableRow, bool lastNote, bool firstused, bool firstUsedOn)
        {
            // Deal with any extensions ( these can also be passed in )
            if (extendedTableRow != null)
            {
                var ordinal = Utility.GetDataColumnValueAsStringFast(extendedTableRow, 1, "");
                if (lastNote && (ordinal == Constants.LastNoteColumn))
                {
                    var t = Utility.GetDataColumnValueAsStringFast(extendedTableRow, 2, "");
                    // Notes stored as RTF are reduced to plain text for display.
                    this._lastNoteText = t.IsRtf() ? t.ToPlainText() : t;
                }
                else if (firstused && (ordinal == Constants.FirstUsedColumn))
                {
                    this.FirstUsed = Utility.GetDataColumnValueAsDateFast(extendedTableRow, 2);
                }
                else if (firstUsedOn && ordinal == Constants.FirstUsedOnColumn)
                {
                    FirstUsedOn = Utility.GetDataColumnValueAsStringFast(extendedTableRow, 2, "");
                }
            }

            this.CheckValues = checkValues;
            this.ExtensionValues = componentExtensionValues;
        }

        public bool IsDetached()
        {
            return DetachedDepartmentId != 0;
        }

        #endregion

        #region instance methods

        /// <summary>
        /// A component that already has an Id is saved through Update instead of being inserted.
        /// The audit entry and the webhook are written whether or not historied is set.
        /// </summary>
        public void Add(User byUser = null, bool historied = true)
        {
            if (this.Id != 0)
            {
                this.Update();
                return;
            }

            // Need to add the default checks to this component
            CheckValues cvs = this.AddChecksForNewComponent();

            this.Id = new LifeCheckDataProvider().ComponentAdd(this);
            this.Created = this.Modified = false;

            foreach (var c in cvs)
            {
                c.ComponentId = this.Id;
                c.Add();
            }

            if (historied)
            {
                var ch = new ChassisHistory();
                // The starting distance is LifeCarriedForward, not DistanceRun.
                ch.Description = $"Created with Starting Distance {this.LifeCarriedForward}";
                ch.Distance = this.LifeCarriedForward;

                if (byUser != null)
                {
                    ch.UserId = byUser.Id;
                }

                var chid = ch.Add();

                this.AddComponentHistory(chid);
            }

            Audit.AddAuditableEvent(Audit.AuditAction.newcomponent, this.PartNumber, this.LifeCode,
                "Component Created");

            WebHookTrigger.ComponentAdded(this);
        }

        /// <summary>
        /// When the component is added we need to create check values for all the checks that apply to this component type
        /// including the service check (which is always defined).
        /// </summary>
        private CheckValues AddChecksForNewComponent()
        {
            // Add the checks - need to do this from Check Names not CheckValues as the latter is not populated by outsiders.
            var checks = CALDARIO.LifeCheck.CheckNameList.GetAll(this.Part);
            var result = new CheckValues();
            foreach (var check in checks)
            {
                var cv = new CheckValue(check.Id, 0);

                // If there is a component of this part already use this as defaults
                if (this.Part.Components.Count != 0)
                {
                    var c = this.Part.Components[this.Part.Components.Count - 1];
                    if (c != null)
                    {
                        var priorcv = c.GetCheckValue(check.Name);
                        if (priorcv != null)
                        {
                            cv.LifeNew = priorcv.LifeNew;
                            cv.TestNew = priorcv.TestNew;
                        }
                    }
                }
                else
                {
                    cv.LifeNew = check.Name == CheckName.ServiceCheck
                        ? this.Part.DefaultServiceLimit1
                        : 5000F;
                    cv.TestNew = check.Name == CheckName.ServiceCheck
                        ? this.Part.DefaultServiceLimit2
                        : 5000F;
                }

                // Only add the check if the component is tracked for the check
                if (cv.LifeNew != 0)
                {
                    // set the life left
                    cv.DistanceRun = cv.LifeNew - cv.LifeLeft;
                    result.Add(cv);
                }
            }
            return result;
        }

        /// <summary>
        /// We have to explicitly clear the cache when the object is updated with the database, otherwise we get
        /// spurious behavior.  Get rid of these when we have found a better solution, but check all the circuits where
        /// properties are updated very carefully - you do not want a HUGE number of invalid selects.
        /// </summary>
        public void ClearCache()
        {
            // Only these four fields are reset. _service, _lastNoteText, _extensionValues and the
            // first-used values keep their cached values.
            this._part = null;
            this._location = null;
            this._childComponents = null;
            this._checkValues = null;
        }

        /// <summary>
        /// Set the batchnumber and add a history for the update as batch number is an important part of any audit process.
        /// </summary>
        /// <param name="batchNumber"></param>
        public void SetBatchNumber(string batchNumber)
        {
            // The audit and history text is built before the assignment so it carries the old
            // value. Update inserts the component if it has no Id yet.
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                $"Batch Number Changed from [{this.BatchNumber}] to [{batchNumber}] for Component");

            this.AddComponentHistory("Batch Number Changed from '" + this.BatchNumber + "' to '" + batchNumber + "'");
            this.BatchNumber = batchNumber;
            this.Update();
        }

        /// <summary>
        /// Set the issue number and add a history for the update as issue number is an important part of any audit process.
        /// </summary>
        public void SetIssueNumber(string issueNumber)
        {
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                $"Issue Number Changed from [{this.IssueNumber}] to [{issueNumber}] for Component");

            this.AddComponentHistory("Issue Number Changed from '" + this.IssueNumber + "' to '" + issueNumber + "'");
            this.IssueNumber = issueNumber;
            this.Update();
        }

        /// <summary>
        /// Set the up-issue of this component and history the change.
        /// </summary>
        /// <param name="newPartId"></param>
        public void Upissue(int newPartId)
        {
            // The old part is captured before PartId changes. Clearing _part makes the next read
            // load the new part.
            var oldPart = this.Part;
            var newPart = Part.Find(newPartId);

            // Upissue this component
            this.PartNumber = newPart.PartNumber;
            this.UpissuedFrom = oldPart.PartNumber;
            this.PartId = newPartId;
            this._part = null;
            new LifeCheckDataProvider().ComponentUpdate(this);

            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                $"Part Number Changed from [{oldPart.PartNumber}] to [{newPart.PartNumber}] for Component");

            // save the upissue record
            var upIss = new Upissue(oldPart.ID, newPart.ID, this.LifeCode);
            upIss.Add();

            var text = "Up-issued from part number '" + oldPart.PartNumber + "' to '" + newPart.PartNumber + "'";

            // Add history to component
            this.AddComponentHistory(text);
            // UIIL_Notes is set after the first write, so the final Update is what stores it.
            this.UIIL_Notes = text;

            // update this component
            this.Update();

            WebHookTrigger.ComponentUpissued(this, oldPart);
        }

        /// <summary>
        /// Set the specified status to all components in the component list.
        /// </summary>
        /// <param name="components"></param>
        /// <param name="newStatus"></param>
        /// <param name="allChildren">Fully automatic when calling from the API</param>
        /// <param name="userId"></param>
        /// <returns>The set of components passed along with children set to this status (when Null was passed)</returns>
        public static List<Component> UpdateStatus(List<Component> components, ComponentStatus newStatus, bool? allChildren = null, int? userId = null)
        {
            var result = new List<Component>();
            if (newStatus == null)
            {
                return result;
            }

            // isAllChildren is set once here and only replaced when a prompt is answered. An
            // answer given for one assembly therefore also applies to every later component in the
            // list, assemblies or not.
            var isAllChildren = allChildren ?? false;

            // Get the alert note (if there was one)
            var noteText = string.Empty;
            // The note is asked for once and shared by every component in this call. Without an
            // interactive session it stays empty, and alerts and failure records then get an empty
            // note.
            if (newStatus.RequiresNote && CanPrompt)
            {
                var ids = components.Where(c => c.Status != newStatus.Id).Select(c => c.Id).ToList();
                var frmAddNote = new FormAddNote(Note.OWNER.component, ids, "", true, "Note for Change of Status");
                frmAddNote.ShowDialog();
                noteText = frmAddNote.NoteText;
            }

            // Capture old statuses before update for webhook tracking
            var oldStatuses = new Dictionary<int, int>();

            // Create statuses where the current status in not the new status.
            foreach (var component in components)
            {
                if (component.Status != newStatus.Id)
                {
                    if (component.Part.IsAssembly && (allChildren == null) && CanPrompt)
                    {
                        var r = MessageBox.Show(
                            component.PartNumber + " [" + component.LifeCode + "] is an Assembly - do you also want to reset the status of ALL components within this assembly?",
                            @"Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        isAllChildren = r == DialogResult.Yes;
                    }

                    // are there any existing failures in place for the component, if so it needs restoring first.
                    var existingfails = FailedComponents.GetAllForComponent(component.Id);
                    if (existingfails.Count > 0)
                    {
                        var fail = existingfails[0];
                        var lastFailure = fail.FailedStatus.Name;
                        if (CanPrompt && (MessageBox.Show(
                                "Component " + component.PartNumber + " [" + component.LifeCode + "] is currently in the Failed State '" +
                                lastFailure +
                                "'\n\nChanging the Component Status will first restore the component out of the existing Failed State." +
                                "\n\nDo you want to continue?",
                                @"Existing Failure Record", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1) != DialogResult.Yes))
                        {
                            continue;
                        }
                        else
                        {
                            fail.Restore(userId);
                        }
                    }

                    //create list of affected children
                    var children = new List<Component>();
                    if (isAllChildren)
                    {
                        children = ComponentList.GetAllChildren(component)
                            .Where(c => c.Id != component.Id && c.Status != newStatus.Id)
                            .ToList();
                    }

                    // edit each component
                    oldStatuses[component.Id] = component.Status;
                    foreach (var child in children)
                    {
                        oldStatuses[child.Id] = child.Status;
                    }

                    component.Status = newStatus.Id;
                    // The parent is written through the provider with the children flag. The child
                    // objects are only given the new status in memory further down, after this
                    // call.
                    new LifeCheckDataProvider().ComponentUpdateStatus(component, String.Empty, isAllChildren);
                    result.Add(component);

                    // Only the component named in the list gets a failure record, not the children
                    // changed with it.
                    if (newStatus.RecordFailure)
                    {
                        var fc = new FailedComponent(component, newStatus, userId) { Notes = noteText };
                        fc.Add();
                    }

                    // edit each child, if any
                    foreach (var child in children)
                    {
                        child.Status = newStatus.Id;
                    }

                    result.AddRange(children);
                }
            }

            // Track status change webhook for all updated components
            foreach (var component in result)
            {
                ComponentStatus oldStatus;

                // Every entry in result was added to oldStatuses, so the lookup finds it. The null
                // branch only covers an entry missing from the dictionary.
                oldStatus = oldStatuses.TryGetValue(component.Id, out var oldStatusId) ? ComponentStatus.Get(oldStatusId) : null;
                WebHookTrigger.ComponentStatusChanged(component, oldStatus, newStatus);
            }

            // if required kick off the component/part alert processing for this status
            if (newStatus.RequiresAlert)
            {
                // The alert receives the full result, including children, so one alert covers the
                // whole change.
                newStatus.SendAlert(result, noteText);
            }

            return result;
        }

        public void UpdateFull()
        {
            new LifeCheckDataProvider().ComponentUpdateFull(this);
        }

        /// <summary>
        /// Do an update of only the life code field.
        /// </summary>
        /// <param name="lifeCode">The new Life Code.</param>
        public void UpdateLifeCode(string lifeCode)
        {
            // The history and audit text is built before the assignment so it shows the old code.
            // A manually set code is no longer temporary.
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                $"Life Code Changed from [{this.LifeCode}] to [{lifeCode}] for Component");

            this.AddComponentHistory($"Component Life Code Changed from '{this.LifeCode}' to '{lifeCode}'");
            this.LifeCode = lifeCode;
            this.TemporaryLifeCode = false;
            new LifeCheckDataProvider().ComponentUpdateLifeCode(this.Id, this.LifeCode);

        }

        /// <summary>
        /// Do an update only for the accident field
        /// </summary>
        /// <param name="accident">bool to show accident to be true or false</param>
        public void UpdateAccident(bool accident)
        {
            // Nothing is written or recorded when the flag is already at the requested value.
            if (this.Accident != accident)
            {
                this.Accident = accident;
                new LifeCheckDataProvider().ComponentUpdateAccident(this.Id, this.Accident);
                Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                    $"Accident Flag {(accident ? "SET" : "CLEARED")} for Component");
                var ch = new ChassisHistory(accident ? "Accident Flag Set" : "Accident Flag Cleared", 0, 0);
                ch.Add();
                this.AddComponentHistory(ch.Id);
            }
        }
        /// <summary>
        /// Update the number of starts only.
        /// </summary>
        /// <param name="starts">New number of starts.</param>
        public void UpdateStarts(int starts)
        {
            // Unlike UpdateStartCount, this writes an audit entry even when the value is unchanged
            // and adds no history.
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                $"Starts Count for Component Changed from {this.StartCount} to {starts}");

            this.StartCount = starts;
            new LifeCheckDataProvider().ComponentUpdateStarts(this.Id, this.StartCount);
        }

        public void UpdateOwnerDepartment(Department department)
        {
            // The recursion stops at any child that already has this owner. A zero owner is
            // reported as none.
            if (OwnerDepartmentId != department.Id)
            {
                var oldDepartmentName = OwnerDepartmentId == 0 ? Constants.None : Department.GetDepartment(OwnerDepartmentId).Name;
                Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                    $"Owner Department for Component Changed from {oldDepartmentName} to {department.Name}");

                OwnerDepartmentId = department.Id;
                new LifeCheckDataProvider().ComponentUpdate(this);

                //Also do this for any components that belong to this component (assemblies) 
                foreach (var c in this.ChildComponents)
                {
                    c.UpdateOwnerDepartment(department);
                }
            }
        }

        public void UpdateDistanceRun(float newvalue)
        {
            // The comparison uses the getter, which includes DistanceRunDelta, while the setter
            // stores the base value.
            if (newvalue == this.DistanceRun)
            {
                return;
            }

            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                $"Distance Run for Component Changed from {this.DistanceRun} to {newvalue}");

            this.DistanceRun = newvalue;
            // Wheels and wheelsets get no history line here.
            if ((this.PartType != Part.PARTTYPE.wheel) && (this.PartType != Part.PARTTYPE.wheelset))
            {
                // not for a wheel or wheelset as there is a report for it
                var c = new ChassisHistory("Manual Update (Distance Run)", newvalue, 0);
                var chid=c.Add();
                this.AddComponentHistory(chid);
            }
            this.UpdateFull();
        }

        /// <summary>
        /// Update the StartCount for the component
        /// </summary>
        /// <param name="newvalue">The new value for the start count of the component</param>
        public void UpdateStartCount(int newvalue)
        {
            if (newvalue == this.StartCount)
            {
                return;
            }

            // The new count is passed as the history record's distance argument.
            var c = new ChassisHistory("Manual Update (Start Count)", newvalue, 0);
            var chid = c.Add();
            this.AddComponentHistory(chid);

            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                $"Start Count for Component Changed from {this.StartCount} to {newvalue}");

            this.StartCount = newvalue;
            this.UpdateFull();
        }

        /// <summary>
        /// Allow for the update of the Component Cycle Count
        /// </summary>
        /// <param name="newvalue"></param>
        public void UpdateCycleCount(int newvalue)
        {
            if (newvalue == this.Cycles)
            {
                return;
            }

            // newvalue is an int while Cycles is a float, so the comparison converts the int to
            // float.
            ChassisHistory.AddForComponent(this, "Manual Update (On/Off/Cycles Count)", newvalue, 0, DateTime.Now);

            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                $"On/Off/Cycles Count for Component Changed from {this.Cycles} to {newvalue}");

            this.Cycles = newvalue;
            this.UpdateFull();
        }

        /// <summary>
        /// Update the Weighted Run only From the history screen 
        /// (this is, in case it should be changed, but should never normally be the case that you would want to do this)
        /// </summary>
        /// <param name="newvalue">The new weighted run for the component</param>
        public void UpdateLifeWeightedRun(float newvalue)
        {
            if (newvalue == this.WeightedDistanceRun)
            {
                return;
            }

            var c = new ChassisHistory("Manual Update (Run Factored)", newvalue, 0);
            c.Add();

            this.AddComponentHistory(c.Id);

            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                $"Life Run (Weighted) for Component Changed from {this.WeightedDistanceRun} to {newvalue}");

            this.WeightedDistanceRun = newvalue;
            this.UpdateFull();
        }

        /// <summary>
        /// Update the session time of the component.
        /// </summary>
        /// <param name="newvalue">The new session time of the component</param>
        public void UpdateSessionTime(int newvalue)
        {
            if (newvalue == this.Duration1Run)
            {
                return;
            }

            // The new time is passed as the history record's duration argument, with zero
            // distance.
            ChassisHistory.AddForComponent(this, $"Manual Update (Session Time) from {this.Duration1Run} to {newvalue}", 0, newvalue);

            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                $"Session Time Run for Component Changed from {this.Duration1Run} to {newvalue}");

            this.Duration1Run = newvalue;
            this.UpdateFull();
        }

        /// <summary>
        /// Update the 2nd session time of the component.
        /// </summary>
        /// <param name="newvalue">The new 2nd session time of the component</param>
        public void UpdateSessionTime2(int newvalue)
        {
            if (newvalue == this.Duration2Run)
            {
                return;
            }

            ChassisHistory.AddForComponent(this, $"Manual Update (Session Time 2) from {this.Duration2Run} to {newvalue}", 0, newvalue);

            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                $"Session Time 2 Run for Component Changed from {this.Duration2Run} to {newvalue}");

            this.Duration2Run = newvalue;
            this.UpdateFull();
        }

        /// <summary>
        /// Update the component totally into the database.
        /// </summary>
        public void Update()
        {
            // An unsaved component is inserted with history and no user. Add calls back here only
            // once Id is non-zero, so the two never loop.
            if (this.Id == 0)
            {
                this.Add(historied: true);
                return;
            }

            new LifeCheckDataProvider().ComponentUpdate(this);
            this.Modified = true;
        }

        /// <summary>
        /// Triggered from the chassis when all history records are removed.
        /// </summary>
        public void ResetLastUsed()
        {
            new LifeCheckDataProvider().ComponentResetLastUsed(this);
        }

        /// <summary>
        /// Nothing happens when the team is unchanged. The history wording depends on whether the
        /// component had a team before.
        /// </summary>
        public void SetTeam(Team team, bool updateAll)
        {
            if (TeamId != team.Id)
            {
                var oldTeamId = TeamId;
                TeamId = team.Id;
                new LifeCheckDataProvider().ComponentSetTeam(this, updateAll);
                if (oldTeamId == 0)
                {
                    AddComponentHistory("Component allocated to Team '" + team.Name + "'");
                }
                else
                {
                    var oldTeam = Team.GetDetails(oldTeamId);
                    AddComponentHistory("Component transferred from Team '" + (oldTeam?.Name ?? @"-") + "' to Team '" + team.Name + "'");
                }
            }
        }

        /// <summary>
        /// Returns a code and a list. -1 with null means this component may not change. -1 with a
        /// list gives locked children that cannot change. 1 with a list gives children that would
        /// change too. 0 means there is nothing more to do.
        /// </summary>
        public (int, ComponentList) ValidateDirectionChange(Direction toDirection)
        {
            if (!this.CanChangeDirection)
            {
                return (-1, null);
            }

            var childComponents = new LifeCheckDataProvider().ComponentGetAllChildren(this, null, true);
            var changedComponents = new ComponentList();
            var unchangedComponents = new ComponentList();
            foreach (var c in childComponents)
            {
                // Children already facing toDirection are ignored. changedComponents collects
                // children that are locked and cannot change, and unchangedComponents collects
                // those that can.
                if (c.CurrentDirection != toDirection)
                {
                    if (c.DirectionLocked && !c.CanChangeDirection)
                    {
                        changedComponents.Add(c);
                    }
                    else
                    {
                        unchangedComponents.Add(c);
                    }
                }
            }

            // The children are gathered before this test, but for a non-assembly, or when the
            // direction is unchanged, the result is always 0.
            if (!this.Part.IsAssembly || (this.CurrentDirection == toDirection))
            {
                return (0, null);
            }

            if (changedComponents.Count != 0)
            {
                return (-1, changedComponents);
            }
            else if (unchangedComponents.Count != 0)
            {
                return (1, unchangedComponents);
            }

            return (0, null);
        }

        /// <summary>
        /// The in-memory direction is set even for an unsaved component (Id 0), but nothing is
        /// stored then. Always returns 0.
        /// </summary>
        public int SetCurrentDirection(Direction direction, ComponentList dlChildComponents, string distanceUnits)
        {
            var oldDirection = this.CurrentDirection;
            this.CurrentDirection = direction;

            if (this.Id == 0)
            {
                return 0;
            }

            if (oldDirection != direction)
            {
                new LifeCheckDataProvider().ComponentSetDirection(this);

                var msg = "Component Direction Changed to '" + CurrentDirectionString + "' from '" +
                          DirectionString(oldDirection) + "' at " + Utility.FormatDouble(this.DistanceRun, 0M) + " " + distanceUnits;

                Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode, msg);

                this.AddComponentHistory(msg);

                if (oldDirection != Direction.NotSet)
                {
                    // Applies only when moving away from a direction that was already set, and the
                    // first setting from NotSet leaves limits alone. If the limit is still ahead,
                    // the run so far is added: run 3000 with limit 5000 gives 8000. Once the limit
                    // has been reached it doubles: run 6000 with limit 5000 gives 10000.
                    this.LifeLimit1New = this.DistanceRun < this.LifeLimit1New ? this.DistanceRun + this.LifeLimit1New : (this.LifeLimit1New * 2);
                    this.LifeLimit2New = this.DistanceRun < this.LifeLimit2New ? this.DistanceRun + this.LifeLimit2New : (this.LifeLimit2New * 2);
                    this.UpdateFull();
                }
            }

            // The children are listed by ValidateDirectionChange. Each recursive call extends that
            // child's own limits and passes no further list.
            if (dlChildComponents != null)
            {
                foreach (var child in dlChildComponents)
                {
                    child.SetCurrentDirection(direction, null, distanceUnits);
                }
            }

            return 0;
        }

        /// <summary>
        /// A zero or negative value means leave that limit as it is. Each changed limit is recorded
        /// through a relife with history.
        /// </summary>
        public void UpdateLimits(float lifeNewRace, float lifeNewTest, CheckName serviceCheck, float serviceRace, float serviceTest)
        {
            // check that the life new are actually different. If they are,
            // then create a history record entry.
            if ((lifeNewRace > 0) && (lifeNewRace != this.LifeLimit1New))
            {
                this.RelifeLimit1(lifeNewRace, "Updated via Import");
            }

            if ((lifeNewTest > 0) && (lifeNewTest != this.LifeLimit2New))
            {
                this.RelifeLimit2(lifeNewTest, "Updated via Import");
            }

            // update the service check, creating it if necessary
            if (serviceRace > 0)
            {
                // The service check is touched only when serviceRace is positive. A new check
                // takes serviceTest even when it is 0, while an existing one keeps its test limit
                // unless serviceTest is positive.
                var cv = this.GetCheckValue(serviceCheck.Name);
                if (cv == null)
                {
                    cv = new CheckValue(serviceCheck.Id, this.Id) { LifeNew = serviceRace, TestNew = serviceTest };
                    cv.Add();
                }
                else
                {
                    var upd = false;
                    if ((serviceRace > 0) && (cv.LifeNew != serviceRace))
                    {
                        cv.LifeNew = serviceRace;
                        upd = true;
                    }

                    if ((serviceTest > 0) && (cv.TestNew != serviceTest))
                    {
                        cv.TestNew = serviceTest;
                        upd = true;
                    }
                    if (upd)
                    {
                        cv.Update();
                    }
                }
            }
        }

        /// <summary>
        /// Administrators may always delete. Other users may delete only components with no
        /// history.
        /// </summary>
        public bool UserDeletable()
        {
            if (GlobalSettings.Instance.LoggedInUser.IsAdministrator)
            {
                return true;
            }

            var ch = new ComponentHistoryList();
            ch.PopulateForComponent(this.Id);

            return (ch.Count == 0);
        }

        /// <summary>
        /// Children are deleted first, deepest first, each with its own audit entry and webhook.
        /// ParentId is cleared in memory before this component is deleted.
        /// </summary>
        public virtual void Delete()
        {
            this.DeleteChildrenOf(this);
            this.ParentId = 0;
            new LifeCheckDataProvider().ComponentDelete(this);

            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                $"Component Deleted");

            WebHookTrigger.ComponentDeleted(this);
        }

        /// <summary>
        /// When deleting a component we need to also delete all children of that component.
        /// </summary>
        /// <param name="parent">The parent component.</param>
        public void DeleteChildrenOf(Component parent)
        {
            foreach (var c in parent.ChildComponents)
            {
                this.DeleteChildrenOf(c);
                new LifeCheckDataProvider().ComponentDelete(c);

                Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, c.PartNumber, c.LifeCode,
                    $"Component Deleted");

                WebHookTrigger.ComponentDeleted(c);
            }
        }

        /// <summary>
        /// Lock/Unlock ths component according to toggle for department with logged in user in.
        /// </summary>
        public void Lock()
        {
            this.LockDepartmentId =
                LockDepartmentId == 0
                    ? GlobalSettings.Instance.LoggedInDepartment?.Id ?? 0
                    : 0;

            this.Update();

            foreach (var c in this.ChildComponents)
            {
                c.Lock();
            }
        }

        /// <summary>
        /// Seal ths component according to toggle for department with logged in user in.
        /// </summary>
        public void Seal()
        {
            this.SealDepartmentId =
                SealDepartmentId == 0
                    ? GlobalSettings.Instance.LoggedInDepartment?.Id ?? 0
                    : 0;

            this.Update();

            foreach (var c in this.ChildComponents)
            {
                c.Seal();
            }
        }

        public override string ToString()
        {
            return this.PartNumber + " [" + this.LifeCode + "]";
        }

        /// <summary>
        /// Returns false when there is no target, when a retired-part check fails, or when the
        /// service sheet is cancelled. Throws when the current location cannot be resolved. Moving
        /// a component onto itself returns true and does nothing.
        /// </summary>
        public bool Move(Location toLocation, Component toComponent, bool api = false, int? userId = null)
        {
            if ((toLocation == null) && (toComponent == null))
            {
                return false;
            }

            if (this.Location == null)
            {
                throw new ArgumentException("Component must have a valid location to be moved");
            }

            // if one is null then use the other and continue
            if (toComponent != null && toComponent.Id == Id)
            {
                return true;
            }

            // With no location given, the target is the location of toComponent, so the moved
            // component follows its new parent.
            toLocation = toLocation ?? toComponent.Location;

            //collects the components that have had locations updated
            var updated = new List<(Component component, Location fromLocation)>();

            // Until the end of this method LocationId still holds the source. this.Location
            // therefore still resolves to the source location for the history text and the service
            // sheet below.
            if (toLocation.Id != this.LocationId)
            {
                //add this component
                updated.Add((this, Location));

                if (!this.CheckRetiredComponent(this, toLocation))
                {
                    return false;
                }

                // All the checks pass and there is a service sheet so if one wants to show it then show it
                // and do not let the person move the component unless it is completed. It comes
                // before any status is written, so a cancelled sheet leaves the component as it was.
                ServiceSheetCompleted serviceSheet = null;
                // The service sheet belongs to the location being left. It is shown only in
                // interactive, non-API moves, so API moves skip it.
                if ((this.Location.ServiceSheetOutId != 0) && !api && Component.CanPrompt)
                {
                    var ss = ServiceSheet.Find(this.Location.ServiceSheetOutId);
                    if (ss != null)
                    {
                        serviceSheet = this.ProcessMoveServiceSheet(this, ss);
                        if (serviceSheet == null)
                        {
                            return false;
                        }
                    }
                }

                // The target's inbound status takes precedence, and the source's outbound status
                // is applied only when the target has none. Passing allChildren as true means
                // UpdateStatus asks no assembly question and always includes the children.
                if (toLocation.ComponentStatusInId != 0)
                {
                    var cs = ComponentStatus.Get(toLocation.ComponentStatusInId);
                    if (cs != null)
                    {
                        Component.UpdateStatus(new ComponentList { this }, cs, true, userId);
                    }
                }
                else if (this.Location.ComponentStatusOutId != 0)
                {
                    var cs = ComponentStatus.Get(this.Location.ComponentStatusOutId);
                    if (cs != null)
                    {
                        Component.UpdateStatus(new ComponentList { this }, cs, true, userId);
                    }
                }

                // All the checks pass but the location required a note, so note it. Not compatible with service sheets ?
                if (toLocation.RequiresNote && !api && Component.CanPrompt)
                {
                    var frmAddNote = new FormAddNote(Note.OWNER.component, new List<int> { this.Id }, "", true, "Note for Change of Location");
                    frmAddNote.ShowDialog();
                }

                // Now move the component primary and all children to the new location
                //
                var moveText = this.PartType == Part.PARTTYPE.sundry
                    ? $"Moved x{this.Count} from {this.Location.FullNameIncludingDepartment} to {toLocation.FullNameIncludingDepartment}"
                    : $"Moved from {this.Location.FullNameIncludingDepartment} to {toLocation.FullNameIncludingDepartment}";

                // The service sheet is saved after the history entry because it needs that entry's
                // ID. Its answers are saved after the sheet because they need the sheet's Id.
                var (chassisHistory, componentHistory) = ChassisHistory.AddForComponent(this, moveText, 0, 0);

                if (serviceSheet != null)
                {
                    serviceSheet.ComponentHistoryId = componentHistory.ID;
                    serviceSheet.Add();

                    foreach (var answer in serviceSheet.Answers)
                    {
                        answer.ServiceSheetCompletedId = serviceSheet.Id;
                        answer.Add();
                    }
                }

                // Children share the parent's chassis history entry, and each gets its own audit
                // line. Their from-location is read here, before any LocationId changes.
                foreach (var c in ComponentList.GetAllChildren(this))
                {
                    // only if different to the "parent" component
                    if (c.Id != this.Id)
                    {
                        updated.Add((c, c.Location));

                        // Record the change of location in each c
                        c.AddComponentHistory(chassisHistory.Id);

                        // audit need one for each sub component too
                        Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, c.PartNumber, c.LifeCode,
                            moveText);
                    }
                }
            }
            else if (this.PartType == Part.PARTTYPE.sundry)
            {
                var moveText = $"Moved x{this.Count} from {this.Location.FullNameIncludingDepartment} to {toLocation.FullNameIncludingDepartment}";
                ChassisHistory.AddForComponent(this, moveText, 0, 0, DateTime.Now);
            }

            // Actually do the mechanics of the move in the database
            BuildTemplateComponent.RemoveForComponent(this);
            var toComponentId = toComponent == null ? 0 : toComponent.Id;
            new LifeCheckDataProvider().ComponentMove(this, toLocation.Id, toComponentId);

            this.LocationId = toLocation.Id;
            this.ParentId = toComponentId;

            // web hook to record ALL components moved
            foreach (var (component, fromLocation) in updated)
            {
                // Only components collected in updated get their in-memory LocationId set and a
                // webhook. A move within the same location raises none.
                component.LocationId = toLocation.Id;
                WebHookTrigger.ComponentMoved(component, fromLocation, toLocation);
            }

            return true;
        }

        /// <summary>
        /// If the location has a service sheet then complete it - this applies to every location on moving a component into that
        /// location at this time. If the service sheet is not completed the move is cancelled or cannot be processed from the API
        /// </summary>
        /// <param name="component"></param>
        /// <param name="serviceSheet"></param>
        private ServiceSheetCompleted ProcessMoveServiceSheet(Component component, ServiceSheet serviceSheet)
        {
            var newSS = new FormServiceSheetComplete(serviceSheet, component.Location, component);
            if (newSS.ShowDialog() != DialogResult.OK)
            {
                MessageBox.Show(@"Component move aborted as the service Sheet was not completed", @"Move Aborted");
                return null;
            }

            return new ServiceSheetCompleted(serviceSheet, component, 0, DateTime.Now,
                "MOVE from '" + component.Location.FullNameIncludingDepartment + "'", newSS.Notes) { Answers = newSS.Answers };
        }

        /// <summary>
        /// If the Parent Part is retired then this should warn the user - we should not be moving a component into service that
        /// has been retired.
        /// </summary>
        /// <param name="component"></param>
        /// <param name="targetLocation"></param>
        private bool CheckRetiredComponent(Component component, Location targetLocation)
        {
            if (component.Part.IsRetired)
            {
                // It has been moved into the holding department
                if ((targetLocation.DepartmentId == Department.HoldingDepartment.Id) && (component.Location.DepartmentId != Department.HoldingDepartment.Id))
                {
                    ChassisHistory.AddForComponent(this, "The Parent Part ('" + component.Part.PartNumber +
                                                         "') for this component has been retired", 0, 0, DateTime.Now);
                }
                // It has been moved out of the Holding department so resurrect it
                else if (targetLocation.DepartmentId != Department.HoldingDepartment.Id && (component.Location.DepartmentId == Department.HoldingDepartment.Id))
                {
                    if (!Component.CanPrompt)
                    {
                        return false;
                    }

                    var r = MessageBox.Show(
                        "The Parent Part ('" + component.Part.PartNumber +
                        "') for this component has been retired, you must resurrect it first.  Do you want to do this now?",
                        @"Resurrect Part", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (r != DialogResult.Yes)
                    {
                        return false;
                    }

                    component.Part.Retire(false);

                    ChassisHistory.AddForComponent(this, "The Parent Part ('" + component.Part.PartNumber +
                                                         "') for this component has been resurrected", 0, 0, DateTime.Now);
                }
            }

            return true;
        }

        /// <summary>
        /// Set the locationId of the component directly in the table - this is used when importing data
        /// as duplicational tracking updates need to be turned off.
        /// </summary>
        public void SetLocationInternal(int locationId)
        {
            LocationId = locationId;
        }

        /// <summary>
        /// The first step is to get all the component history records - the chassis history is available from the chassis
        /// but using the domain link via the API is not cool as we want to be DLL agnostic - someone might want
        /// to port the DLL to Linux or MAC and then the domain linking could be a problem.
        /// BelongToOtherComponent:
        /// After this select to remove all the records that were found in the work also.
        /// </summary>
        /// <param name="chassis">The chassis for which runs are being done.</param>
        /// <param name="sinceDate">The runs get cleared one by one, so remove all newer than removeSince.</param>
        /// <param name="beforeDate">The runs get cleared one by one, so remove all newer than removeSince.</param>
        /// <returns>The sessions that would be added this time.</returns>
        public ChassisHistoryList GetComponentSessionsToAdd(Location chassis, DateTime sinceDate, DateTime beforeDate)
        {
            var result = new ChassisHistoryList();

            LifeCheckDataProvider x = new LifeCheckDataProvider();
            foreach (DataRow r in 
                x.ComponentEnumerateSessionsToAdd(chassis, this, sinceDate, beforeDate).Rows)
            {
                var ch = ChassisHistory.FromData(r);
                //dont include AllRecordsRemoved sessions in the removed sessions so that you can reprocess the run (2018-10-24)
                if (ch.SessionName != "")
                {
                    result.Add(ch);
                }
            }

            return result;
        }

        /// <summary>
        /// The first step is to get all the component history records - the chassis history is available from the chassis
        /// but using the domain link via the API is not cool as we want to be DLL agnostic - someone might want
        /// to port the DLL to Linux or MAC and then the domain linking could be a problem.
        /// </summary>
        /// <returns>The sessions that would be removed this time.</returns>
        /// <param name="sinceDate">The runs get cleared one by one, so remove all newer than removeSince.</param>
        public ChassisHistoryList GetComponentSessionsToRemove(DateTime sinceDate, DateTime beforeDate)
        {
            var result = new ChassisHistoryList();

            LifeCheckDataProvider x = new LifeCheckDataProvider();
            foreach (DataRow r in
                x.ComponentEnumerateSessionsToRemove(this, sinceDate, beforeDate).Rows)
            {
                var ch = ChassisHistory.FromData(r);
                //dont include AllRecordsRemoved sessions in the removed sessions so that you can reprocess the run (2018-10-24)
                if (ch.SessionName != "")
                {
                    result.Add(ch);
                }
            }

            return result;
        }

        /// <summary>
        /// Does nothing if this component already has a history row for the chassis history, so
        /// calling it again for the same run adds no distance a second time.
        /// </summary>
        public void AddSession(ChassisHistory chassisHistory, ComponentHistory swapComponentHistory = null)
        {
            var componentHistory = new ComponentHistoryList();
            componentHistory.PopulateForComponent(this.Id);

            var chassisSession = componentHistory.FindSessionForChassisHistory(chassisHistory.Id);
            if (chassisSession != null)
            {
                return;
            }


            // Calculate Circuit and Index Values based on Circuit (automatically) and Part Factor (automatically) - done here as this has to change for
            // manual adding of Components to records (which also needs writing).
            //
            float factorValue = 1.0f;
            // The factor defaults to 1.0. It is looked up only when the part has a factor and a
            // circuit matches the session Description exactly.
            if (this.Part.FactorID != 0)
            {
                var circuit = CircuitList.GetAll().Find(chassisHistory.Description);
                if (circuit != null)
                {
                    var factorValues = FactorValueList.GetAll(circuit.ID);
                    var fv = factorValues.FindForFactor(this.Part.FactorID);
                    if (fv != null)
                    {
                        factorValue = fv.Value;
                    }
                }
            }

            // If the component applies to a directional chassis adjust the LastDirectionChange History if the Distance of the 
            // Run is before the LastDirectionChange and update the component with the difference
            if (this.Part.Directional)
            {
                // Directional limits are adjusted before the distance is added here. In
                // RemoveSession the adjustment comes after the distance is taken off.
                Component.RecalculateDirectionalLimits(chassisHistory, this, true);
            }

            new LifeCheckDataProvider().ComponentAddMiles(this, chassisHistory.Distance, chassisHistory.Cycles, chassisHistory.Starts, factorValue, chassisHistory.Duration1);

            // create the history record for this component to show that the run was done 
            if (swapComponentHistory == null)
            {
                ComponentHistory chn = new ComponentHistory
                {
                    ChassisHistoryID = chassisHistory.Id,
                    FactorID = 0,
                    FactorValue = factorValue,
                    ParentID = ParentId,
                    ComponentID = Id
                };

                chn.Add();
            }
            else
            {
                // The copied record keeps the swapped-out record's fields, such as FactorValue and
                // ParentID. Only ID is reset, so Add inserts a new row, and ComponentID points to
                // this component. The distance above was added with the factor worked out here.
                ComponentHistory chn = new ComponentHistory(swapComponentHistory)
                {
                    ID = 0,
                    ComponentID = Id
                };
                chn.Add();
            }

            // force the recalculation of each and every check that needs to be done for every component in the
            // list - this is because we cannot send the code to the database :(
            foreach (var cn in CheckNameList.GetAll())
            {
                cn.Recalculate(this);
            }

            this.ResetLastUsed();

            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                $"Session {chassisHistory.Description} added to Component");

            if (WebHookTrigger.HasWebHooks(Models.WebHookActionType.Run))
                WebHookTrigger.ComponentRun(this, chassisHistory, factorValue);
        }

        /// <summary>
        /// Wheels and wheelsets are skipped because their runs go through the WheelHistory
        /// overload.
        /// </summary>
        public void RemoveSessionAll(ChassisHistory chassisHistory)
        {
            if ((this.Part.PartType == Part.PARTTYPE.wheel || this.Part.PartType == Part.PARTTYPE.wheelset))
                return;

            var listComponentHistory = chassisHistory.ComponentHistory;
            foreach (var chn in listComponentHistory)
            {
                if (chn.ComponentID == this.Id)
                {
                    Component.RemoveSession(chassisHistory, chn);
                    RemoveSessionForChildComponents(chassisHistory, listComponentHistory, this.Id);
                }
            }
        }

        /// <summary>
        /// Descends through the history rows by ParentID, so every level of sub-assembly under this
        /// component loses the session too.
        /// </summary>
        private void RemoveSessionForChildComponents(ChassisHistory chassisHistory, ComponentHistoryList listComponentHistory, int parentComponentId)
        {
            foreach (var chn in listComponentHistory)
            {
                if (chn.ParentID == parentComponentId)
                {
                    var c = Component.RemoveSession(chassisHistory, chn);
                    RemoveSessionForChildComponents(chassisHistory, listComponentHistory, c.Id);
                }
            }
        }

        /// <summary>
        /// The history row is deleted first. The same FactorValue is then applied with negated
        /// distance, cycles, starts and duration, so the weighted run is reversed by the factor it
        /// was added with. Returns the component from the history row, or null.
        /// </summary>
        public static Component RemoveSession(ChassisHistory chassisHistory, ComponentHistory componentHistory)
        {
            var component = componentHistory.Component;
            if (component != null)
            {
                // first delete the history record
                if (componentHistory.ID != 0)
                {
                    componentHistory.Delete();
                }

                // then update the chassis totals
                new LifeCheckDataProvider().ComponentAddMiles(component, -chassisHistory.Distance,
                    -chassisHistory.Cycles, -chassisHistory.Starts, componentHistory.FactorValue, -chassisHistory.Duration1);

                // force the recalculation of each and every check that needs to be done for every component in the
                // list - this is because we cannot send the code to the database :(
                foreach (var cn in CheckNameList.GetAll())
                {
                    cn.Recalculate(component);
                }

                component.ResetLastUsed();

                // If the component applies to a directional chassis adjust the LastDirectionChange History if the Distance of the 
                // Run is before the LastDirectionChange and update the component with the difference
                if (component.Part.Directional)
                {
                    RecalculateDirectionalLimits(chassisHistory, component, false);
                }

                Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, component.PartNumber, component.LifeCode,
                    $"Session {chassisHistory.Description} Removed from Component");
            }

            return component;
        }

        /// <summary>
        /// The wheel history row is deleted even when its component cannot be found. A factor of 0
        /// is passed here.
        /// </summary>
        public static Component RemoveSession(ChassisHistory chassisHistory, WheelHistory wheelHistory)
        {
            // first delete the history record
            if (wheelHistory.Id != 0)
            {
                wheelHistory.Delete();
            }

            var component = wheelHistory.Component;
            if (component != null)
            {
                // then update the chassis totals
                new LifeCheckDataProvider().ComponentAddMiles(component, -chassisHistory.Distance,
                    -chassisHistory.Cycles, -chassisHistory.Starts, 0, -chassisHistory.Duration1);

                // force the recalculation of each and every check that needs to be done for every component in the
                // list - this is because we cannot send the code to the database :(
                foreach (var cn in CheckNameList.GetAll())
                {
                    cn.Recalculate(component);
                }

                component.ResetLastUsed();

                Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, component.PartNumber, component.LifeCode,
                    $"Session {chassisHistory.Description} Removed from Wheel");
            }

            return component;
        }

        /// <summary>
        /// Skipped when there is no direction change or the change is dated after the session. Only
        /// LifeLimit1New is touched.
        /// </summary>
        private static void RecalculateDirectionalLimits(ChassisHistory chassisHistory, Component component, bool addSession)
        {
            var lastDirectionChange = component.GetLastDirectionChange;
            var sessionDistance = chassisHistory.Distance;
            if ((lastDirectionChange == null) || (lastDirectionChange.Date > chassisHistory.Date))
            {
                return;
            }

            float ldc;
            // The distance at the change is read from the text between '[' and ']' in its
            // description. If that text does not parse as a number, nothing changes.
            if (!float.TryParse(Utility.GetStringBetweenCharacters(lastDirectionChange.Description, '[', ']'), out ldc))
            {
                return;
            }

            // Adding a session moves the change point forward by the session distance, and
            // removing one moves it back. Example: change at 3000 with a 200 session added gives
            // 3200.
            float ldcDistance = addSession ? ldc + sessionDistance : ldc - sessionDistance;

            if (ldcDistance <= component.LifeLimit1New)
            {
                // Example: limit 8000 with change point 3200 gives 4000 + 3200 = 7200. This runs
                // only when the change point is not beyond the current limit.
                component.LifeLimit1New = (component.LifeLimit1New / 2) + ldcDistance;
                new LifeCheckDataProvider().ComponentUpdateLife(component);
            }
        }

        /// <summary>
        /// The old component's session is removed first, and the same history row is then passed on
        /// so the replacement's copy keeps its recorded values.
        /// </summary>
        public void SwapSessionComponent(ChassisHistory chassisHistory, ComponentHistory componentHistory, Component replacementComponent)
        {
            if ((chassisHistory == null) || (componentHistory == null) || (replacementComponent == null))
            {
                throw new ArgumentException("Missing input parameter to SwapSessionComponent");
            }

            Component.RemoveSession(chassisHistory, componentHistory);

            replacementComponent.AddSession(chassisHistory, componentHistory);
        }

        /// <summary>
        /// This is used to retrieve the distance run for a component in respect of a particular date
        /// </summary>
        /// <param name="date">The date for which you want to see the distance run (not including this date).</param>
        /// <returns></returns>
        public double DistanceRunAtDate(DateTime date)
        {
            return new LifeCheckDataProvider().ComponentDistanceRunAtDate(this, date);
        }

        /// <summary>
        /// Create a new component history record ready to be added to the database.
        /// </summary>
        /// <param name="chassisHistoryId">The ID of the chassis history entry to which this relates</param>
        /// <param name="comments">If there are any comments already to attach to the entry (because saved at this time)</param>
        public ComponentHistory AddComponentHistory(int chassisHistoryId, string comments = "")
        {
            // The record is saved here. ParentID takes the component's current ParentId.
            var ch = new ComponentHistory
            {
                ChassisHistoryID = chassisHistoryId,
                ComponentID = this.Id,
                ParentID = this.ParentId,
                Comment = comments
            };

            ch.Add();
            return ch;
        }

        /// <summary>
        /// Creates a chassisHistory record which combines with a componentHistory using the other add method.
        /// </summary>
        /// <param name="description"></param>
        private void AddComponentHistory(string description)
        {
            var ch = new ChassisHistory { Description = description };
            var chid = ch.Add();
            AddComponentHistory(chid, "");
        }

        /// <summary>
        /// Example: "Moved from Garage to Chassis 3" gives "Garage". Text such as "Moved x3 from A
        /// to B" does not start with "Moved from", so only the " to " part is cut, giving "Moved x3
        /// from A". A name containing " to " is cut at its first occurrence.
        /// </summary>
        public string PreviousLocationName(DateTime? sinceDate)
        {
            var previousLocation = new LifeCheckDataProvider().ComponentPreviousLocation(this, sinceDate);

            if (string.IsNullOrEmpty(previousLocation)) { return string.Empty; }
            //strip "Moved from" and the "To" clause
            if (previousLocation.StartsWith("Moved from")) { previousLocation = previousLocation.Substring("Moved from".Length + 1); }
            var index = previousLocation.IndexOf(" to ");
            if (index != -1) { previousLocation = previousLocation.Substring(0, index); }

            return previousLocation;
        }

        /// <summary>
        /// Set the LifeLimit1 value and if it changes, update the database.
        /// </summary>
        /// <param name="newLife"></param>
        /// <param name="reason"></param>
        public void RelifeLimit1(float newLife, string reason)
        {
            var limitName = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name);

            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                $"{limitName} Limit Changed for Component from {this.LifeLimit1New} to {newLife}. Reason: {reason}");

            var lastValue = this.LifeLimit1New;
            this.LifeLimit1New = newLife;
            new LifeCheckDataProvider().ComponentUpdateLife(this);
            ChassisHistory.AddForComponent(this, reason == string.Empty ? $"Relife ({limitName} {newLife})" : $"{reason} - Relife ({limitName}  {newLife})", newLife, 0);

            // Track limit change webhook
            WebHookTrigger.ComponentLimitChanged(this, "Limit1", limitName, lastValue, newLife);
        }

        /// <summary>
        /// Set the LifeLimit2 value and if it changes, update the database
        /// </summary>
        /// <param name="newLife"></param>
        /// <param name="reason"></param>
        public void RelifeLimit2(float newLife, string reason)
        {
            var limitName = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name);
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                $"{limitName} Limit Changed for Component from {this.LifeLimit2New} to {newLife}. Reason: {reason}");

            var lastValue = this.LifeLimit2New;
            this.LifeLimit2New = newLife;
            new LifeCheckDataProvider().ComponentUpdateLife(this);

            ChassisHistory.AddForComponent(this, reason == string.Empty ? $"Relife ({limitName} {newLife})" : $"{reason} - Relife ({limitName} {newLife})", newLife, 0);

            // Track limit change webhook
            WebHookTrigger.ComponentLimitChanged(this, "Limit2", limitName, lastValue, newLife);
        }

        /// <summary>
        /// Set the weighted life limit value and update the database
        /// </summary>
        /// <param name="newLife"></param>
        public void RelifeWeightedRun(float newLife)
        {
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                $"Weighted Limit Changed for Component from {this.LifeWeightedLimit} to {newLife}.");

            var lastValue = this.LifeWeightedLimit;
            this.LifeWeightedLimit = newLife;
            new LifeCheckDataProvider().ComponentUpdateLife(this);
            ChassisHistory.AddForComponent(this, $"Relife (Factored)", newLife, 0);

            // Track limit change webhook
            WebHookTrigger.ComponentLimitChanged(this, "Factored",
                GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.FactoredLabel, LifeCheckSettings.DefaultFactoredName), lastValue,
                newLife);
        }

        /// <summary>
        /// Adjusts DistanceRun so the requested life left results, and writes nothing. The caller
        /// must save. Example: limit 5000 with 1200 left gives a run of 3800.
        /// </summary>
        public bool UpdateLimit1LifeLeft(float newvalue, ref string error)
        {
            var limitName = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name);

            if (newvalue == this.LifeLeft)
            {
                return true;
            }

            if (newvalue > this.LifeLimit1New)
            {
                error = $"{limitName} Life Left cannot be greater than Life New";
                return false;
            }

            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                $"{limitName} Life Left Changed for Component from {this.LifeLeft} to {newvalue}.");

            // This goes into the base value, so the getter will still add any DistanceRunDelta.
            this.DistanceRun = LifeLimit1New - newvalue;
            return true;
        }

        public bool UpdateLimit2LifeLeft(float newvalue, ref string error)
        {
            var limitName = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name);

            if (newvalue == this.LifeTestLeft)
            {
                return true;
            }

            if (newvalue > this.LifeLimit2New)
            {
                error = $"{limitName} Life Left cannot be greater than Life New";
                return false;
            }

            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                $"{limitName} Life Left Changed for Component from {this.LifeTestLeft} to {newvalue}.");

            // Both limits share DistanceRun, so setting life left against limit 2 also changes
            // LifeLeft for limit 1.
            this.DistanceRun = LifeLimit2New - newvalue;
            return true;
        }

        /// <summary>
        /// Set the Duration1 Limit value and update the database
        /// </summary>
        /// <param name="newvalue"></param>
        public void RelifeDuration1Limit(int newvalue)
        {
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                $"Race Duration Limit Changed for Component from {this.Duration1New} to {newvalue}.");

            var lastValue = this.Duration1New;
            this.Duration1New = newvalue;
            new LifeCheckDataProvider().ComponentUpdateLife(this);
            // The new limit is passed as the history record's distance argument.
            ChassisHistory.AddForComponent(this, $"Relife (Time 1 Limit {newvalue})", newvalue, 0);

            // Track limit change webhook
            WebHookTrigger.ComponentLimitChanged(this, "Duration1",
                GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel1, "Time 1"),
                lastValue, newvalue);
        }

        /// <summary>
        /// Set the Duration2 Limit value and update the database
        /// </summary>
        /// <param name="newvalue"></param>
        public void RelifeDuration2Limit(int newvalue)
        {
            Audit.AddAuditableEvent(Audit.AuditAction.componentmodified, this.PartNumber, this.LifeCode,
                $"Duration 2 Limit Changed for Component from {this.Duration2New} to {newvalue}.");

            var lastValue = this.Duration2New;
            this.Duration2New = newvalue;
            new LifeCheckDataProvider().ComponentUpdateLife(this);
            ChassisHistory.AddForComponent(this, $"Relife (Time 2 Limit {newvalue})", newvalue, 0);

            // Track limit change webhook
            WebHookTrigger.ComponentLimitChanged(this, "Duration2",
                GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel2, "Time 2"),
                lastValue, newvalue);
        }

        /// <summary>
        /// Remove the parent ID from this component and take in the new one, this is used when assembling components into
        /// assemblies to save performance, repositioning the subcomponents on the assembled component.
        /// </summary>
        /// <param name="newParent"></param>
        public void ReparentChildren(Component newParent)
        {
            LifeCheckDataProvider x = new LifeCheckDataProvider();
            x.ComponentReparentChildren(this, newParent);
        }

        public CheckValue GetCheckValue(string checkName)
        {
            LifeCheckDataProvider x = new LifeCheckDataProvider();
            return x.ComponentCheckValue(this, checkName);
        }

        public Note GetLastNote()
        {
            LifeCheckDataProvider x = new LifeCheckDataProvider();
            return x.ComponentGetlastNote(this);
        }

        public void Detach(int toDepartmentId)
        {
            LifeCheckDataProvider x = new LifeCheckDataProvider();
            x.ComponentDetach(this, toDepartmentId);
        }

        /// <summary>
        /// The attribute names must match those read in FromXml, and only these fields round-trip.
        /// DateAdded is written as a date only, without the time.
        /// </summary>
        public XElement ToXML(XElement parentElement)
        {
            var result = new XElement("item");

            result.SetAttributeValue("id", this.Id.ToString());
            result.SetAttributeValue("pid", this.PartId.ToString());
            result.SetAttributeValue("pno", this.PartNumber);
            result.SetAttributeValue("lc", this.LifeCode);
            result.SetAttributeValue("sts", this.Status.ToString());
            result.SetAttributeValue("parid", this.ParentId.ToString());
            result.SetAttributeValue("ln", this.LifeLimit1New.ToString());
            result.SetAttributeValue("dr", this.DistanceRun.ToString());
            result.SetAttributeValue("lwl", this.LifeWeightedLimit.ToString());
            result.SetAttributeValue("lwr", this.WeightedDistanceRun.ToString());
            result.SetAttributeValue("ltn", this.LifeLimit2New.ToString());
            result.SetAttributeValue("acc", this.Accident ? "1" : "0");
            result.SetAttributeValue("sc", this.StartCount.ToString());
            result.SetAttributeValue("bnum", this.BatchNumber);
            result.SetAttributeValue("inum", this.IssueNumber);
            result.SetAttributeValue("dadd", this.DateAdded.ToString("yyyy-MM-dd"));
            result.SetAttributeValue("cnt", this.Count.ToString());
            result.SetAttributeValue("wei", this.Weight.ToString());
            result.SetAttributeValue("cos", this.Cost.ToString());
            result.SetAttributeValue("cre", this.Created ? "1" : "0");
            result.SetAttributeValue("upd", this.Modified ? "1" : "0");
            parentElement.Add(result);

            return result;
        }

        public void FromXml(XElement xElement)
        {
            this.Id = CaldarioXml.GetAttributeInt(xElement, "id");
            this.PartId = CaldarioXml.GetAttributeInt(xElement, "pid");
            this.PartNumber = CaldarioXml.GetAttributeString(xElement, "pno");
            this.LifeCode = CaldarioXml.GetAttributeString(xElement, "lc");
            this.Status = CaldarioXml.GetAttributeInt(xElement, "sts");
            this.ParentId = CaldarioXml.GetAttributeInt(xElement, "parid");
            this.LifeLimit1New = CaldarioXml.GetAttributeFloat(xElement, "ln");
            this.DistanceRun = CaldarioXml.GetAttributeFloat(xElement, "dr");
            this.LifeWeightedLimit = CaldarioXml.GetAttributeFloat(xElement, "lwl");
            this.WeightedDistanceRun = CaldarioXml.GetAttributeFloat(xElement, "lwr");
            this.LifeLimit2New = CaldarioXml.GetAttributeFloat(xElement, "ltn");
            this.Accident = CaldarioXml.GetAttributeBool(xElement, "acc");
            this.StartCount = CaldarioXml.GetAttributeInt(xElement, "sc");
            this.BatchNumber = CaldarioXml.GetAttributeString(xElement, "bnum");
            this.IssueNumber = CaldarioXml.GetAttributeString(xElement, "inum");
            this.DateAdded = CaldarioXml.GetAttributeDate(xElement, "dadd");
            this.Count = CaldarioXml.GetAttributeInt(xElement, "cnt");
            this.Weight = CaldarioXml.GetAttributeFloat(xElement, "wei");
            this.Cost = CaldarioXml.GetAttributeDecimal(xElement, "cos");
            this.Created = CaldarioXml.GetAttributeBool(xElement, "cre");
            this.Modified = CaldarioXml.GetAttributeBool(xElement, "upd");
        }

        public string GetIcon()
        {
            var icon = "";
            if (Part.Icon != "")
            {
                // Assumes a four-character extension: "wheel.gif" becomes "wheel_accident.gif". An
                // icon name shorter than four characters makes Substring throw.
                icon = this.Accident ? Part.Icon.Substring(0, Part.Icon.Length - 4) + "_accident.gif" : this.Part.Icon;
            }

            return icon;
        }

        public void NoteToAcknowledge(bool toacknowledge)
        {
            NewNoteToAcknowledge = toacknowledge;
            new LifeCheckDataProvider().ComponentSetNoteToAcknowledge(this.Id, toacknowledge);
        }

        /// <summary>
        /// An unknown status shows white on black with no strikeout and no message. A status with
        /// no colour, or a white one, shows no message.
        /// </summary>
        public void GetStatusDisplayCharacteristics(out Color backColor, out Color foreColor, out bool strikeout, out string msg)
        {
            var status = ComponentStatus.Get(this.Status);

            // Firstly Check that the status exists, default the display to the "None" status, otherwise the colours are not shown in the list.
            if (status == null)
            {
                backColor = Color.White;
                foreColor = Color.Black;
                strikeout = false;
                msg = "";
                return;
            }

            var dkStatus = status.DisplayColor == null ? Color.White : ColorTranslator.FromHtml(status.DisplayColor);

            backColor = dkStatus;
            foreColor = Utility.GetContrastColor(backColor);
            strikeout = status.StrikeOut;
            msg = backColor == Color.White ? "" : "Status is " + status.Name;
        }

        /// <summary>
        /// A linear search. If no part matches, _part is left as it was.
        /// </summary>
        public void PreloadPart(PartList parts)
        {
            // Preload the part to avoid spurious database hitting
            if (this.PartId != 0)
            {
                foreach (var p in parts)
                {
                    if (this.PartId == p.ID)
                    {
                        _part = p;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Pass cordinals when converting many rows from one table. Otherwise the column indexes
        /// are worked out again for every row.
        /// </summary>
        public static Component FromData(DataRow row, PartColumnIndexes pordinals = null,
            ComponentColumnIndexes cordinals = null, DepartmentColumnIndexes dordinals = null, LocationColumnIndexes lordinals = null,
            PartClassColumnIndexes pcordinals = null)
        {
            var result = new Component(false);

            if (cordinals == null)
            {
                cordinals = ComponentColumnIndexes.FromTable(row.Table);
            }

            result.Id = Utility.GetDataColumnValueAsIntFast(row, cordinals.Id);
            result.PartId = Utility.GetDataColumnValueAsIntFast(row, cordinals.PartId);
            result.LifeCode = Utility.GetDataColumnValueAsStringFast(row, cordinals.LifeCode);
            result.ParentId = Utility.GetDataColumnValueAsIntFast(row, cordinals.ParentId);
            // DisplayParentId starts equal to ParentId.
            result.DisplayParentId = Utility.GetDataColumnValueAsIntFast(row, cordinals.ParentId);
            result.LocationId = Utility.GetDataColumnValueAsIntFast(row, cordinals.LocationId);
            result.TeamId = Utility.GetDataColumnValueAsIntFast(row, cordinals.TeamId);
            result.FactorId = Utility.GetDataColumnValueAsIntFast(row, cordinals.FactorId);
            result.LifeCarriedForward = Utility.GetDataColumnValueAsFloatFast(row, cordinals.LifeCarriedForward);
            result.LifeLimit1New = Utility.GetDataColumnValueAsFloatFast(row, cordinals.LifeLimit1New);
            result.DistanceRun = Utility.GetDataColumnValueAsFloatFast(row, cordinals.DistanceRun);
            result.LifeWeightedLimit = Utility.GetDataColumnValueAsFloatFast(row, cordinals.LifeWeightedLimit);
            result.WeightedDistanceRun = Utility.GetDataColumnValueAsFloatFast(row, cordinals.WeightedDistanceRun);
            result.LifeLimit2New = Utility.GetDataColumnValueAsFloatFast(row, cordinals.LifeLimit2New);
            result.Duration1New = Utility.GetDataColumnValueAsIntFast(row, cordinals.Duration1New);
            result.Duration1Run = Utility.GetDataColumnValueAsIntFast(row, cordinals.Duration1Run);
            result.Duration2New = Utility.GetDataColumnValueAsIntFast(row, cordinals.Duration2New);
            result.Duration2Run = Utility.GetDataColumnValueAsIntFast(row, cordinals.Duration2Run);
            result.StartCount = Utility.GetDataColumnValueAsIntFast(row, cordinals.StartCount);
            result.ExpiryDate = Utility.GetDataColumnValueAsDateFast(row, cordinals.ExpiryDate);
            result.Cycles = Utility.GetDataColumnValueAsIntFast(row, cordinals.Cycles);
            result.CurrentDirection = (Direction)Utility.GetDataColumnValueAsIntFast(row, cordinals.CurrentDirection);
            result.DirectionLocked = Utility.GetDataColumnValueAsBoolFast(row, cordinals.DirectionLocked);
            result.Accident = Utility.GetDataColumnValueAsIntFast(row, cordinals.Accident) != 0;
            result.BatchNumber = Utility.GetDataColumnValueAsStringFast(row, cordinals.BatchNumber);
            result.IssueNumber = Utility.GetDataColumnValueAsStringFast(row, cordinals.IssueNumber);
            result.CommentFlag = Utility.GetDataColumnValueAsIntFast(row, cordinals.CommentFlag) != 0;
            result.DateAdded = Utility.GetDataColumnValueAsDateFast(row, cordinals.DateAdded);
            result.OnOrder = Utility.GetDataColumnValueAsIntFast(row, cordinals.OnOrder) != 0;
            result.DeliveryDate = Utility.GetDataColumnValueAsDateFast(row, cordinals.DeliveryDate);
            result.PurchaseOrderId = Utility.GetDataColumnValueAsIntFast(row, cordinals.PurchaseOrderId);
            result.TemporaryLifeCode = Utility.GetDataColumnValueAsBoolFast(row, cordinals.TemporaryLifeCode);
            result.Weight = Utility.GetDataColumnValueAsFloatFast(row, cordinals.Weight);
            result.Cost = (decimal)Utility.GetDataColumnValueAsFloatFast(row, cordinals.Cost);
            result.NewNoteToAcknowledge = Utility.GetDataColumnValueAsBoolFast(row, cordinals.NewNoteToAcknowledge);
            result.Barcode = Utility.GetDataColumnValueAsStringFast(row, cordinals.Barcode);
            result.FreeNotes = Utility.GetDataColumnValueAsStringFast(row, cordinals.FreeNotes);
            result.UIIL_Notes = Utility.GetDataColumnValueAsStringFast(row, cordinals.UiilNotes);
            result.Count = Utility.GetDataColumnValueAsIntFast(row, cordinals.Count);
            result.Status = Utility.GetDataColumnValueAsIntFast(row, cordinals.Status);
            result.Modified = Utility.GetDataColumnValueAsBoolFast(row, cordinals.Modified);
            result.LastUsed = Utility.GetDataColumnValueAsDateFast(row, cordinals.LastUsed);
            result.LastUpdated = Utility.GetDataColumnValueAsDateFast(row, cordinals.LastUpdated);
            result.DetachedDepartmentId = Utility.GetDataColumnValueAsIntFast(row, cordinals.DetachedDepartmentId);
            result.OwnerDepartmentId = Utility.GetDataColumnValueAsIntFast(row, cordinals.OwnerDepartmentId);
            result.LockDepartmentId = Utility.GetDataColumnValueAsIntFast(row, cordinals.LockDepartmentId);
            result.SealDepartmentId = Utility.GetDataColumnValueAsIntFast(row, cordinals.SealDepartmentId);
            result.Specification = Utility.GetDataColumnValueAsStringFast(row, cordinals.Specification);
            result.UpissuedFrom = Utility.GetDataColumnValueAsStringFast(row, cordinals.UpissuedFrom);
            result.UIIL_Informed = Utility.GetDataColumnValueAsDateFast(row, cordinals.UIIL_Informed);
            result.UIIL_Scrapped = Utility.GetDataColumnValueAsDateFast(row, cordinals.UIIL_Scrapped);
            result.UIIL_Id = Utility.GetDataColumnValueAsStringFast(row, cordinals.UIIL_Id);
            result.DeletedDate = Utility.GetDataColumnValueAsDateFast(row, cordinals.DeletedDate);
            result.DeletedBy = Utility.GetDataColumnValueAsStringFast(row, cordinals.DeletedBy);

            // When the part columns are joined in, PartNumber and Lifed are taken from the part
            // and replace whatever else they held.
            if (row.Table.Columns.Contains("p_ipart_id") || row.Table.Columns.Contains("ipart_number"))
            {
                result.Part = CALDARIO.LifeCheck.Part.FromData(row, pordinals);
                result.PartNumber = result.Part.PartNumber;
                result.Lifed = result.Part.Lifed;
            }

            if (row.Table.Columns.Contains("ilocation_name"))
            {
                result._location = CALDARIO.LifeCheck.Location.FromData(row);
            }

            if (row.Table.Columns.Contains("LASTNOTE"))
            {
                var t = row.GetDataColumnValueAsString("LASTNOTE");
                result._lastNoteText = t.IsRtf() ? t.ToPlainText() : t;
            }

            if (row.Table.Columns.Contains("FIRSTUSED"))
            {
                // Only the date is filled here. FirstUsedOn still loads on its first read, and
                // that load also replaces this date.
                result._firstUsed = Utility.GetDataColumnValueAsDate(row, "FIRSTUSED");
            }

            return result;
        }

        public static Component Find(int id, bool includeDeleted = false)
        {
            LifeCheckDataProvider x = new LifeCheckDataProvider();
            return x.ComponentGetDetails(id, includeDeleted);
        }

        public static Component FindSundry(Component sundry, Location inLocation)
        {
            LifeCheckDataProvider x = new LifeCheckDataProvider();
            return x.ComponentFindSundry(sundry, inLocation);
        }

        /// <summary>
        /// Find the component with the provided part numner and life code, will only return the first one found, so is really a unique search.
        /// </summary>
        /// <param name="partnumber">The part number of the component.</param>
        /// <param name="lifecode">The life code of the component.</param>
        /// <returns>A component or a component instance with Id=0.</returns>
        public static Component Find(string partnumber, string lifecode)
        {
            LifeCheckDataProvider x = new LifeCheckDataProvider();
            return x.ComponentFind(partnumber, lifecode);
        }

        /// <summary>
        /// Find the component with the provided manufacturers part numner and life code, will only return the first one found, so is really a unique search.
        /// </summary>
        /// <param name="mfrpartnumber">The manufacturers part number of the component.</param>
        /// <param name="lifecode">The life code of the component.</param>
        /// <returns>A component or a component instance with Id=0.</returns>
        public static Component FindByMfrPartNumber(string mfrpartnumber, string lifecode)
        {
            LifeCheckDataProvider x = new LifeCheckDataProvider();
            return x.ComponentFindByMfrPartNumber(mfrpartnumber, lifecode);
        }

        public static Component FindFromBarcode(string barcode)
        {
            LifeCheckDataProvider x = new LifeCheckDataProvider();
            return x.ComponentFindByBarcode(barcode);
        }

        /// <summary>
        /// Find a component of a given Part Id and Life Code that is not authorized for
        /// any department.  This is used to action the creation of a "Screened" component
        /// in the Authorisation grid in ResourcesDepartment.
        /// </summary>
        /// <param name="partId">The Part ID</param>
        /// <param name="lifeCode">The Life Code</param>
        /// <returns>Either the component or a component with no Id.</returns>
        public static Component FindNotDetached(int partId, string lifeCode)
        {
            LifeCheckDataProvider x = new LifeCheckDataProvider();
            return x.ComponentFindNotDetached(partId, lifeCode);
        }

        /// <summary>
        /// Compares as whole numbers when both parse, so "9" comes before "10". Otherwise
        /// culture-aware string comparison is used, so "10A" sorts before "9".
        /// </summary>
        public static int CompareLifeCodes(string lc1, string lc2)
        {
            int result;

            // this function tries to compare life codes in a way a user would expect. Try to compare the lifecodes
            // as numbers primarily, but resort to string comparison if we cannot
            int lc1v,lc2v;
            var b1 = int.TryParse(lc1, out lc1v);
            var b2 = int.TryParse(lc2, out lc2v);
            if (b1 && b2)
            {
                result = ((lc1v < lc2v) ? -1 : ((lc1v == lc2v) ? 0 : 1));
            }
            else
            {
                result = string.Compare(lc1, lc2);
            }

            return result;
        }

        /// <summary>
        /// Moves swapInComponent into swapOutComponent's place, then moves swapOutComponent to the
        /// override location, to its team's location, or to where swapInComponent was.
        /// </summary>
        public static void SwapComponents(Component swapOutComponent, Component swapInComponent, bool swapToTeam, Location swapOutLocation = null, ComponentStatus newStatus = null, string noteText = "")
        {
            // Paired with the identical call at the end to time the whole swap.
            LogFile.Instance.TimeAction("Component.SwapComponents");

            // Some processing is needed for ChecklistTemplateComponents - we do not want checks switched with a
            // component if it is unable to have that check.  Get the temps if any first, then swap components.

            var parentComponent = swapInComponent.ParentComponent;
            var swapInLocation = swapInComponent.Location;

            // Template links are read before the moves because Move removes them for each
            // component it moves.
            var tc1 = BuildTemplateComponent.Find(swapOutComponent);
            var tc2 = BuildTemplateComponent.Find(swapInComponent);

            // Swap back into vehicle
            if (swapOutComponent.ParentComponent == null)
            {
                swapInComponent.Move(swapOutComponent.Location, null);
            }
            else
            {
                swapInComponent.Move(null, swapOutComponent.ParentComponent);
            }

            // Swap out to new home
            if (swapOutLocation != null) // if an override location is specified then use it.
            {
                swapOutComponent.Move(swapOutLocation, null);
            }
            else if (swapToTeam && (swapOutComponent.TeamId != 0))
            {
                var team = Team.GetDetails(swapOutComponent.TeamId);
                // If the team or its location cannot be found, the swap-in's old location is used
                // instead.
                swapOutLocation = team?.TeamLocation == null ? swapInLocation : team.TeamLocation;

                swapOutComponent.Move(swapOutLocation, null);
            }
            else
            {
                if (parentComponent == null)
                {
                    swapOutComponent.Move(swapInLocation, null);
                }
                else
                {
                    swapOutComponent.Move(null, parentComponent);
                }
            }

            // if the status is different than the default status then prompt to use the new status or the old one
            // for all components moved and their children if requested.
            //
            if ((newStatus != null) && (newStatus.Id != swapOutComponent.Status))
            {
                // The assembly question is asked here and passed as a fixed bool, so UpdateStatus
                // does not ask again. Without an interactive session children are not included.
                var children = swapOutComponent.Part.IsAssembly && Component.CanPrompt && (MessageBox.Show(swapOutComponent.PartNumber+" ["+swapOutComponent.LifeCode+"] is an Assembly - do you want to reset the status of ALL components within this assembly also?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes);

                //update the status
                Component.UpdateStatus(new ComponentList {swapOutComponent}, newStatus, children);

            }

            if (noteText != "")
            {
                var n = new Note(swapOutComponent.Id, Note.OWNER.component) { Text = noteText };
                n.Add(true,false);
             }

            // Handle TCTemplates moving with components
            if (tc1 != null)
            {
                // Each template link goes to the other component. Id is reset to 0 so Add inserts
                // a new row rather than reusing the one removed during the move.
                tc1.Id = 0;
                tc1.ComponentId = swapInComponent.Id;
                tc1.Add();
            }

            if (tc2 != null)
            {
                tc2.Id = 0;
                tc2.ComponentId = swapOutComponent.Id;
                tc2.Add();
            }
            LogFile.Instance.TimeAction("Component.SwapComponents");
        }

        // Webview JSON support
        public static List<int> GetUpdated(DateTime sinceDate)
        {
            LifeCheckDataProvider x = new LifeCheckDataProvider();
            return x.GetUpdatedComponents(sinceDate);
        }

        public static void SetTeam(Location location, Team team)
        {
            var x = new LifeCheckDataProvider();
            x.ComponentSetTeam(location, team);
        }

        /// <summary>
        /// The assumption is that when undelete is called from the form of components this component will not
        /// exist in the database and we should add it. However if someone reconstructs this just in case it will
        /// exist in both and we should treat it as an undelete.
        /// </summary>
        /// <param name="locationId"></param>
        public void Undelete(int locationId)
        {
            this.LocationId = locationId;
            new LifeCheckDataProvider().ComponentUndelete(this);
        }

        public List<int> GetWithLifingIssues(int margin, float delta)
        {
            var result = new LifeCheckDataProvider().ComponentGetWithLifingIssues(this.Id, margin, delta);

            return result;
        }

        /// <summary>
        /// Get the allocation records for this component and determine if it has
        /// ever been allocated to a team.  Additional information is carried also,
        /// such as fitters, dates (running dates too) as this lot can be used
        /// for the generation of the AT601 forms also.
        /// </summary>
        /// <param name="sinceDate">The first date from which to determine that the
        /// component has been allocated.</param>
        /// <returns>An empty list or a set of records for all the dates this component
        /// has ever been allocated in component history.  This data will include
        /// additional user data and chassis data for specific allocation record runs.</returns>
        public List<ComponentAllocationRecord> GetAllocations(DateTime sinceDate, DateTime endDate)
        {
            var result = new LifeCheckDataProvider().ComponentGetAllocations(this.Id, sinceDate, endDate);
            return result;
        }
        
        /// <summary>
        /// Do all the neccessary processing on the component that it needs to be UIILed.
        /// </summary>
        /// <param name="uiilDescription"></param>
        public void SetUiiled(string uiilDescription)
        {
            new LifeCheckDataProvider().ComponentSetUiiled(this.Id, uiilDescription);
        }
        #endregion
    }
}
