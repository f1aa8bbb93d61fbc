/*
 * Cost centres as ID and name records, built from a database row, a name, an ID looked up through
 * LifeCheckDataAccess, or a copy, and written back through Add, Update and Delete. An ID of 0
 * marks a record not yet stored. Add and Update each check the ID and hand over to the other, so
 * either can be called first. CostCentreList holds cost centres, skips duplicate IDs on add, and
 * is filled from the data layer or from a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    [Serializable]
    public class CostCentre
    {
        private int _id;
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            // Trim applies on every assignment through the property; constructors that set _name
            // directly store the text as given.
            set { _name = value.Trim(); }
        }

        public CostCentre()
        {
            _id = 0;
            _name = "";
        }

        public CostCentre(System.Data.DataRow row) : this()
        {
            try
            {
                _id = Utility.GetDataColumnValueAsInt(row, "icostcentre_id", 0);
                _name = Utility.GetDataColumnValueAsString(row, "icostcentre_name");
            }
            catch (Exception ex)
            {
                // The original exception is not attached as an inner exception; only its message
                // text is carried over.
                throw new System.Exception("Exception occured creating a CostCentre Object, please check database schema.  The message was " + ex.Message);
            }
        }

        public CostCentre(string name)
        {
            _name = name;
        }

        public CostCentre(int id) : this()
        {
            // An ID of 0 keeps the empty defaults from this() and makes no database call;
            // otherwise the given ID is kept and only the name comes from the fetched record.
            if (id != 0)
            {
                LifeCheckDataAccess lifeCheckDataAccess = new LifeCheckDataAccess();
                CostCentre costCentre = lifeCheckDataAccess.CostCentreGetDetails(id);

                _id = id;
                _name = costCentre.Name;
            }
        }


        public CostCentre(CostCentre other) : this()
        {
            _id = other.ID;
            _name = other.Name;
        }


        public int Add()
        {
            // When the record is already stored, the result is Update's, which is always 0, not
            // the ID.
            if (_id != 0) // Already Added
                return Update();
            else
            {
                LifeCheckDataAccess lifeCheckDataAccess = new LifeCheckDataAccess();
                _id = lifeCheckDataAccess.CostCentreAdd(this);
            }
            return _id;
        }


        public int Update()
        { 
            LifeCheckDataAccess lifeCheckDataAccess = new LifeCheckDataAccess();
            if (_id == 0)                           // Not yet added!
                Add();
            else
                lifeCheckDataAccess.CostCentreUpdate(this);
            return 0;
        }


        public int Delete()
        { 
            LifeCheckDataAccess lifeCheckDataAccess = new LifeCheckDataAccess();
            lifeCheckDataAccess.CostCentreDelete(this);
    
            return 0;
        }

        public override string ToString()
        {
            return _name;
        }

    }


    public class CostCentreList : List<CostCentre>
    {
        public CostCentreList()
        {
        }
        
        /// <summary>
        /// Skips any cost centre whose ID is already present, so rows with IDs 3, 5, 3 leave two
        /// entries, and only one unsaved (ID 0) item fits. This hides List.Add rather than
        /// overriding it, so the check runs only for calls made through a CostCentreList reference.
        /// </summary>
        public int Add(CostCentre CostCentre)
        {
            if (this.Find(CostCentre.ID)==null)
            {
                base.Add(CostCentre);
            }
            return 0;
        }

        public CostCentre Find(int thisID)
        {
            foreach (CostCentre CostCentre in this)
            {
                if (CostCentre.ID == thisID)
                {
                    return CostCentre;
                }
            }
            return null;
        }


        public CostCentre Find(string name)
        {
            foreach (CostCentre CostCentre in this)
            {
                if (CostCentre.Name == name)
                {
                    return CostCentre;
                }
            }
            return null;
        }

        static public CostCentreList GetAll()
        {
            LifeCheckDataAccess lifeCheckDataAccess = new LifeCheckDataAccess();
            return lifeCheckDataAccess.EnumerateCostCentres();
		}

        static public CostCentreList FromTable(System.Data.DataTable table)
        {
            CostCentreList list = new CostCentreList();

            foreach(DataRow dr in table.Rows)
            {
                list.Add(new CostCentre(dr));
            }

            return list;
        }
    }
}
