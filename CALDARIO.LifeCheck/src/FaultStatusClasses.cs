/*
 * Defines the fault status record, which adds an integer Sequence to the usual id, customer id and
 * name, and FaultStatusList, which loads and searches them. Each call that saves or loads builds
 * its own LifeCheckDataAccess, so the objects hold no connection. Id 0 means not yet stored. Add
 * inserts and writes back the new key, and Update on such an object falls through to Add.
 * IsReferenced asks the data layer whether a given status id is in use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck;

namespace CALDARIO.LifeCheck
{
    public class FaultStatus
    {
        public int CustomerId { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        public int Sequence { get; set; }

        /// <summary>
        /// Sequence defaults to 0 and Name to an empty string. CustomerId is left at 0.
        /// </summary>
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
        /// Columns are read in the order id, sequence, customer, name. If one throws, a message box
        /// appears and the fields after it keep their defaults, so Name can be null here.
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
                MessageBox.Show("Exception occured creating a FaultStatus Object, please check database schema.  The message was " + e.Message);                
            }
        }

        /// <summary>
        /// Copies all four fields, so the copy can be edited without changing the original.
        /// </summary>
        public FaultStatus(FaultStatus other)
        {
            Id = other.Id;
            CustomerId = other.CustomerId;
            Name = other.Name;
            Sequence = other.Sequence;
            
        }

        /// <summary>
        /// Routes to Update when Id is set. Otherwise it inserts and keeps the returned key, so if
        /// that key is non-zero a second Add on the same object updates instead of inserting again.
        /// </summary>
        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }

            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            Id = dataAccess.FaultStatusAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }

            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.FaultStatusUpdate(this);
        }

        public void Delete()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.FaultStatusDelete(this);
        }

        public override string ToString()
        {
            return Name;
        }

        public static FaultStatus GetDetails(int id)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.FaultStatusGetDetails(id);
        }

        /// <summary>
        /// Check whether there are any faults using this fault status
        /// </summary>
        /// <param name="faultStatusId"></param>
        /// <returns></returns>
        public static bool IsReferenced(int faultStatusId)
        {
            // Takes a raw id, so the check can run without loading the status object.
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.FaultStatusIsReferenced(faultStatusId);
        }

    }

    public class FaultStatusList : List<FaultStatus>
    {
        /// <summary>
        /// Find a fault status based on it's id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public FaultStatus Find(int id)
        {
            return this.FirstOrDefault(FaultStatus => FaultStatus.Id == id);
        }

        /// <summary>
        /// Find a fault status based on it's name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public FaultStatus Find(string name)
        {
            return this.FirstOrDefault(FaultStatus => FaultStatus.Name == name);
        }

        /// <summary>
        /// Get all fault statuses in the database
        /// </summary>
        /// <returns></returns>
        public static FaultStatusList GetAll()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.EnumerateFaultStatuses();
        }

        /// <summary>
        /// Return as many fault statuses as we find in the data table provided.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static FaultStatusList FromTable(DataTable table)
        {
            // Each row goes through the DataRow constructor, so a bad row still adds an entry
            // after its message box instead of stopping the loop. An empty table gives an empty
            // list.
            var newFaultStatuses = new FaultStatusList();

            foreach (DataRow row in table.Rows)
            {
                var newFaultStatus = new FaultStatus(row);
                newFaultStatuses.Add(newFaultStatus);
            }

            return newFaultStatuses;
        }
    }

}
