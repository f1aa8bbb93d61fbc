using System;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;

using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// A named fault priority with a display colour and a sort sequence; Id 0 means the record is
	/// not yet stored.
	/// </summary>
	public class FaultPriority
	{
		#region properties

		/// <summary>
		/// customer id
		/// </summary>
		public int CustomerId{ get; set; }

		/// <summary>
		/// FaultPriority record id
		/// </summary>
		public int Id { get; set; }

		/// <summary>
		/// sequence number
		/// </summary>
		public int Sequence { get; set; }

		/// <summary>
		/// FaultPriority name
		/// </summary>
		public String Name { get; set; }

		/// <summary>
		/// color the priority should appear in
		/// </summary>
		public String DisplayColor { get; set; }

		#endregion properties

		/// <summary>
		/// constructor
		/// </summary>
		public FaultPriority()
		{
			Id = 0;
			Sequence = 0;
			Name = string.Empty;
			DisplayColor = string.Empty;
		}
		/// <summary>
		/// constructor
		/// </summary>
		public FaultPriority(string name, string color) : this()
		{
			Name = name;
			DisplayColor = color;
		}
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="dataRow"></param>
		public FaultPriority (DataRow dataRow)
		{
			// On a schema error a message box is shown and the object keeps whatever fields were
			// read; Name and DisplayColor may stay null.
			try
			{
				Id = CALDARIO.Common.Utility.GetDataColumnValueAsInt(dataRow, "faultpriority_id");
				Sequence = CALDARIO.Common.Utility.GetDataColumnValueAsInt(dataRow, "faultpriority_sequence");
				CustomerId = CALDARIO.Common.Utility.GetDataColumnValueAsInt(dataRow, "customer_id");
				Name = CALDARIO.Common.Utility.GetDataColumnValueAsString(dataRow, "faultpriority_name");
				DisplayColor = CALDARIO.Common.Utility.GetDataColumnValueAsString(dataRow, "faultpriority_color");
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Exception occured creating a FaultPriority Object, please check database schema.  The message was " + ex.Message);
			}
		}
		/// <summary>
		/// copy constructor
		/// </summary>
		/// <param name="other"></param>
		public FaultPriority(FaultPriority other)
		{
			Id = other.Id;
			CustomerId = other.CustomerId;
			Sequence = other.Sequence;
			Name = other.Name;
			DisplayColor = other.DisplayColor;
		}

		/// <summary>
		/// add or update a record in the table
		/// </summary>
		public void Add()
		{
			// Add and Update hand off to each other by Id; Id 0 means not yet stored, and Add
			// stores the id it gets back.
			if (Id != 0)
			{
				Update();
				return;
			}
			Id = new LifeCheckDataAccess().FaultPriorityAdd(this);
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
			new LifeCheckDataAccess().FaultPriorityUpdate(this);
		}

		/// <summary>
		/// delete the record from the database
		/// </summary>
		public void Delete()
		{
			new LifeCheckDataAccess().FaultPriorityDelete(this);
		}

		/// <summary>
		/// returns a FaultPriority object filled with the details of a specified FaultPriority record
		/// </summary>
		/// <param name="faultPriorityId">the FaultPriority id number</param>
		public static FaultPriority GetDetails(int faultPriorityId)
		{
			return new LifeCheckDataAccess().FaultPriorityGetDetails(faultPriorityId);
		}

		/// <summary>
		/// returns a boolean indicating whether a FaultPriority is referenced by any faults
		/// </summary>
		/// <param name="faultPriorityId">the FaultPriority id number</param>
		public static bool IsReferenced(int faultPriorityId)
		{
			// Lets callers check whether any fault still uses the priority before deleting it.
			return new LifeCheckDataAccess().FaultPriorityIsReferenced(faultPriorityId);
		}
	}
}
