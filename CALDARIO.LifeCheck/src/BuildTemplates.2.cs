using System;
using System.Collections.Generic;
using System.Data;
using CALDARIO.Common;
using Newtonsoft.Json;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Collection of build templates with lookups by id, name and category, plus static loaders
    /// that each open their own data access object.
    /// </summary>
    public class BuildTemplates : List<BuildTemplate>
    {
        public BuildTemplates()
            : base()
        {
        }

        /// <summary>
        /// Finds a given BuildTemplate object by its id 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BuildTemplate Find(int id)
        {
            // Returns null when no template has the id; only the first match is returned if ids
            // repeat.
            return this.FirstOrDefault(bt => bt.Id == id);
        }

        public BuildTemplate Find(string name)
        {
            // Name match is exact and case-sensitive; returns null when absent.
            return this.FirstOrDefault(bt => bt.Name == name);
        }

        public List<string> Categories
        {
            get
            {
                // Distinct keeps first-seen order, so the list follows the template order; a null
                // category appears once if any template has one.
                return
                    this.Select(template => template.Category).Distinct().ToList();

            }
        }

        public List<string> Names
        {
            get
            {
                // Not de-duplicated, unlike Categories, so repeated names appear repeatedly.
                return
                    this.Select(template => template.Name).ToList();

            }
        }

        public List<BuildTemplate> OfCategory(String category)
        {
            return this.Where(t => t.Category == category).ToList();
        }


        public static BuildTemplates GetAll(BuildTemplate.TemplateType ofType, bool retiredOnly = false)
        {
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            return dacc.EnumerateBuildTemplates(ofType, retiredOnly);
        }

        /// <summary>
        /// Deletes all build templates
        /// </summary>
        public static void DeleteAll()
        {
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            // Template parts and template components are cleared before the template table itself,
            // so no row is left pointing at a removed template.
            dacc.TableClean("ichassistemplatepart");
            dacc.TableClean("ichassistemplatecomponent");
            dacc.TableClean("ichassistemplate");
        }

        /// <summary>
        /// Enumerates all of the chassis templates that the given part
        /// currently belongs to ...
        /// </summary>
        /// <param name="part"></param>
        /// <returns></returns>
        public static BuildTemplates GetForPart(Part part)
        {
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            return (dacc.EnumerateBuildTemplateForPart(part));
        }

      
        /// <summary>
        /// Quick and dirty utility method to create a list from a Table.  Generics are great except when they lead us to write unnecessary
        /// utility functions.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static BuildTemplates FromTable(DataTable table)
        {
            BuildTemplates parts = new BuildTemplates();
            foreach (DataRow row in table.Rows)
            {
                // One template per row, in table order; an empty table gives an empty collection.
                parts.Add(BuildTemplate.FromData(row));
            }
            return parts;
        }
    }
}
