/*
 * Records a component failure: the status it failed with, who logged it, notes, and the
 * component's distance and two duration counters copied at that moment, along with restoration
 * details. Instances come from the constructor that takes a Component and a status, from FromData
 * for stored rows, or from Get by id. Add stores a new record and assigns its Id. Restore stamps
 * the restoring user and writes the record through the provider.
 */
using System;

namespace CALDARIO.LifeCheck
{
	public class FailedComponent
	{
		public int Id { get; set; }
		public int ComponentId { get; set; }
		public int ComponentStatusId { get; set; }
		public DateTime FailureDate { get; set; }
		public string Notes { get; set; }
		public int UserId { get; set; }
		public float DistanceRun { get; set; }
		public int Duration1Run { get; set; }
		public int Duration2Run { get; set; }
		public ComponentStatus FailedStatus
		{
			get
			{
				// The status is looked up on every read. When ComponentStatus.Get returns null, a
				// new placeholder named "Unknown Status" is returned, so this property never gives
				// null.
				return ComponentStatus.Get(ComponentStatusId) ?? new ComponentStatus("Unknown Status");
			}
		}
		public DateTime RestorationDate { get; set; }
		public int RestorationUserId { get; set; }
		public string RestorationNotes { get; set; }

		/// <summary>
		/// FailureDate starts at the construction time and RestorationDate starts at
		/// DateTime.MinValue.
		/// </summary>
		public FailedComponent()
		{
			Id = 0;
			ComponentId = 0;
			ComponentStatusId = 0;
			FailureDate = DateTime.Now;
			Notes = string.Empty;
			UserId = 0;
			DistanceRun = 0;
			Duration1Run = 0;
			Duration2Run = 0;
			RestorationDate = DateTime.MinValue;
			RestorationUserId = 0;
			RestorationNotes = string.Empty;
		}

		public FailedComponent(Component component, ComponentStatus status, int? userId = null) : this()
		{
			if(component == null)
				throw new ArgumentNullException("component");
			if(status == null)
				throw new ArgumentNullException("status");

			// The user falls back in order: the userId argument, then the logged-in user's Id,
			// then 0 when no user is logged in.
			UserId = userId ?? GlobalSettings.Instance.LoggedInUser?.Id ?? 0;
			ComponentId = component.Id;
			ComponentStatusId = status.Id;
			// The run counters are copied from the component now, so later runs of the component
			// leave this record unchanged.
			DistanceRun = component.DistanceRun;
			Duration1Run = component.Duration1Run;
			Duration2Run = component.Duration2Run;
		}

		/// <summary>
		/// Assigns every field itself instead of chaining to the default constructor, since each
		/// default would be overwritten.
		/// </summary>
		public FailedComponent(FailedComponent other)
		{
			Id = other.Id;
			ComponentId = other.ComponentId;
			ComponentStatusId = other.ComponentStatusId;
			FailureDate = other.FailureDate;
			Notes = other.Notes;
			UserId = other.UserId;
			DistanceRun = other.DistanceRun;
			Duration1Run = other.Duration1Run;
			Duration2Run = other.Duration2Run;
			RestorationDate = other.RestorationDate;
			RestorationUserId = other.RestorationUserId;
			RestorationNotes = other.RestorationNotes;
		}

		public static FailedComponent FromData(System.Data.DataRow dataRow)
		{
			var failedComponent = new FailedComponent()
			{
				Id = Common.Utility.GetDataColumnValueAsInt(dataRow, "ifailedcomponent_id"),
				ComponentId = Common.Utility.GetDataColumnValueAsInt(dataRow, "icomponent_id"),
				ComponentStatusId = Common.Utility.GetDataColumnValueAsInt(dataRow, "icomponentstatus_id"),
				FailureDate = Common.Utility.GetDataColumnValueAsDate(dataRow, "ifailedcomponent_date"),
				Notes = Common.Utility.GetDataColumnValueAsString(dataRow, "ifailedcomponent_notes"),
				UserId = Common.Utility.GetDataColumnValueAsInt(dataRow, "user_id"),
				DistanceRun = Common.Utility.GetDataColumnValueAsFloat(dataRow, "ifailedcomponent_distance_run"),
				Duration1Run = Common.Utility.GetDataColumnValueAsInt(dataRow, "ifailedcomponent_duration1_run"),
				Duration2Run = Common.Utility.GetDataColumnValueAsInt(dataRow, "ifailedcomponent_duration2_run"),
				RestorationDate = Common.Utility.GetDataColumnValueAsDate(dataRow, "ifailedcomponent_restoration_date"),
				RestorationUserId = Common.Utility.GetDataColumnValueAsInt(dataRow, "ifailedcomponent_restoration_user_id"),
				RestorationNotes = Common.Utility.GetDataColumnValueAsString(dataRow, "ifailedcomponent_restoration_notes"),
			};
			return failedComponent;
		}
		/// <summary>
		/// A non-zero Id goes to Update; otherwise the id returned by the provider becomes Id.
		/// </summary>
		public void Add()
		{
			if(Id != 0)
			{
				Update();
				return;
			}

			Id = new LifeCheckDataProvider().FailedComponentAdd(this);
		}

		public void Update()
		{
			if(Id == 0)
			{
				Add();
				return;
			}

			new LifeCheckDataProvider().RestoreFailedComponent(this);
		}

		/// <summary>
		/// Does nothing when Id is 0, so an unsaved failure is never restored. The restoring user
		/// falls back the same way UserId does: the argument, then the logged-in user, then 0.
		/// </summary>
		public void Restore(int? userId = null)
		{
			if(Id != 0)
			{
				RestorationUserId = userId ?? GlobalSettings.Instance.LoggedInUser?.Id ?? 0;

				new LifeCheckDataProvider().RestoreFailedComponent(this);
			}
		}

		public static FailedComponent Get(int id)
		{
			return new LifeCheckDataProvider().FailedComponentGet(id);
		}
	}
}
