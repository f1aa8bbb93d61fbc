/*
 * Represents a driver with a name and a retired flag, saved through LifeCheckDataProvider, where
 * Add and Update hand off by Id so a zero Id inserts. DriverList keeps at most one driver per Id
 * and is built from a data table or from the provider.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    [Serializable]
    public class Driver
    {
        #region Properties
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Retired { get; set; }
        #endregion Properties
        #region Constructors

        public Driver()
        {
            this.Id = 0;
            this.Name = "";
            this.Retired = false;
        }

        public Driver(string name)
            : this()
        {
            this.Name = name;
        }
        public Driver(Driver other):this()
        {
            this.Id = other.Id;
            this.Name = other.Name;
            this.Retired = other.Retired;
        }

        #endregion Constructors
        #region DAL
        public void Add()
        {
            // A non-zero Id goes to Update, and the return stops a second insert after it.
            if (this.Id != 0)
            {
                Update();
                return;
            }

            // The provider's returned key becomes Id, which later routes Add calls to Update.
            this.Id = new LifeCheckDataProvider().DriverAdd(this);
        }

        public void Update()
        {
            // Update and Add test opposite conditions, so the hand-off happens at most once.
            if (this.Id == 0)
            {
                Add();
                return;
            }

            new LifeCheckDataProvider().DriverUpdate(this);
        }

        public void Delete()
        {
            new LifeCheckDataProvider().DriverDelete(this);
        }
        #endregion DAL
        #region Factory
        public static Driver GetDetails(int id)
        {
            return new LifeCheckDataProvider().DriverGetDetails(id);
        }
        public static Driver FromData(DataRow row)
        {
            // The Id falls back to 0 and Retired to false when the row gives no value.
            Driver newDriver = new Driver
            {
                Id = Utility.GetDataColumnValueAsInt(row, "idriver_id", 0),
                Name = Utility.GetDataColumnValueAsString(row, "idriver_name"),
                Retired = Utility.GetDataColumnValueAsBool(row, "idriver_retired", false)
            };
            return newDriver;
        }
        #endregion Factory
        #region ToAs
        public override string ToString()
        {
            // The space is always added, so a current driver "D1" gives "D1 " and a retired one
            // "D1 (retired)".
            return this.Name + " " + (this.Retired ? "(retired)" : "");
        }

        #endregion ToAs
    }
    #region DriverList
    public class DriverList : List<Driver>
    {
        #region Constructors
        public DriverList()
        {
        }
        #endregion

        /// <summary>
        /// Hides List.Add and drops a driver whose Id is already present, Id 0 included, so only
        /// the first unsaved driver is kept. Always returns 0.
        /// </summary>
        public new int Add(Driver driver)
        {
            if (this.Find(driver.Id) == null)
            {
                base.Add(driver);
            }
            return 0;
        }

        public Driver Find(int thisId)
        {
            foreach (var item in this)
            {
                if (item.Id == thisId)
                {
                    return item;
                }
            }
            return null;
        }

        public Driver Find(string name)
        {
            foreach (var item in this)
            {
                if (item.Name == name)
                {
                    return item;
                }
            }
            return null;
        }

        #region Factory
        public static DriverList GetAll(bool includeHidden)
        {
            // includeHidden goes to the provider unchanged.
            return new LifeCheckDataProvider().EnumerateDrivers(includeHidden);
        }

        /// <summary>
        /// Uses the hiding Add, so rows that repeat an Id keep only the first.
        /// </summary>
        public static DriverList FromTable(DataTable table)
        {
            DriverList result = new DriverList();
            foreach (DataRow row in table.Rows)
            {
                result.Add(Driver.FromData(row));
            }

            return result;
        }
        #endregion Factory
    }

    #endregion

}
