/*
 * Holds circuits in a list that drops any circuit whose ID is already present. It looks circuits
 * up by ID or name and fills itself from a data table or the data provider.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;

using CALDARIO.LifeCheck;

namespace CALDARIO.LifeCheck {
    public class CircuitList : List<Circuit>
    {
        /// <summary>
        /// Returns the first circuit with this ID, or null if none matches.
        /// </summary>
        public Circuit Find(int id)
        {
            return this.FirstOrDefault(thisCircuit => thisCircuit.ID == id);
        }

        public Circuit Find(string name)
        {
            return this.FirstOrDefault(thisCircuit => thisCircuit.Name == name);
        }

        public CircuitList()
        {
        }

        /// <summary>
        /// Reads Circuit.ID, so Circuit must not be null. Returns 0 whether or not the circuit was
        /// added.
        /// </summary>
        public int Add(Circuit Circuit)
        {
            if (Find(Circuit.ID) == null)
            {
                base.Add(Circuit);
            }

            return 0;
        }

        public static CircuitList GetAll()
        {
            return new LifeCheckDataProvider().EnumerateCircuits();
        }

        public static CircuitList FromTable(DataTable table)
        {
            CircuitList returnList = new CircuitList();

            foreach (DataRow row in table.Rows)
            {
                // A row whose ID repeats an earlier row is dropped, so the first such row wins.
                returnList.Add(new Circuit(row));
            }

            return returnList;
        }

        public static void ResetSequencing()
        {
            new LifeCheckDataProvider().CircuitResetSequencing();
        }
    }

}
