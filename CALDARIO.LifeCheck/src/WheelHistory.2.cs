/*
 * WheelHistory records the distance and cycles a component ran in one chassis history session,
 * with an optional link to a parent wheel history record. Its display properties read session,
 * chassis, driver and position through a lazily loaded ChassisHistory and yield "" when there is
 * no session name. WheelHistories sums distances and loads sets through LifeCheckDataAccess.
 * FromTable maps rows through FromData, which preloads the chassis history when the row carries
 * its date.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using CALDARIO.Common;
using CALDARIO.BO;

namespace CALDARIO.LifeCheck {
	[Serializable]
	public class WheelHistory {
		public int Id { get; set; }
		public int ChassisHistoryId { get; set; }
		public int ParentComponentId { get; set; }
		public int ComponentId { get; set; }
		public int ParentId { get; set; }
		public float DistanceRun { get; set; }
		public int Cycles { get; set; }

		/// <summary>
		/// Loaded on first access unless FromData already filled it. If GetDetails returns null,
		/// the field stays null and the next access queries again.
		/// </summary>
		private ChassisHistory _chassisHistory;
		public ChassisHistory ChassisHistory {
			get {
				if (_chassisHistory == null) {
					_chassisHistory = LifeCheck.ChassisHistory.GetDetails(ChassisHistoryId);
				}
				return _chassisHistory;
			}
		}

		private Component _component;
		public Component Component {
			get {
				// A ComponentId of 0 means no component, so null is returned without a lookup.
				if ((_component == null) && (ComponentId != 0))
					_component = LifeCheck.Component.Find(ComponentId);
				return _component;
			}
		}

		public DateTime Date {
			get {
				// Date and Description read through ChassisHistory directly, without the null and
				// session checks used by the properties below.
				return this.ChassisHistory.Date;
			}
		}

		public string Description {
			get {
				return this.ChassisHistory.Description;
			}
		}

		public string SessionName {
			get {
				// Blank when there is no chassis history or its session name is empty; otherwise
				// FullSessionName(true).
				return ((this.ChassisHistory == null) || (this.ChassisHistory.SessionName == "")) ? "" : this.ChassisHistory.FullSessionName(true);
			}
		}

		public string Chassis {
			get {
				return ((this.ChassisHistory == null) || (this.ChassisHistory.SessionName == "")) ? "" : this.ChassisHistory.Chassis.Name;
			}
		}

		public string Distance {
			get {
				// DistanceRun formatted with zero decimal places; DistanceAllocated parses this
				// string back.
				return Utility.FormatDouble(DistanceRun, 0);
			}
		}

		public string Driver {
			get {
				return ((this.ChassisHistory == null) || (this.ChassisHistory.SessionName == "")) ? "" : this.ChassisHistory.DriverName;
			}
		}
		public string Position {
			get {
				return ((this.ChassisHistory == null) || (this.ChassisHistory.SessionName == "")) ? "" : this.ChassisHistory.Position.ToString();
			}
		}

		public string ParentComponent {
			get {
				// ParentId is a wheel history id, not a component id. The parent record is fetched
				// on every read and shown as "PartNumber [LifeCode]", or "" if it or its component
				// is missing.
				if ((ChassisHistory != null) && (ChassisHistory.SessionName != "")) {
					if (ParentId != 0) {
						WheelHistory wh = WheelHistory.Find(ParentId);
						if ((wh != null) && (wh.Component != null))
							return wh.Component.PartNumber + " [" + wh.Component.LifeCode + "]";
					}
				}
				return "";
			}
		}

		public WheelHistory ParentWheelHistory {
			get {
				// Not cached, so each read makes a new database lookup.
				if (ParentId != 0)
					return WheelHistory.Find(ParentId);
				else
					return null;
			}
		}

		public WheelHistory() {
			Id = 0;
			ChassisHistoryId = 0;
			ParentComponentId = 0;
			ComponentId = 0;
			ParentId = 0;
			DistanceRun = 0.0f;
			Cycles = 0;
		}

		/// <summary>
		/// Id 0 gives an empty record without a database call.
		/// </summary>
		public WheelHistory(int id)
			: this() {
			// The stored record's fields are copied in, but Id is taken from the argument.
			if (id != 0) {
				WheelHistory wh = new LifeCheckDataAccess().WheelHistoryFind(id);
				this.Id = id;
				this.ChassisHistoryId = wh.ChassisHistoryId;
				this.ParentComponentId = wh.ParentComponentId;
				this.ComponentId = wh.ComponentId;
				this.ParentId = wh.ParentId;
				this.DistanceRun = wh.DistanceRun;
				this.Cycles = wh.Cycles;
			}
		}

		/// <summary>
		/// Copies the stored fields but not the cached chassis history and component.
		/// </summary>
		public WheelHistory(WheelHistory other)
			: this() {
			this.Id = other.Id;
			this.ChassisHistoryId = other.ChassisHistoryId;
			this.ParentComponentId = other.ParentComponentId;
			this.ComponentId = other.ComponentId;
			this.ParentId = other.ParentId;
			this.DistanceRun = other.DistanceRun;
			this.Cycles = other.Cycles;
		}

		public void Add() {
			// Stores the record and replaces Id with the value returned by the data access.
			this.Id = new LifeCheckDataAccess().WheelHistoryAdd(this);
		}

		public void Delete() {
			new LifeCheckDataAccess().WheelHistoryDelete(this);
		}

		public WheelHistories GetWheelsInSet() {
			return new LifeCheckDataAccess().WheelHistoryGetWheelsInSet(this);
		}

		/// <summary>
		/// Looks up the record for one component in one chassis history session; the single-int
		/// overload below looks up by wheel history id instead.
		/// </summary>
		public static WheelHistory Find(int componentId, int chassishistoryId) {
			return new LifeCheckDataAccess().WheelHistoryFindSession(componentId, chassishistoryId);
		}

		public static WheelHistory Find(int WheelHistoryId) {
			return new LifeCheckDataAccess().WheelHistoryFind(WheelHistoryId);
		}

		public static WheelHistory FromData(DataRow row) {
			try {
				WheelHistory wh = new WheelHistory{
					Id = Utility.GetDataColumnValueAsInt(row, "wheelhistory_id"),
					ChassisHistoryId = Utility.GetDataColumnValueAsInt(row, "ichassishistory_id"),
					ParentId = Utility.GetDataColumnValueAsInt(row, "wheelhistory_parent_id"),
					ParentComponentId = Utility.GetDataColumnValueAsInt(row, "parent_component_id"),
					ComponentId = Utility.GetDataColumnValueAsInt(row, "icomponent_id"),
					DistanceRun = Utility.GetDataColumnValueAsFloat(row, "distance"),
					Cycles = Utility.GetDataColumnValueAsInt(row, "cycles") };
				// The chassis history is built from the same row only when the row has a non-null
				// ichassishistory_date column; otherwise it is loaded lazily later.
				if (row.Table.Columns.Contains("ichassishistory_date") && !row.IsNull("ichassishistory_date")) {
					wh._chassisHistory = ChassisHistory.FromData(row);
				}
				return wh;
			} catch (Exception ex) {
				// Any failure while reading the row is rethrown as a plain Exception that keeps
				// only the original message.
				throw new Exception("Exception occured creating a WheelHistory Object, please check database schema.  The message was " + ex.Message);
			}
		}
	}

	public class WheelHistories : List<WheelHistory> {
		public float TotalDistance {
			get {
				// Sums the raw DistanceRun values, unlike DistanceAllocated.
				return this.Sum(wh => wh.DistanceRun);
			}
		}

		/// <summary>
		/// Adds up the entries for one chassis history by parsing each formatted Distance string.
		/// Each term is therefore the zero-decimal display value rather than DistanceRun, and
		/// float.Parse reads it with the current culture.
		/// </summary>
		public float DistanceAllocated(int chassisHistoryId) {
			float tot = 0.0f;
			foreach (WheelHistory wh in this) {
				if (wh.ChassisHistoryId == chassisHistoryId)
					tot += float.Parse(wh.Distance);
			}
			return tot;
		}

		/// <summary>
		/// An empty chassisName is passed through to the data access as is.
		/// </summary>
		public static WheelHistories GetForEvent(string eventName, string chassisName = "") {
			return new LifeCheckDataAccess().WheelHistoryEnumerateForEvent(eventName, chassisName);
		}

		public static WheelHistories GetForChassisHistory(int chassisHistoryId) {
			return new LifeCheckDataAccess().WheelHistoryEnumerateForChassisHistory(chassisHistoryId);
		}

		public static WheelHistories GetForComponent(int componentId) {
			return new LifeCheckDataAccess().WheelHistoryEnumerateForComponent(componentId);
		}

		/// <summary>
		/// One WheelHistory per row, in table order; a row that fails in FromData aborts the whole
		/// load.
		/// </summary>
		public static WheelHistories FromTable(DataTable table) {
			WheelHistories list = new WheelHistories();
			foreach (DataRow row in table.Rows) {
				list.Add(WheelHistory.FromData(row));
			}

			return list;
		}
	}
}
