using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Collection class for FaultComponent objects.
    /// This class also includes operations that can run on a collection i.e. lookups etc.
    /// </summary>
    public class FaultComponents : List<FaultComponent>
    {
        public ComponentList Components
        {
            get
            {
                var components = new ComponentList();
                foreach (var fc in this)
                {
                    // Looks up each component by id. A component that cannot be found is added as
                    // null.
                    components.Add(Component.Find(fc.ComponentId));
                }
                return components;
            }
        }

        /// <summary>
        /// Find a component in a fault.
        /// </summary>
        /// <param name="id">the ID to search for.</param>
        /// <returns>the fault component if found or null.</returns>
        public FaultComponent FindComponent(int id)
        {
            // Matches on ComponentId, not on the record Id.
            return this.FirstOrDefault(fc => fc.ComponentId == id);
        }

        public static FaultComponents GetAll(Fault fault)
        {
            // Always reads fresh from the database and does not use a cache.
            return new LifeCheckDataAccess().EnumerateFaultComponents(fault.Id);
        }

        /// <summary>
        /// Get a list of Component ids in this collection.
        /// </summary>
        public List<int> GetComponentIds()
        {
            var componentIds = new List<int>();
            foreach (var component in this)
            {
                componentIds.Add(component.ComponentId);
            }
            return componentIds;
        }

        /// <summary>
        /// Overrides the default ToString() method.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            foreach (var component in Components)
                sb.AppendLine(component.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Convert a datatable results to a FaultComponent object list.
        /// </summary>
        /// <param name="table">the results.</param>
        /// <returns>the filled in FaultComponent list.</returns>
        public static FaultComponents FromTable(DataTable table)
        {
            var components = new FaultComponents();
            foreach (DataRow row in table.Rows)
            {
                components.Add(new FaultComponent(row));
            }
            return components;
        }
    }
}
