/*
 * Holds a named allocation status with a display colour, a one-character identifier, an optional
 * check link and a default flag, and stores it through LifeCheckDataProvider. FromData turns a row
 * into a status, and AllocationStatuses.GetAll builds a list from the provider's table in row
 * order. Add and Update each pass the call to the other depending on whether Id is zero, so
 * callers can use either one. The list type answers lookups in memory by id, by name or by default
 * flag.
 */
using System.Data;
using System.Linq;


namespace CALDARIO.LifeCheck
{
	public class AllocationStatus
	{
		public int Id { get; private set; }
		public string Name { get; set; }
		public string DisplayColor { get; set; }
		public char Identifier { get; set; }
		public int CheckId { get; set; }
		public bool Default { get; set; }

		/// <summary>
		/// Cache for CheckName, filled on the first read when CheckId is non-zero. A null result
		/// from CheckName.Find is not kept, so the lookup runs again on the next read.
		/// </summary>
		private CheckName _check= null;

		public CheckName CheckName
		{
			get
			{
				if (CheckId == 0)
					return null;

				if (_check == null)
					_check = CheckName.Find(CheckId);
				return _check;
			}
		}

		public AllocationStatus()
		{
			Id = 0;
			Name = "";
			DisplayColor = "#FFFFFF";
			CheckId = 0;
			Default = false;
		}

		public AllocationStatus(string name)
			: this()
		{
			Id = 0;
			Name = name;
		}

		public AllocationStatus(string name, char identification)
			: this()
		{
			Id = 0;
			Name = name;
			Identifier = identification;
		}



		public static AllocationStatus FromData(DataRow row)
		{
			return new AllocationStatus()
			{
				Id = Common.Utility.GetDataColumnValueAsInt(row, "iallocationstatus_id"),
				Name = Common.Utility.GetDataColumnValueAsString(row, "iallocationstatus_name"),
				DisplayColor = Common.Utility.GetDataColumnValueAsString(row, "iallocationstatus_color"),
				Identifier = Common.Utility.GetDataColumnValueAsString(row, "iallocationstatus_identifier")[0],
				CheckId = Common.Utility.GetDataColumnValueAsInt(row, "ichecknames_id"),
				Default = Common.Utility.GetDataColumnValueAsBool(row, "iallocationstatus_default")
			};
		}

		public AllocationStatus(AllocationStatus other)
			: this()
		{
			Clone(other);
		}

		public void Clone(AllocationStatus other)
		{
			Id = other.Id;
			Name = other.Name;
			DisplayColor = other.DisplayColor;
			Identifier = other.Identifier;
			CheckId = other.CheckId;
			Default = other.Default;
		}


		/// <summary>
		/// Id 0 means not yet stored, and the id the provider returns is assigned so later calls go
		/// to Update. The two Id checks exclude each other, so the hand-off between Add and Update
		/// happens at most once.
		/// </summary>
		public void Add()
		{
			if (Id != 0) { Update(); return;  }

			Id = new LifeCheckDataProvider().AllocationStatusAdd(this);
		}

		public void Update()
		{
			if (Id == 0) { Add(); return; }

			new LifeCheckDataProvider().AllocationStatusUpdate(this);
		}

		public void Delete()
		{
			new LifeCheckDataProvider().AllocationStatusDelete(this);
		}

		public override string ToString()
		{
			return Name;
		}

		public static AllocationStatus Find(int id)
		{
			return new LifeCheckDataProvider().AllocationStatusFind(id);
		}
	}

	public class AllocationStatuses : System.Collections.Generic.List<AllocationStatus>
	{
		public AllocationStatus Default
		{
			get
			{
				// Returns the first status flagged Default in list order, or null when none is
				// flagged.
				AllocationStatus defaultStatus = this.FirstOrDefault(status => status.Default);
				return defaultStatus;
			}
		}

		/// <summary>
		/// Joins the ids with commas and no spaces: ids 3 and 7 give "3,7", and an empty list gives
		/// an empty string.
		/// </summary>
		public string IdList { get { return string.Join(",", this.Select(o => o.Id)); } }

		public AllocationStatuses() : base() { }
		public AllocationStatuses(System.Collections.Generic.IEnumerable<AllocationStatus> collection) : base(collection) { }

		public AllocationStatus Find(int id)
		{
			return this.FirstOrDefault(thisAllocationStatus => thisAllocationStatus.Id == id);
		}

		public AllocationStatus Find(string name)
		{
			// The name match uses string ==, so it is ordinal and case-sensitive.
			return this.FirstOrDefault(thisAllocationStatus => thisAllocationStatus.Name == name);
		}

		public static AllocationStatuses GetAll()
		{
			AllocationStatuses statuses = new AllocationStatuses();

			DataTable table = new LifeCheckDataProvider().AllocationStatusEnumerate();

			statuses.AddRange(table.Rows.Cast<DataRow>().Select(row => AllocationStatus.FromData(row)));

			return statuses;
		}


	}
}
