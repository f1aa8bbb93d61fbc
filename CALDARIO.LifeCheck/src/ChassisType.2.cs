/*
 * Wraps one chassis type row (id, customer id and name) and provides a list type that loads,
 * builds and searches sets of them. Each instance saves itself by creating a new
 * LifeCheckDataAccess for each call, so no connection state is shared between objects. An Id of 0
 * marks a record that has not yet been stored. Add and Update use that test to choose between
 * insert and update, and the insert writes the new key back into Id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public class ChassisType
    {
        public int CustomerId { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Starts an unsaved record. Id 0 makes a later Add or Update insert it, and CustomerId
        /// keeps its default of 0.
        /// </summary>
        public ChassisType(string name)
        {
            Id = 0;
            Name = name;
        }

        /// <summary>
        /// Reads the three columns by name. If any read throws, a message box is shown and the
        /// object is still created. Fields assigned before the failure keep their values and the
        /// rest stay at 0 or null.
        /// </summary>
        public ChassisType(DataRow dataRow)
        {
            try
            {
                Id = dataRow.GetDataColumnValueAsInt("chassistype_id");
                CustomerId = dataRow.GetDataColumnValueAsInt("customer_id");
                Name = dataRow.GetDataColumnValueAsString("chassistype_name");
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception occured creating a ChassisType Object, please check database schema.  The message was " + e.Message);
            }
        }

        public ChassisType(ChassisType other)
        {
            Id = other.Id;
            CustomerId = other.CustomerId;
            Name = other.Name;
        }

        /// <summary>
        /// Add and Update call each other only on opposite Id tests, so at most one redirect
        /// happens. Id 0 inserts and stores the returned key, and any other Id updates.
        /// </summary>
        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }

            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            Id = dataAccess.ChassisTypeAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }

            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.ChassisTypeUpdate(this);
        }

        public void Delete()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.ChassisTypeDelete(this);
        }

        public static ChassisType GetDetails(int id)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.ChassisTypeGetDetails(id);
        }
    }

    public class ChassisTypes : List<ChassisType>
    {
        /// <summary>
        /// Find a chassis type based on it's id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ChassisType Find(int id)
        {
            // Returns the first match in list order, or null. A duplicate that comes after it is
            // never returned.
            return this.FirstOrDefault(ChassisType => ChassisType.Id == id);
        }

        public ChassisType Find(string name)
        {
            return this.FirstOrDefault(ChassisType => ChassisType.Name == name);
        }

        /// <summary>
        /// Get all chassis types in the database
        /// </summary>
        /// <returns></returns>
        public static ChassisTypes GetAll()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.EnumerateChassisTypes();
        }

        /// <summary>
        /// Return as many chassis types as we find in the data table provided.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static ChassisTypes FromTable(DataTable table)
        {
            var newChassisTypes = new ChassisTypes();

            foreach (DataRow row in table.Rows)
            {
                newChassisTypes.Add(new ChassisType(row));
            }

            return newChassisTypes;
        }
    }

}
