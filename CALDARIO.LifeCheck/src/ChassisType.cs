using System;
using System.Data;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// There is no parameterless constructor, so each instance starts from a name (the JSON reader's
    /// too), a row or another ChassisType.
    /// </summary>
    public class ChassisType
    {

        #region Properties

        public int CustomerId { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Method to create a new object, sets the ChassisType Name to the param given
        /// </summary>
        /// <param name="name">Specified value to give the ChassisType Name value</param>
        [Newtonsoft.Json.JsonConstructor]
        public ChassisType(string name)
        {
            Id = 0; Name = name;
        }

        /// <summary>
        /// This receives a data row and uses those values for the ChassisType
        /// </summary>
        /// <param name="dataRow">The row from the dataTable</param>
        public ChassisType(DataRow dataRow)
        {
            try
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "chassistype_id",0);
                CustomerId = Utility.GetDataColumnValueAsInt(dataRow, "customer_id", 0);
                Name = Utility.GetDataColumnValueAsString(dataRow, "chassistype_name");
            }
            catch (Exception ex)
            {
                //if that fails, just return the default
                MessageBox.Show("Exception occurred creating a ChassisType Object, please check database schema.  The message was " + ex.Message);
            }
        }

        public ChassisType(ChassisType other)
        {
            Id = other.Id;
            CustomerId = other.CustomerId;
            Name = other.Name;
        }
        #endregion

        #region Functions

        /// <summary>
        /// Id 0 means not yet stored. Add and Update redirect to each other on that test.
        /// </summary>
        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            // The new Id is kept so that later calls update the same row.
            Id = ldp.ChassisTypeAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            ldp.ChassisTypeUpdate(this);
        }

        public void Delete()
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            ldp.ChassisTypeDelete(this);
        }

        #endregion

        #region Static Functions

        public static ChassisType GetDetails(int id)
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            return ldp.ChassisTypeGetDetails(id);
        }

        #endregion

    }
}
