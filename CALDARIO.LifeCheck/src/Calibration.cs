/*
 * Defines small data-model classes for fault areas, event names, groups, per-part calibration
 * limits and audit records. Each is paired with a List-based collection offering Find lookups and
 * a FromTable builder that turns every DataTable row into one object. Reads and writes go through
 * a new LifeCheckDataProvider created for each call. For FaultArea, EventName and Group, an Id of
 * 0 marks an object not yet stored, and Add records the id the provider returns. Audit also
 * decides from the settings whether an event is written at all, and packs name/value pairs into
 * its comment text in a form ParseDescriptionToDictionary reads back.
 */
using CALDARIO.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace CALDARIO.LifeCheck
{
	public class FaultArea
	{
		public int Id
		{
			get;
			set;
		}

		public string Name
		{
			get;
			set;
		}

		public FaultArea()
		{
			Id = 0;
			Name = string.Empty;
		}

		public FaultArea(string name) : this()
		{ 
			Name = name;
		}

		public FaultArea(FaultArea other)
		{
			Id = other.Id;
			Name = other.Name;
		}

		/// <summary>
		/// Add and Update route to each other based on Id, so either works for new and stored fault
		/// areas. Add keeps the id returned by the provider.
		/// </summary>
		public void Add()
		{
			if (Id != 0)
			{
				Update();
				return;
			}

			Id = new LifeCheckDataProvider().FaultAreaAdd(this);
		}

		public void Update()
		{
			if (Id == 0)
			{
				Add();
				return;
			}
			new LifeCheckDataProvider().FaultAreaUpdate(this);
		}

		public void Delete()
		{
			new LifeCheckDataProvider().FaultAreaDelete(this);
		}

		public override string ToString()
		{
			return Name;
		}

		static public FaultArea Get(int id)
		{
			return new LifeCheckDataProvider().FaultAreaGet(id);
		}

		static public bool IsReferenced(int FaultAreaId)
		{
			return new LifeCheckDataProvider().FaultAreaIsReferenced(FaultAreaId);
		}

		static public FaultArea FromData(System.Data.DataRow dataRow)
		{
			return new FaultArea
			{
				Id = Utility.GetDataColumnValueAsInt(dataRow, "faultarea_id", 0),
				Name = Utility.GetDataColumnValueAsString(dataRow, "faultarea_name")
			};
		}
	}

    public class FaultAreas : List<FaultArea>
    {
        /// <summary>
        /// Returns the first match or null; the name overload compares exactly and
        /// case-sensitively.
        /// </summary>
        public FaultArea Find(int id)
        {
            return this.FirstOrDefault(FaultArea => FaultArea.Id == id);
        }

        public FaultArea Find(string name)
        {
            return this.FirstOrDefault(FaultArea => FaultArea.Name == name);
        }

        static public FaultAreas GetAll()
        {
            return new LifeCheckDataProvider().FaultAreaGetAll();
        }


        /// <summary>
        /// Rows are converted in table order, and an empty table gives an empty list.
        /// </summary>
        static public FaultAreas FromTable(System.Data.DataTable table)
        {
            FaultAreas areas = new FaultAreas();

            foreach (System.Data.DataRow dataRow in table.Rows)
            {
                FaultArea area = FaultArea.FromData(dataRow);
                areas.Add(area);
            }

            return areas;
        }
    }

	public class EventName
    {
        public int Id
        {
            get; set;
        }

        public int CustomerId
        {
            get; set;
        }

        public string Name
        {
            get; set;
        }

        public string IsReferenced
        {
            get { return string.Empty;  }
        }

        /// <summary>
        /// CustomerId is not set here and stays 0.
        /// </summary>
        public EventName()
        {
		    Id = 0;
		    Name = "";
	    }

        public EventName(string name)
        {
		    Id = 0;
		    Name = name;
	    }

        /// <summary>
        /// A failure while reading the row is caught and reported in a message box instead of
        /// thrown. The object is still created, holding whatever fields were read before the
        /// failure, and FromTable adds it like any other.
        /// </summary>
        public EventName(System.Data.DataRow dataRow)
        {
            try
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "ieventname_id", 0);
                CustomerId = Utility.GetDataColumnValueAsInt(dataRow, "icustomer_id", 0);
                Name = Utility.GetDataColumnValueAsString(dataRow, "ieventname_name");
            }
            catch(Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Exception occurred creating an EventName Object, please check database schema."
                    + "  The message was " + e.Message);
            }
        }

        public EventName(EventName other)
        {
		    Id = other.Id;
            CustomerId = other.CustomerId;
            Name = other.Name;
	    }

        /// <summary>
        /// Uses the same Id-based routing between Add and Update as FaultArea.
        /// </summary>
        public void Add()
        {
		    if (Id != 0)
		    {
			    Update();
			    return;
		    }

		    Id = new LifeCheckDataProvider().EventNameAdd(this);
	    }

	    public void Update()
        {
		    if (Id == 0)
		    {
			    Add();
			    return;
		    }

		    new LifeCheckDataProvider().EventNameUpdate(this);
	    }

	    public void Delete()
        {
		    new LifeCheckDataProvider().EventNameDelete(this);
	    }

        static public EventName GetDetails(int id)
        {
            return new LifeCheckDataProvider().EventNameGetDetails(id);
        }

        static public EventName GetDetails(string name)
        {
            return new LifeCheckDataProvider().EventNameGetDetails(name);
        }

        public override string ToString()
        {
            return Name;
        }
    }

	public class EventNames : System.Collections.Generic.List<EventName>
    {
        public EventName Find(int id)
        {
            return this.FirstOrDefault(eventname => eventname.Id == id);
        }

        public EventName Find(string name)
        {
            return this.FirstOrDefault(eventname => eventname.Name == name);
        }

        static public EventNames GetAll()
        {
            return new LifeCheckDataProvider().EnumerateEventNames();
        }

        static public EventNames FromTable(System.Data.DataTable table)
        {
            EventNames eventnames = new EventNames();

            foreach (System.Data.DataRow dataRow in table.Rows)
            {
                eventnames.Add(new EventName(dataRow));
            }

            return eventnames;
        }
    }

    public class Group
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Sequence { get; set; }

        public Group()
        {
            Id = 0;
            Name = string.Empty;
            Sequence = 0;
        }

        public Group(int group_id, string group_name, int group_sequence)
        {
            Id = group_id;
            Name = group_name;
            Sequence = group_sequence;
        }

        public Group(Group other)
        {
            Clone(other);
        }

        /// <summary>
        /// Copies Id too, so Update on the copy saves over the same stored group.
        /// </summary>
        public void Clone(Group other)
        {
            Id = other.Id;
            Name = other.Name;
            Sequence = other.Sequence;
        }

        /// <summary>
        /// Unlike Update, Add does not look at Id. It always inserts through GroupAdd and
        /// overwrites Id with the returned value, so insert-or-save calls should go through Update.
        /// </summary>
        public void Add()
        {
            Id = new LifeCheckDataProvider().GroupAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }
            new LifeCheckDataProvider().GroupUpdate(this);
        }

        public void Delete()
        {
            new LifeCheckDataProvider().GroupDelete(this);
        }

        static public Group GetGroup(int groupId)
        {
            return new LifeCheckDataProvider().GroupGetDetails(groupId);
        }

        static public Group FromData(System.Data.DataRow dataRow)
        {
            return new Group
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "group_id", 0),
                Name = Utility.GetDataColumnValueAsString(dataRow, "group_name"),
                Sequence = Utility.GetDataColumnValueAsInt(dataRow, "group_sequence", 0)
            };
        }
    }

    public class Groups : System.Collections.Generic.List<Group>
    {
        public Group Find(int groupId)
        {
            return this.FirstOrDefault(g => g.Id == groupId);
        }

        static public Groups GetAll()
        {
            return new LifeCheckDataProvider().GroupEnumerate();
        }


        static public Groups FromTable(System.Data.DataTable table)
        {
            Groups groups = new Groups();

            foreach (System.Data.DataRow dataRow in table.Rows)
            {
                groups.Add(Group.FromData(dataRow));
            }

            return groups;
        }

        /// <summary>
        /// Lists the group names separated by ", ", e.g. "Front, Rear" for two groups; an empty
        /// list gives an empty string.
        /// </summary>
        public override string ToString()
        {
            return string.Join(", ", this.Select(g => g.Name));
        }
    }

    /// <summary>
    /// Links a part to a calibration with optional lower and upper limits. MinimumSet and
    /// MaximumSet record whether each limit exists; when a flag is false, the matching value is 0
    /// and carries no meaning.
    /// </summary>
    public class PartCalibration
	{
		public int Id { get; set; }
        public int PartId { get; set; }
        public int CalibrationId { get; set; }
        public float Maximum { get; set; } // Maximum. Limit value
        public float Minimum { get; set; }
        public bool MaximumSet { get; set; }
        public bool MinimumSet { get; set; }

        public PartCalibration()
        {
            CalibrationId = PartId = Id = 0;
            Maximum = Minimum = 0;
            MaximumSet = MinimumSet = false;
        }

        /// <summary>
        /// Initializse calibration
        /// </summary>
        public PartCalibration(Part forPart, Calibration forCalibration, float? minimum, float? maximum)
        {
            // Does not chain to the parameterless constructor, so Id keeps its default of 0, and
            // an absent limit leaves its value at 0. Example: minimum 1.5 and maximum null give
            // MinimumSet true, Minimum 1.5, MaximumSet false and Maximum 0.
            PartId = forPart.ID;
            CalibrationId = forCalibration.Id;
            MinimumSet = minimum.HasValue;
            MaximumSet = maximum.HasValue;
            if (minimum.HasValue) Minimum = minimum.Value;
            if (maximum.HasValue) Maximum = maximum.Value;
        }

        public PartCalibration(System.Data.DataRow datarow) : this()
        {
            Id = Utility.GetDataColumnValueAsInt(datarow, "id", 0);
            PartId = Utility.GetDataColumnValueAsInt(datarow, "ipart_id", 0);
            CalibrationId = Utility.GetDataColumnValueAsInt(datarow, "icalibration_id", 0);
            // A database null in a limit column clears the flag. The (float) cast unboxes the
            // stored value, so a non-null limit column must hold a Single; any other numeric type
            // throws InvalidCastException.
            MaximumSet = !datarow.IsNull("limit_max");
            Maximum = MaximumSet ? (float)datarow["limit_max"] : 0;
            MinimumSet = !datarow.IsNull("limit_min");
            Minimum = MinimumSet ? (float)datarow["limit_min"] : 0;
        }

        public PartCalibration(PartCalibration other)
        {
            Clone(other);
        }

        void Clone(PartCalibration other)
        {
            Id = other.Id;
            PartId = other.PartId;
            CalibrationId = other.CalibrationId;
            Maximum = other.Maximum;
            MaximumSet = other.MaximumSet;
            MinimumSet = other.MinimumSet;
            Minimum = other.Minimum;
        }

        /// <summary>
        /// Each call passes this object to the provider's overload for PartCalibration. Add does
        /// not write an id back to Id.
        /// </summary>
        public void Add()
        {
            new LifeCheckDataProvider().Add(this);
        }

        public void Update()
        {
            new LifeCheckDataProvider().Update(this);
        }


        public void Delete()
        {
            new LifeCheckDataProvider().Delete(this);
        }

        public static PartCalibration GetPartCalibration(int id)
        {
            return new LifeCheckDataProvider().PartCalibrationFind(id);
        }

        /// <summary>
        /// Looks up by the calibration and part pair rather than by the record's own id; the
        /// argument order is calibration first, then part.
        /// </summary>
        public static PartCalibration GetPartCalibration(int calibrationId, int partId)
        {
            return new LifeCheckDataProvider().PartCalibrationFind(calibrationId, partId);
        }
    }

    public class PartCalibrations : List<PartCalibration>
	{
		static public PartCalibrations GetAll()
		{
			return new LifeCheckDataProvider().EnumeratePartCalibrations();
		}

		static public PartCalibrations FromTable(System.Data.DataTable table)
		{
			PartCalibrations alerts = new PartCalibrations();

			foreach (System.Data.DataRow dataRow in table.Rows)
			{
				alerts.Add(new PartCalibration(dataRow));
			}
			return alerts;
		}
	}

	public class Audit
	{
		/// <summary>
		/// The DataRow constructor casts the stored action column to this enum, so each member's
		/// number is what identifies it in stored rows.
		/// </summary>
		public enum AuditAction
		{
			newpart = 0,
			partmodified = 1,
			partdeleted = 2,
			newcomponent = 3,
			componentmoved = 4,
			componentmodified = 5,
			componentdeleted = 6,
            sessionadded = 7,
            checkreset = 8,
            allocationadded = 9,
            allocationmodified = 10,
            allocationdeleted = 11,
            AddLife = 12,
            DeleteLife = 13,
            ReconfigLife = 14
        }

        public AuditAction Action { get; set; }
		public DateTime DateOfAction { get; set; }
		public string DepartmentName { get; set; }
		public string UserLogin { get; set; }
		public string Partnumber { get; set; }
		public string Lifecode { get; set; }
        public string Comments { get; set; }       
        public int Id { get; set; }

        /// <summary>
        /// Gives display text for the actions up to allocationdeleted. AddLife, DeleteLife and
        /// ReconfigLife, like any value outside the enum, fall to the default and show "unknown".
        /// </summary>
        public static string AuditActionAsString(AuditAction action)
        {
            switch (action)
            {
                default:
                    return "unknown";
                case AuditAction.newpart:
                    return "Part Added";
                case AuditAction.partmodified:
                    return "Part Modified";
                case AuditAction.partdeleted:
                    return "Part Deleted";
                case AuditAction.newcomponent:
                    return "Component Added";
                case AuditAction.componentmoved:
                    return "Component Moved";
                case AuditAction.componentdeleted:
                    return "Component Deleted";
                case AuditAction.componentmodified:
                    return "Component Modified";
                case AuditAction.sessionadded:
                    return "Session Added to Chassis";
                case AuditAction.checkreset:
                    return "Check Reset";
                case AuditAction.allocationadded:
                    return "Allocation Added";
                case AuditAction.allocationmodified:
                    return "Allocation Modified";
                case AuditAction.allocationdeleted:
                    return "Allocation Deleted";
            }
        }


        public Audit()
        {
        }

        /// <summary>
        /// Stamps the current local time and the logged-in department and user. When either is
        /// missing, or its name or login is null, "External" is stored instead.
        /// </summary>
        public Audit(AuditAction auditaction, string partnumber, string lifecode, string comments)
        {
            Action = auditaction;
			DateOfAction = DateTime.Now;
			DepartmentName = GlobalSettings.Instance.LoggedInDepartment?.Name ?? "External";
			UserLogin = GlobalSettings.Instance.LoggedInUser?.Login ?? "External";
			Partnumber = partnumber;
			Lifecode = lifecode;
			Comments = comments;
		}

        public Audit(System.Data.DataRow datarow) : this()
        {
            Id = Utility.GetDataColumnValueAsInt(datarow, "id", 0);
            Action = (AuditAction)Utility.GetDataColumnValueAsInt(datarow, "action", 0);
            DateOfAction = Utility.GetDataColumnValueAsDate(datarow, "datetime");
            DepartmentName = Utility.GetDataColumnValueAsString(datarow, "department_name");
            UserLogin = Utility.GetDataColumnValueAsString(datarow, "user_login");
            Partnumber = Utility.GetDataColumnValueAsString(datarow, "partnumber");
            Lifecode = Utility.GetDataColumnValueAsString(datarow, "lifecode");
            Comments = Utility.GetDataColumnValueAsString(datarow, "comments");
        }


        public Audit(Audit other)
        {
            Clone(other);
        }

        /// <summary>
        /// Copies Id along with the other fields, so a copy refers to the same stored record.
        /// </summary>
        void Clone(Audit other)
        {
            Action = other.Action;
            DateOfAction = other.DateOfAction;
            DepartmentName = other.DepartmentName;
            UserLogin = other.UserLogin;
            Partnumber = other.Partnumber;
            Lifecode = other.Lifecode;
            Comments = other.Comments;
            Id = other.Id;
        }


        public void Delete()
        {
            new LifeCheckDataProvider().AuditDelete(this);
        }

        public static Audit GetAudit(int id)
        {
            return new LifeCheckDataProvider().AuditFind(id);
        }

        /// <summary>
        /// Writes the record only when part auditing is enabled (for any action), or when
        /// allocation auditing is enabled and the action is one of the three allocation actions.
        /// Otherwise it returns null and stores nothing. The settings are read with false and true
        /// respectively as the second GetSetting argument. Example: with part auditing off and
        /// allocation auditing on, allocationadded gives a stored record but newpart gives null.
        /// </summary>
        public static Audit AddAuditableEvent(AuditAction auditaction, string partnumber, string lifecode, string comments)
        {
            bool auditPartChange = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.AuditingEnabled, false);
            bool auditAllocationChange = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.AllocationAuditEnabled, true);
            bool isAllocationAction = auditaction == AuditAction.allocationadded || auditaction == AuditAction.allocationmodified || auditaction == AuditAction.allocationdeleted;

            if (!auditPartChange && !(auditAllocationChange && isAllocationAction))
            {
                return null;
            }

            Audit audit = new Audit(auditaction, partnumber, lifecode, comments);

            new LifeCheckDataProvider().AuditAdd(audit);

            return audit;
        }

        /// <summary>
        /// A null dictionary is treated as empty, giving empty comments. Pairs are joined as
        /// "Key:Value" separated by " | ", e.g. Part=A1 and Qty=2 give "Part:A1 | Qty:2". The
        /// record is then passed on with an empty part number and life code, so the same settings
        /// decide whether it is written.
        /// </summary>
        public static Audit AddAuditableEvent(AuditAction auditaction, Dictionary<string, string> fields)
        {
            if (fields == null)
            {
                fields = new Dictionary<string, string>();
            }

            string comments = string.Join(" | ", fields.Select(kvp => kvp.Key + ":" + kvp.Value));
            return AddAuditableEvent(auditaction, "", "", comments);
        }

        /// <summary>
        /// Reads back text in the form AddAuditableEvent produces. The text is split on '|' with
        /// empty pieces dropped, and each trimmed piece needs a colon after at least one character.
        /// The key is the text before the first colon and the value is everything after it, both
        /// trimmed. Keys ignore case, and a later duplicate overwrites the earlier value. Example:
        /// "A:1 | b:x:y | :z | c | a:2" gives A→"2" and b→"x:y", while ":z" and "c" are skipped. A
        /// value that itself contains '|' is split apart.
        /// </summary>
        public static Dictionary<string, string> ParseDescriptionToDictionary(string description)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            if (string.IsNullOrWhiteSpace(description))
            {
                return dict;
            }

            string[] parts = description.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string part in parts)
            {
                string trimmed = part.Trim();

                int colonIndex = trimmed.IndexOf(':');
                if (colonIndex > 0)
                {
                    string key = trimmed.Substring(0, colonIndex).Trim();
                    string value = trimmed.Substring(colonIndex + 1).Trim();

                    if (!string.IsNullOrEmpty(key))
                    {
                        dict[key] = value;
                    }
                }
            }

            return dict;
        }

        public static Audit GetLastAllocationAudit()
        {
            return new LifeCheckDataProvider().AuditGetLastAllocation();
        }
    }

    public partial class Audits : List<Audit>
    {
        /// <summary>
        /// The filtering by date, user and action groups is done by the provider; these methods
        /// only forward their arguments.
        /// </summary>
        static public Audits GetAll(DateTime sinceDate, User forUser, bool includeParts, bool includeComponents, bool includeAllocations, bool includeOther)
        {
            return new LifeCheckDataProvider().EnumerateAudits(sinceDate, forUser, includeParts, includeComponents, includeAllocations, includeOther);
        }

        static public Audits GetAll(String partnumber, String lifecode)
        {
            return new LifeCheckDataProvider().EnumerateAudits(partnumber, lifecode);
        }

        static public void Purge(DateTime beforeDate)
        {
            new LifeCheckDataProvider().PurgeAudits(beforeDate);
        }

        /// <summary>
        /// Returns the first loaded audit with that id, or null when there is none.
        /// </summary>
        public Audit Find(int id)
        {
            return this.FirstOrDefault(thisAudit => thisAudit.Id == id);
        }

        static public Audits FromTable(System.Data.DataTable table)
        {
            Audits areas = new Audits();

            // Each row becomes an Audit through its DataRow constructor, keeping row order.
            areas.AddRange(table.Rows.Cast<System.Data.DataRow>().Select(datarow => new Audit(datarow)));
            return areas;
        }
    }
}
