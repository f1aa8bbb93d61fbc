/*
 * Holds a driver's Id, name and retired flag and saves it through LifeCheckDataAccess. Add and
 * Update route to each other on whether Id is 0, FromData builds an instance from the idriver
 * columns, and ToString marks retired drivers.
 */
using System;
using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Represents a Driver.
    /// </summary>
    [Serializable()]
    public class Driver
    {


        public int Id { get; set; }
        public string Name { get; set; }
        public bool Retired { get; set; }

        public Driver()
        {
            Id = 0;
            Name = "";
            Retired = false;
        }

        public Driver(string name) : this()
        {
            Name = name;
        }

        /// <summary>
        /// Chains to the parameterless constructor, then copies all three properties.
        /// </summary>
        public Driver(Driver other) : this()
        {
            Id = other.Id;
            Name = other.Name;
            Retired = other.Retired;
        }

        public void Add()
        {
            // A saved driver (Id not 0) is updated instead, and Update sends unsaved ones back
            // here, so each call makes one data-layer write.
            if (Id != 0)
            {
                Update();
                return;
            }

            var dataAccess = new LifeCheckDataAccess();
            // The returned key is kept so later saves update this row.
            Id = dataAccess.DriverAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }

            var dataAccess = new LifeCheckDataAccess();
            dataAccess.DriverUpdate(this);
        }

        public void Delete()
        {
            var dataAccess = new LifeCheckDataAccess();
            dataAccess.DriverDelete(this);
        }

        public static Driver GetDetails(int id)
        {
            var dataAccess = new LifeCheckDataAccess();
            return dataAccess.DriverGetDetails(id);
        }

        public static Driver FromData(DataRow row)
        {
            return new Driver
            {
                Id = Utility.GetDataColumnValueAsInt(row, "idriver_id", 0),
                Name = Utility.GetDataColumnValueAsString(row, "idriver_name"),
                Retired = Utility.GetDataColumnValueAsBool(row, "idriver_retired", false)
            };
        }

        public override string ToString()
        {
            // The space is added in both cases: "Alpha" becomes "Alpha (retired)" when retired and
            // "Alpha " otherwise.
            return Name + " " + (Retired ? "(retired)" : "");
        }
    }
}
