using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Extension values for a component, looked up by extension or by id.
    /// </summary>
    public class ComponentExtensionValueList : ComponentExtensionValues
    {
        public ComponentExtensionValueList()
            :base()
        {
        }

        /// <summary>
        /// Find a given component extension value object in this list by its
        /// Component Extension object
        /// </summary>
        /// <param name="ce"></param>
        /// <returns></returns>
        public ComponentExtensionValue Find(ComponentExtension ce)
        {
            // Returns the first value for the extension, or null if the component has none for it.
            return this.FirstOrDefault(cev => cev.ComponentExtensionID == ce.Id);
        }

        /// <summary>
        /// Finds a given component extension value object in this list by its id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ComponentExtensionValue Find(int id)
        {
            return this.FirstOrDefault(cev => cev.ID == id);
        }

        /// <summary>
        /// Loads every extension value stored for the component, one entry per row in table order.
        /// </summary>
        public static ComponentExtensionValueList GetComponentExtensionValues(Component forComponent)
        {
            ComponentExtensionValueList list = new ComponentExtensionValueList();
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            DataTable tbl = dacc.EnumerateComponentExtensionValues(forComponent.Id);
            foreach (DataRow dataRow in tbl.Rows)
            {
                ComponentExtensionValue v = ComponentExtensionValue.FromData(dataRow);
                list.Add(v);
            }
            return list;
        }

        /// <summary>
        /// Quick and dirty utility method to create a list from a Table.  Generics are great except when they lead us to write unnecessary
        /// utility functions.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static ComponentExtensionValueList FromTable(DataTable table)
        {
            ComponentExtensionValueList objects = new ComponentExtensionValueList();
            foreach (DataRow row in table.Rows)
            {
                objects.Add(ComponentExtensionValue.FromData(row));
            }
            return objects;
        }

    }
}
