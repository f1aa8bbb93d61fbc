/*
 * Represents one wheel history record: the ids linking a session, a component, a parent component
 * and a parent record, plus distance and cycles. Records are read from LifeCheckDataProvider by id
 * or built from a DataRow, and are stored or deleted through the same provider. The session and
 * component load lazily on first access and are kept in the fields. Display properties read that
 * session and return an empty string when it has no session name.
 */
using System;
using System.Data;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// The distance a wheel component ran in a session.
	/// </summary>
	public class WheelHistory
	{
		#region Fields
		/// <summary>
		/// Cached session, set on the first ChassisHistory read, or by FromData when the row
		/// carries session columns.
		/// </summary>
		private ChassisHistory _chassisHistory;
		private Component _component;
		#endregion

		#region Properties
		public int Id { get; set; }
		public int ChassisHistoryId { get; set; }
		public int ParentComponentId { get; set; }
		public int ComponentId { get; set; }
		public int ParentId { get; set; }
		public float DistanceRun { get; set; }
		public int Cycles { get; set; }

		/// <summary>
		/// Loads from ChassisHistoryId on first read; a null result is not kept, so each later read
		/// tries the lookup again.
		/// </summary>
		public ChassisHistory ChassisHistory
		{
			get
			{
				if (_chassisHistory == null)
				{
					_chassisHistory = ChassisHistory.GetDetails(ChassisHistoryId);
				}
				return _chassisHistory;
			}
		} // chassisHistory property



		public Component Component
		{
			get
			{
				// A ComponentId of 0 never triggers a lookup and yields null.
				if (_component == null && ComponentId != 0)
				{
					_component = Component.Find(ComponentId, false);
				}
				return _component;
			}
		} // Component property

		/// <summary>
		/// Unlike the properties below, these read ChassisHistory without a null check, so they
		/// need the session to exist.
		/// </summary>
		public DateTime Date => ChassisHistory.Date;

		public string Description => ChassisHistory.Description;

		public string SessionName
		{
			get
			{
				if (ChassisHistory == null || ChassisHistory.SessionName == "")
					return "";
				return ChassisHistory.FullSessionName(true);
			}
		}
		public string Chassis
		{
			get
			{
				if (ChassisHistory != null && ChassisHistory.SessionName != "")
					return ChassisHistory.Chassis.Name;
				else
					return "";
			}
		} // Chassis property

		/// <summary>
		/// Formats DistanceRun with no decimal places; WheelHistories.DistanceAllocated parses this
		/// text back.
		/// </summary>
		public string Distance => Common.Utility.FormatDouble((double)DistanceRun, 0);

		public string Driver
		{
			get
			{
				if (ChassisHistory != null && ChassisHistory.SessionName != "")
					return ChassisHistory.DriverName;
				return "";
			}
		} // Driver()

		public string Position
		{
			get
			{
				if (ChassisHistory != null && ChassisHistory.SessionName != "")
					return ChassisHistory.Position.ToString();
				else
					return "";
			}
		} // Position property

		public string ParentComponent
		{
			get
			{
				if (ChassisHistory != null && ChassisHistory.SessionName != "")
				{
					if (ParentId != 0)
					{
                        // ParentId is a wheel history id, looked up on every read, and its
                        // component is shown as part number then the life code in brackets, e.g.
                        // "PN [LC]".
                        var parentCompHistory = Find(ParentId);
						if (parentCompHistory != null && parentCompHistory.Component != null)
							return parentCompHistory.Component.PartNumber + " [" + parentCompHistory.Component.LifeCode + "]";
					}
				}
				return "";
			}
		}

		/// <summary>
		/// Fetched again on every read rather than cached.
		/// </summary>
		public WheelHistory ParentWheelHistory
		{
			get
			{
				if (ParentId != 0)
					return Find(ParentId);

				return null;
			}
		}

		#endregion

		#region Constructor
		public WheelHistory()
		{
			Id = 0;
			ChassisHistoryId = 0;
			ParentComponentId = 0;
			ComponentId = 0;
			ParentId = 0;
			DistanceRun = 0;
			Cycles = 0;

		} // WheelHistory() constructor

		/// <summary>
		/// For a non-zero id, copies the stored fields of the record the provider finds; the
		/// session and component still load on demand.
		/// </summary>
		public WheelHistory(int id) : this()
		{
			if (id != 0)
			{
                var wheelHist = new LifeCheckDataProvider().WheelHistoryFind(id);
                Id = id;
                ChassisHistoryId = wheelHist.ChassisHistoryId;
                ParentComponentId = wheelHist.ParentComponentId;
                ComponentId = wheelHist.ComponentId;
                ParentId = wheelHist.ParentId;
                DistanceRun = wheelHist.DistanceRun;
                Cycles = wheelHist.Cycles;
			}
		} // WheelHistory(id) contructor

		/// <summary>
		/// Copies only the stored fields; the cached session and component are not carried over and
		/// load again on first use.
		/// </summary>
		public WheelHistory(WheelHistory other) : this()
		{
            Id=other.Id;
            ChassisHistoryId = other.ChassisHistoryId;
            ParentComponentId = other.ParentComponentId;
            ComponentId = other.ComponentId;
            ParentId = other.ParentId;
            DistanceRun = other.DistanceRun;
            Cycles = other.Cycles;
		}
		#endregion

		#region Methods
		public void Add()
		{
			// Stores this record and takes the Id the provider returns.
			Id = new LifeCheckDataProvider().WheelHistoryAdd(this);
		} // Add() method

		public void Delete()
		{
			new LifeCheckDataProvider().WheelHistoryDelete(this);
		} // Delete() method

		public WheelHistories GetWheelsInSet()
		{
			return new LifeCheckDataProvider().WheelHistoryGetWheelsInSet(this);
		} // GetWheelsInSet() method
		#endregion

		#region Static Methods
		/// <summary>
		/// Finds the record for one component in one session; the single-int overload looks up by
		/// record id instead.
		/// </summary>
		public static WheelHistory Find(int componentId, int chassishistoryId)
		{
			return new LifeCheckDataProvider().WheelHistoryFindSession(componentId, chassishistoryId);
		} // Find()

		public static WheelHistory Find(int WheelHistoryId)
		{
			return new LifeCheckDataProvider().WheelHistoryFind(WheelHistoryId);
		} // Find()

		public static WheelHistory FromData(DataRow row)
		{
			try
			{
				WheelHistory wh = new WheelHistory
				{
					Id = Common.Utility.GetDataColumnValueAsInt(row, "wheelhistory_id", 0),
					ChassisHistoryId = Common.Utility.GetDataColumnValueAsInt(row, "ichassishistory_id", 0),
                    ParentId = Common.Utility.GetDataColumnValueAsInt(row, "wheelhistory_parent_id", 0),
					ParentComponentId = Common.Utility.GetDataColumnValueAsInt(row, "parent_component_id", 0),
					ComponentId = Common.Utility.GetDataColumnValueAsInt(row, "icomponent_id", 0),
					DistanceRun = Common.Utility.GetDataColumnValueAsFloat(row, "distance", 0),
					Cycles = Common.Utility.GetDataColumnValueAsInt(row, "cycles", 0) };

				// A row that also carries session columns, detected by a non-null
				// ichassishistory_date, fills the cached session so no later lookup is needed.
				if (row.Table.Columns.Contains("ichassishistory_date") && !row.IsNull("ichassishistory_date"))
				{
					wh._chassisHistory = ChassisHistory.FromData(row);
				}

				return wh;
			}
			catch (Exception e)
			{
				// Any failure while reading the row is rethrown as a plain Exception carrying only
				// the original message, without the original exception.
				throw new Exception("Exception occurred creating a WheelHistory Object, please check database schema.  The message was " + e.Message);
			}
		} // FromData()
		#endregion

	}
}
