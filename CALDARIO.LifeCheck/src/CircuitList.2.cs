namespace CALDARIO.LifeCheck
{
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    /// <summary>
    /// A type safe list of Circuit objects
    /// </summary>
    public class CircuitList : List<Circuit>
    {
        public Circuit Find(int id)
        {
            return this.FirstOrDefault(thisCircuit => thisCircuit.ID == id);
        }

        /// <summary>
        /// Uses an exact, case-sensitive name match and returns the first hit.
        /// </summary>
        public Circuit Find(string name)
        {
            return this.FirstOrDefault(thisCircuit => thisCircuit.Name == name);
        }

        public CircuitList()
        {
        }

        /// <summary>
        /// Add a Circuit to the list unless one with the same id is already present
        /// </summary>
        /// <returns>Always 0</returns>
        public int Add(Circuit Circuit)
        {
            // Every unsaved circuit has ID 0, so only the first of them can be added.
            if (this.Find(Circuit.ID) == null)
                base.Add(Circuit);
            return 0;
        }

        public static CircuitList GetAll()
        {
            LifeCheckDataAccess da = new LifeCheckDataAccess();
            return da.EnumerateCircuits();
        }

        public static CircuitList FromTable(DataTable table)
        {
            CircuitList ret = new CircuitList();
            // Rows with repeated ids after the first are dropped by Add.
            foreach (DataRow row in table.Rows)
                ret.Add(new Circuit(row));
            return ret;
        }
    }
}
