using System;
using System.Data;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Id 0 means the category is not yet stored.
    /// </summary>
    public class NoteCategory
    {
        #region Properties

        public int CustomerId { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Default Constructor, sets default values for the NoteCategory
        /// </summary>
        public NoteCategory()
        {
            Id = 0; Name = string.Empty;
        }
        
        /// <summary>
        /// Method to create a new object, sets the NoteCategory Name to the param given
        /// </summary>
        /// <param name="name">Specified value to give the NoteCategory Name value</param>
        public NoteCategory(string name) : this()
        {
            Name = name;
        }

        /// <summary>
        /// This receives a data row and uses those values for the NoteCategory
        /// </summary>
        /// <param name="dataRow">The row from the dataTable</param>
        public NoteCategory(DataRow dataRow)
        {
            try
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "notecategory_id",0);
                CustomerId = Utility.GetDataColumnValueAsInt(dataRow, "customer_id", 0);
                Name = Utility.GetDataColumnValueAsString(dataRow, "notecategory_name");
            }
            catch (Exception ex)
            {
                //if that fails, just return the default
                MessageBox.Show("Exception occurred creating a NoteCategory Object, please check database schema.  The message was " + ex.Message);
            }
        }

        public NoteCategory(NoteCategory other)
        {
            Id = other.Id;
            CustomerId = other.CustomerId;
            Name = other.Name;
        }
        #endregion

        #region Functions

        /// <summary>
        /// Add and Update redirect to each other based on Id, so either one is correct to call.
        /// </summary>
        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            // The Id returned by the insert is kept so that later calls update the same row.
            Id = ldp.NoteCategoryAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            ldp.NoteCategoryUpdate(this);
        }

        public void Delete()
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            ldp.NoteCategoryDelete(this);
        }

        #endregion

        #region Static Functions

        public override string ToString() { return Name; }

        public static NoteCategory GetDetails(string name)
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            return ldp.NoteCategoryGetDetails(name);
        }

        public static NoteCategory GetDetails(int id)
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            return ldp.NoteCategoryGetDetails(id);
        }

        /// <summary>
        /// Passes the id straight to the provider and returns its answer.
        /// </summary>
        public static bool IsReferenced(int faultStatusId)
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();
            return ldp.NoteCategoryIsReferenced(faultStatusId);
        }

        #endregion

    }
}
