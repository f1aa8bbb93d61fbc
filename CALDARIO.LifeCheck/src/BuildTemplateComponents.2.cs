using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Collection of template components for one template and chassis, with lookups by id,
    /// component and template part.
    /// </summary>
    public class BuildTemplateComponents : List<BuildTemplateComponent>
    {
        /// <summary>
        /// Finds the chassis template component element with a given ID in the collection
        /// </summary>
        /// <param name="thisId"></param>
        /// <returns></returns>
        public BuildTemplateComponent Find(int thisId)
        {
            return this.FirstOrDefault(thisChassisTemplateComponent => thisChassisTemplateComponent.Id == thisId);
        }

        /// <summary>
        /// Finds the first chassis template component that has a given component id in the collection
        /// </summary>
        /// <param name="thisId"></param>
        /// <returns></returns>
        public BuildTemplateComponent FindComponent(int thisId)
        {
            return this.FirstOrDefault(thisChassisTemplateComponent => thisChassisTemplateComponent.ComponentId == thisId);
        }

        /// <summary>
        /// Finds the last chassis template component in the collection that points to a given chassis template part id
        /// </summary>
        /// <param name="chassistemplatepartId"></param>
        /// <returns></returns>
        public BuildTemplateComponent FindChassisTemplatePart(int chassistemplatepartId)
        {
            // Searches from the end, so when several entries share a template part the most
            // recently added one is returned.
            for (int i = Count - 1; i >= 0; i--)
            {
                BuildTemplateComponent ctc = this[i];
                if (ctc.ChassisTemplatePartId == chassistemplatepartId)
                    return ctc;
            }
            return null;
        }

        /// <summary>
        /// Finds the last chassis template component with a templatepart id, deletes it from the database and
        /// it also removes that element from the collection.
        /// </summary>
        /// <param name="templatePartId"></param>
        /// <returns></returns>
        public bool Delete(BuildTemplatePart forTemplatePart)
        {
            // Only the last matching entry is removed; other entries for the same template part
            // stay in both the database and the list.
            BuildTemplateComponent ctc = FindChassisTemplatePart(forTemplatePart.Id);
            if (ctc != null)
            {
                ctc.Delete();
                // Removed from the list only after the database delete returns, so a throwing
                // delete leaves the list unchanged.
                Remove(ctc);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Retrieve a list of all template components for a given chassis template and a given actual chassis.
        /// </summary>
        /// <param name="template"></param>
        /// <param name="chassis"></param>
        /// <returns></returns>
        public static BuildTemplateComponents GetAll(BuildTemplate template, Location chassis)
        {
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            return dacc.EnumerateTemplateComponents(template, chassis);
        }

        /// <summary>
        /// Quick and dirty utility method to create a list from a Table.  Generics are great except when they lead us to write unnecessary
        /// utility functions.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static BuildTemplateComponents FromTable(DataTable table)
        {
            BuildTemplateComponents objects = new BuildTemplateComponents();
            foreach (DataRow row in table.Rows)
            {
                // Rows that fail to parse are still added, with whatever fields were read before
                // the failure.
                objects.Add(new BuildTemplateComponent(row));
            }
            return objects;
        }
    }
}
