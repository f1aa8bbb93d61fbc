using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// All extension definitions, with lookups by id and by exact name.
    /// </summary>
    public class ComponentExtensionList : List<ComponentExtension>
    {
        public ComponentExtensionList()
            :base()
        {
        }

        public ComponentExtension Find(int thisID)
        {
            foreach (ComponentExtension ce in this)
            {
                if (ce.Id == thisID)
                    return ce;
            }
            // Returns null when no definition has the id.
            return null;
        }

        public ComponentExtension Find(String name)
        {
            // Case-sensitive exact match; returns the first definition with that name, or null.
            return this.FirstOrDefault(ex => ex.Name == name);
        }

        public static ComponentExtensionList GetAll()
        {
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            return dacc.EnumerateComponentExtensions();
        }

        /// <summary>
        /// Quick and dirty utility method to create a list from a Table.  Generics are great except when they lead us to write unnecessary
        /// utility functions.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static ComponentExtensionList FromTable(DataTable table)
        {
            ComponentExtensionList objects = new ComponentExtensionList();
            foreach (DataRow row in table.Rows)
            {
                objects.Add(ComponentExtension.FromData(row));
            }
            return objects;
        }
    }
}
