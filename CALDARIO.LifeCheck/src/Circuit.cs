using System;
using System.Windows.Forms;
using System.Data;

namespace CALDARIO.LifeCheck
{
	//inspections can be made against a location (chassis) on a circuit on a date at a distance with a test number.  Circuits have names and lap distances.
	//the lap distance may challenged by the actual data entry

	[Serializable]
	public class Circuit
	{
		public int ID { get; set; }
		public string Name { get; set; }
		public float LapDistance { get; set; }
		public int Order { get; set; }

		public Circuit()
		{
			ID = 0;
			Name = "<New Circuit>";
			LapDistance = 0;
			Order = 0;
		}

		/// <summary>
		/// Order falls back to ID when its column is null. On any failure a message box is shown
		/// and nothing is thrown. The object keeps whatever was read, with defaults for the rest.
		/// </summary>
		public Circuit(DataRow dataRow) : this()
		{
			try
			{
				ID = Common.Utility.GetDataColumnValueAsInt(dataRow, "icircuit_id");
				Name = Common.Utility.GetDataColumnValueAsString(dataRow, "icircuit_name");
				LapDistance = Common.Utility.GetDataColumnValueAsFloat(dataRow, "icircuit_lap_distance");
				Order = Common.Utility.GetDataColumnValueAsInt(dataRow, "icircuit_order", ID); // Fallback to ID if NULL
			}
			catch (Exception ex)
			{
				MessageBox.Show(@"Exception occurred creating a Circuit Object, please check database schema.  The message was " + ex.Message);
			}
		}

		public Circuit(string name, float lapDistance)
		{
			ID = 0;
			Name = name;
			LapDistance = lapDistance;
			Order = 0;
		}

		public Circuit(Circuit other) : this()
		{
			ID = other.ID;
			Name = other.Name;
			LapDistance = other.LapDistance;
			Order = other.Order;
		}

		/// <summary>
		/// Returns 0 on insert or on hand-off to Update. Returns -1 when the provider returns 0,
		/// which leaves ID at 0.
		/// </summary>
		public int Add()
		{
			var rval = -1;

			if (ID != 0)
			{
				return Update();
			}

			var res = new LifeCheckDataProvider().CircuitAdd(this);
			if (res != 0)
			{
				ID = res;
				// Order is set only on this object; nothing here writes it to storage.
				Order = res;  // assigning the new circuit to have order according to index number if new
				rval = 0;
			}

			return rval;
		}

		/// <summary>
		/// Always returns 0, even when the insert made through Add fails.
		/// </summary>
		public int Update()
		{
			if (ID == 0)
			{
				Add();
				return 0;
			}

			new LifeCheckDataProvider().CircuitUpdate(this);
			return 0;
		}

		public void Delete()
		{
			new LifeCheckDataProvider().CircuitDelete(this);
		}

		public static Circuit Find(int id)
		{
			return new LifeCheckDataProvider().CircuitGetDetails(id);
		}

		public override string ToString() => Name;

		public static Circuit FindByName(string name)
		{
			return new LifeCheckDataProvider().CircuitGetDetails(name);
		}
	}

}
