/*
 * Provides a list of build templates with in-memory lookups by Id, name and category, plus static
 * loaders from the data provider and a DataTable. It also has a bulk delete of all template data.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace CALDARIO.LifeCheck
{
    public class BuildTemplates : List<BuildTemplate>
    {
        public BuildTemplates() { }

        public BuildTemplates(IEnumerable<BuildTemplate> collection)
            : base(collection) { }

        /// <summary>
        /// Both Find overloads return the first match, or null when none matches.
        /// </summary>
        public BuildTemplate Find(int id)
        {
            return this.FirstOrDefault(bt => bt.Id == id);
        }

        public BuildTemplate Find(string name)
        {
            return this.FirstOrDefault(bt => bt.Name == name);
        }

        public List<string> Categories
        {
            get { return GetCategories(); }
        }

        /// <summary>
        /// Each distinct category appears once, even when many templates share it.
        /// </summary>
        public List<string> GetCategories()
        {
            var categories = this.Select(template => template.Category).Distinct();

            return categories.ToList();
        }

        public List<string> GetNames()
        {
            var names = this.Select(template => template.Name);
            
            return names.ToList();
        }

        public List<BuildTemplate> OfCategory(string category)
        {
            var categoryTemplates = this.Where(t => t.Category == category);

            return categoryTemplates.ToList();
        }


        /// <summary>
        /// The retiredOnly flag is passed to the data provider along with the type.
        /// </summary>
        public static BuildTemplates GetAll(BuildTemplate.TemplateType ofType, bool retiredOnly=false)
        {
            return new LifeCheckDataProvider().EnumerateBuildTemplates(ofType, retiredOnly);
        }

        public static BuildTemplates GetUsedInAllocations()
        {
            return new LifeCheckDataProvider().EnumerateAllocationBuildTemplates();
        }
        /// <summary>
        /// Clears the part and component tables before the template table that their rows belong
        /// to.
        /// </summary>
        public static void DeleteAll()
        {
            var dp = new LifeCheckDataProvider();
            dp.TableClean("ichassistemplatepart");
            dp.TableClean("ichassistemplatecomponent");
            dp.TableClean("ichassistemplate");
        }

        public static BuildTemplates GetForPart(Part part)
        {
            var dp = new LifeCheckDataProvider();
            return dp.EnumerateBuildTemplateForPart(part);
        }

        /// <summary>
        /// Converts every row through BuildTemplate.FromData; an empty table gives an empty list.
        /// </summary>
        public static BuildTemplates FromTable(DataTable table)
        {
            BuildTemplates buildTemplates = new BuildTemplates();

            foreach (var row in table.Rows)
            {
                buildTemplates.Add(BuildTemplate.FromData((DataRow)row));
            }

            return buildTemplates;

        }

    }
}
