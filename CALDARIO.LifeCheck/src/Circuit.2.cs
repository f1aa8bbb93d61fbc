namespace CALDARIO.LifeCheck
{
    using Common;
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// A circuit with its lap distance
    /// </summary>
    [Serializable]
    public class Circuit
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public float LapDistance { get; set; }

        public int Order { get; set; }

        /// <summary>
        /// The default constructor
        /// </summary>
        public Circuit()
        {
            this.ID = 0;
            this.Name = "<New Circuit>";
            this.LapDistance = 0;
            this.Order = 0;
        }

        /// <summary>
        /// The constructor based on a datarow (from the database)
        /// </summary>
        public Circuit(DataRow dataRow)
            : this()
        {
            try
            {
                this.ID = Utility.GetDataColumnValueAsInt(dataRow, "icircuit_id");
                this.Name = Utility.GetDataColumnValueAsString(dataRow, "icircuit_name");
                this.LapDistance = Utility.GetDataColumnValueAsFloat(dataRow, "icircuit_lap_distance");
                // When the order column is absent or empty, the circuit's id is used as its order.
                this.Order = Utility.GetDataColumnValueAsInt(dataRow, "icircuit_order", this.ID);
            }
            catch (Exception ex)
            {
                // Errors are shown to the user, not rethrown, so a half-filled Circuit is still
                // returned and added to lists.
                MessageBox.Show("Exception occured creating a Circuit Object, please check database schema.  The message was " + ex.Message, "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Create a new circuit using given name and distance
        /// </summary>
        public Circuit(string name, float lapDistance)
        {
            this.ID = 0;
            this.Name = name;
            this.LapDistance = lapDistance;
            this.Order = 0;
        }

        /// <summary>
        /// The copy constructor
        /// </summary>
        public Circuit(Circuit other)
            : this()
        {
            this.ID = other.ID;
            this.Name = other.Name;
            this.LapDistance = other.LapDistance;
            this.Order = other.Order;
        }

        /// <summary>
        /// Add the Circuit to the database
        /// </summary>
        /// <returns>0 on success, -1 if the add failed</returns>
        public int Add()
        {
            int result = -1;

            // Already persisted, so this redirects to Update, whose result is always 0.
            if (this.ID != 0)
            {
                // If we're already added to the db, just update
                return this.Update();
            }

            LifeCheckDataAccess da = new LifeCheckDataAccess();
            int ID = da.CircuitAdd(this);
            // An id of 0 from the data layer is treated as a failed insert, and this object stays
            // unsaved.
            if (ID != 0)
            {
                // Update self with new fields from the DB (remember to set other 'computed' things here too
                this.ID = ID;
                // A new circuit's order defaults to its id, which places it last when ids
                // increase.
                this.Order = ID;
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Update the Circuit data in the database
        /// </summary>
        /// <returns>Always 0</returns>
        public int Update()
        {
            // An Add failure is ignored here, so the caller still gets 0.
            if (this.ID == 0)
            {
                // If we have no ID then we have to add instead
                this.Add();
            }
            else
            {
                LifeCheckDataAccess da = new LifeCheckDataAccess();
                da.CircuitUpdate(this);
            }
            return 0;
        }

        /// <summary>
        /// Delete this circuit
        /// </summary>
        public void Delete()
        {
            LifeCheckDataAccess da = new LifeCheckDataAccess();
            da.CircuitDelete(this);
        }

        /// <summary>
        /// a simple find helper to a circuit from an id
        /// </summary>
        public static Circuit Find(int id)
        {
            LifeCheckDataAccess da = new LifeCheckDataAccess();
            return da.CircuitGetDetails(id);
        }

        /// <summary>
        /// convert a circuit to a string rep
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Looks the circuit up by its name through the data layer.
        /// </summary>
        public static Circuit FindByName(string name)
        {
            LifeCheckDataAccess da = new LifeCheckDataAccess();
            return da.CircuitGetDetails(name);
        }
    }
}
