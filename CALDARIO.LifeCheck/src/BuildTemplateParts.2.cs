using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// In-memory collection of template parts forming a tree through ParentId, where 0 marks a
    /// top-level entry.
    /// </summary>
    public class BuildTemplateParts : List<BuildTemplatePart>
    {
        /// <summary>
        /// Finds (O(n)) a template part in the collection which has the given part ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BuildTemplatePart FindPart(int partId)
        {
            // Returns the first entry using the part, or null; entries that use a part class have
            // PartId 0 and match a search for 0.
            return this.FirstOrDefault(ctp => ctp.PartId == partId);
        }


        public BuildTemplatePart Find(int thisId)
        {
            return this.FirstOrDefault(thisChassisTemplatePart => thisChassisTemplatePart.Id == thisId);
        }


        /// <summary>
        /// Return all template parts with the given parent ID
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public BuildTemplateParts GetAll(int parentId)
        {
            // Returns direct children only; passing 0 gives the top-level entries.
            BuildTemplateParts parts = new BuildTemplateParts();
            foreach (BuildTemplatePart ctp in this)
            {
                if (ctp.ParentId == parentId)
                    parts.Add(ctp);
            }
            return parts;
        }

        /// <summary>
        /// Same as get all, but recursive on all children as well.
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public BuildTemplateParts GetAllDescendents(int parentId)
        {
            BuildTemplateParts children = GetAll(parentId);
            // Iterates a snapshot because descendants are appended to the same list during the
            // loop. Children come first, then each child's subtree in turn, e.g. children A,B then
            // A's descendants then B's. A cycle in the parent ids would recurse without end.
            foreach (BuildTemplatePart ctp in children.ToList())
            {
                children.AddRange(GetAllDescendents(ctp.Id));
            }
            return children;
        }

        /// <summary>
        /// Reparent all of the parts in the collection lacking a parent ID to parented to parentID
        /// </summary>
        /// <param name="parentId"></param>
        public void ReParent(int parentId)
        {
            // Used to hang a loose set of top-level entries under one parent, such as after
            // importing a subtree.
            foreach (BuildTemplatePart ctp in this)
            {
                if (ctp.ParentId == 0)
                {
                    ctp.ParentId = parentId;
                }
            }
        }

        /// <summary>
        /// For a given collection, removes all children of a given parent ID.  Does not remove the parent itself.
        /// </summary>
        /// <param name="parentId"></param>
        public void RemoveChildren(int parentId)
        {
            // The index only advances when nothing was removed, because RemoveAt shifts the next
            // item into slot i. The recursive call can remove earlier items too, which is why the
            // scan starts again from the first item after each removal.
            for (int i = 0; i < Count;)
            {
                BuildTemplatePart ctp = this[i];
                if (ctp.ParentId == parentId)
                {
                    RemoveAt(i);
                    RemoveChildren(ctp.Id);
                    i = 0;
                }
                else
                    i++;
            }
        }

        /// <summary>
        /// Populates the collection based on the given chassis template ID and parent part ID.
        /// </summary>
        /// <param name="templateChassisId"></param>
        /// <param name="parentPartId"></param>
        public void Populate(int templateChassisId, int parentPartId)
        {
            // Any existing content is discarded first, so a repeat call does not duplicate
            // entries.
            Clear();
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            AddRange(dacc.EnumerateChassisTemplatePart(templateChassisId, parentPartId));
        }

        /// <summary>
        /// Use the given part and part class lists to preload all of the parts in the collection.
        /// Executing this function in this manner can potentially avoid N+1 request problems.
        /// </summary>
        /// <param name="parts"></param>
        /// <param name="partclasses"></param>
        public void PreloadParts(PartList parts, PartClassList partclasses)
        {
            foreach (BuildTemplatePart ctp in this)
            {
                ctp.PreloadPart(parts, partclasses);
            }
        }

        /// <summary>
        /// Populates a template part collection for the given chassis template
        /// </summary>
        /// <param name="template"></param>
        /// <returns></returns>
        public static BuildTemplateParts GetAllForTemplate(BuildTemplate template)
        {
            BuildTemplateParts ctpc = new BuildTemplateParts();
            // -1 is passed as the parent id for this whole-template load.
            ctpc.Populate(template.Id, -1);
            return ctpc;
        }

        /// <summary>
        /// Quick and dirty utility method to create a list from a Table.  Generics are great except when they lead us to write unnecessary
        /// utility functions.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static BuildTemplateParts FromTable(DataTable table)
        {
            BuildTemplateParts parts = new BuildTemplateParts();
            foreach (DataRow row in table.Rows)
            {
                parts.Add(BuildTemplatePart.FromData(row));
            }
            return parts;
        }

        public BuildTemplateParts()
            : base()
        {
        }
    }
}
