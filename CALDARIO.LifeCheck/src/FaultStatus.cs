/*
 * Holds a named, sequenced fault status for a customer, plus a list type that finds statuses by Id
 * or name. Storage goes through LifeCheckDataProvider, and Add and Update route to each other
 * depending on whether Id is zero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// An Id of 0 marks a status that has not been stored yet.
    /// </summary>
    public class FaultStatus
    {
 		public int CustomerId { get; set; }
		public int Id { get; set; }
        public string Name { get; set; }
        public int Sequence { get; set; }
       
        public FaultStatus()
        {
            Id = 0;
            Sequence = 0;
            Name = string.Empty;
        }

        public FaultStatus(string name)
        {
            Id = 0;
            Sequence = 0;
            Name = name;
        }

		/// <summary>
		/// A missing or mistyped column is caught and reported in a Windows Forms message box
		/// instead of being thrown. The object is then returned with only the fields read before
		/// the failure; the rest keep default values, so Name is null.
		/// </summary>
		public FaultStatus(DataRow dataRow)
		{
            try
            {
				Id = dataRow.GetDataColumnValueAsInt("faultstatus_id");
				Sequence = dataRow.GetDataColumnValueAsInt("faultstatus_sequence");
				CustomerId = dataRow.GetDataColumnValueAsInt("customer_id");
				Name = dataRow.GetDataColumnValueAsString("faultstatus_name");

            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Exception occurred creating a FaultStatus Object, please check database schema.  The message was " + e.Message);
            }
		}

		public FaultStatus(FaultStatus other)
        {
            Id = other.Id;
            CustomerId = other.CustomerId;
            Name = other.Name;
            Sequence = other.Sequence;

        }
        
        /// <summary>
        /// An existing status is saved through Update. A new one takes its Id from the provider.
        /// </summary>
        public void Add()
        {
			if (Id != 0)
            {
				Update();
				return;
            }

            Id = new LifeCheckDataProvider().FaultStatusAdd(this);
        }

        /// <summary>
        /// With Id 0, this stores a new record through Add.
        /// </summary>
        public void Update()
        {
			if (Id == 0)
            {
				Add();
                return;
            }

            new LifeCheckDataProvider().FaultStatusUpdate(this);
        }

        public void Delete()
        {
			new LifeCheckDataProvider().FaultStatusDelete(this);			
		}

        /// <summary>
        /// The string form is Name, which is null if the DataRow constructor failed before reading
        /// it.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        public static FaultStatus GetDetails(int id)
        {
            return new LifeCheckDataProvider().FaultStatusGetDetails(id);
        }
        /// <summary>
        /// Checks by Id through the provider, without needing a loaded object.
        /// </summary>
        public static bool IsReferenced(int faultStatusId)
        {
            return new LifeCheckDataProvider().FaultStatusIsReferenced(faultStatusId);
        }
    }


    public class FaultStatusList : List<FaultStatus>
    {
        public FaultStatus Find(int id)
        {
            return this.FirstOrDefault(FaultStatus => FaultStatus.Id == id);
        }

        /// <summary>
        /// Uses an exact, case-sensitive comparison and returns the first match in list order.
        /// </summary>
        public FaultStatus Find(string name)
        {
            return this.FirstOrDefault(FaultStatus => FaultStatus.Name == name);
        }

        public static FaultStatusList GetAll()
        {
            return new LifeCheckDataProvider().EnumerateFaultStatuses();
        }

        /// <summary>
        /// Each row goes through the DataRow constructor. A bad row therefore still adds a partly
        /// filled status after its message is shown.
        /// </summary>
        public static FaultStatusList FromTable(DataTable table)
        {
            FaultStatusList list = new();

			foreach (DataRow row in table.Rows)
			{
                FaultStatus FaultStatus = new(row);
                list.Add(FaultStatus);
			}

            return list;
        }


    }


}
