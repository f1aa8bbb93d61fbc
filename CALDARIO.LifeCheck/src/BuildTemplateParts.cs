/*
 * Holds the parts of a build template as a flat list whose ParentId values form a tree, filled
 * from LifeCheckDataProvider or a DataTable. Queries walk ParentId to find direct children or a
 * whole subtree, and ReParent and RemoveChildren change that tree in memory only, with no data
 * provider call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;


namespace CALDARIO.LifeCheck
{
    public class BuildTemplateParts : List<BuildTemplatePart>
	{
        public BuildTemplatePart FindPart(int partId)
        {
            return this.FirstOrDefault(ctp => ctp.PartId == partId);
        }
        public BuildTemplatePart Find(int thisId)
		{
			return this.FirstOrDefault(thisChassisTemplatePart => thisChassisTemplatePart.Id == thisId);
		}
		/// <summary>
		/// Returns only the direct children of parentId, in list order, not deeper descendants;
		/// GetAllDescendents gives the whole subtree.
		/// </summary>
		public BuildTemplateParts GetAll(int parentId)
		{
			BuildTemplateParts importantParts = new BuildTemplateParts();

			foreach (BuildTemplatePart ctp in this)
			{
				if (ctp.ParentId == parentId)
				{
					importantParts.Add(ctp);
				}
			}
			return importantParts;
		}
		/// <summary>
		/// Walks the tree depth first with an explicit stack, scanning the whole list on each pop.
		/// For parts 1 (parent 0), 2 (parent 1) and 3 (parent 2), starting at 0 yields 1, then 2,
		/// then 3. The check against parts already collected keeps a part from being added twice
		/// and ends the walk even if ParentId values loop.
		/// </summary>
		public BuildTemplateParts GetAllDescendents(int parentId)
		{
			BuildTemplateParts descendents = new BuildTemplateParts();
			Stack<int> parentStack = new Stack<int>();
			parentStack.Push(parentId);

			while (parentStack.Count > 0)
			{
				int currentParent = parentStack.Pop();
				// Get all child parts of the current parent
				foreach (BuildTemplatePart child in this) 
				{
                    if (child.ParentId == currentParent && descendents.All(x => x.Id != child.Id))
					{
                        descendents.Add(child);
                        parentStack.Push(child.Id);
					}
				}
			}
			return descendents;
		}
		public void ReParent(int parentId)
		{
			// Parent children of partid 0 to the new part
			foreach (BuildTemplatePart ctp in this)
			{
				if (ctp.ParentId == 0)
				{
					ctp.ParentId = parentId;
				}
			}
		}
		/// <summary>
		/// Removes every descendant of parentId but keeps the part whose id is parentId itself.
		/// </summary>
		public void RemoveChildren(int parentId)
		{
			BuildTemplateParts descendants = GetAllDescendents(parentId);
			for (int i = descendants.Count - 1; i >= 0; i--)
			{
				BuildTemplatePart descendant = descendants[i];
				this.Remove(descendant);
			}
		} 
		public void Populate(int templateChassisId)
		{
			// Every line of the template.
			Populate(templateChassisId, -1);
		}
		public void Populate(int templateChassisId, int parentId)
		{
			// Clearing first makes each call replace the contents rather than append to them.
			this.Clear();
			LifeCheckDataProvider cdp = new LifeCheckDataProvider();
			this.AddRange(cdp.EnumerateChassisTemplateParts(templateChassisId, parentId));
		}
        public void PreloadParts(PartList parts, PartClassList partclasses)
        {
            foreach (BuildTemplatePart ctp in this)
            {
                ctp.PreloadPart(parts, partclasses);
            }
        }
        public static BuildTemplateParts GetAllForTemplate(BuildTemplate template)
		{
			BuildTemplateParts allparts = new BuildTemplateParts();
			allparts.Populate(template.Id, -1);
			return allparts;
		}
        /// <summary>
        /// Column positions are looked up once for the table and reused for every row.
        /// </summary>
        public static BuildTemplateParts FromTable(DataTable table)
        {
            BuildTemplateParts retval = new BuildTemplateParts();

            var ord = BuildTemplatePartColumnIndexes.FromTable(table);
            foreach (DataRow dataRow in table.Rows)
            {
                retval.Add(BuildTemplatePart.FromData(dataRow, ord));
            }
            return retval;
        }
	}

    public class BuildTemplatePartColumnIndexes
    {
        public int Id;
        public int BuildTemplateId;
        public int ParentId;
        public int PartId;
        public int PartClassId;
        public int Count;
        public int BuildSheetField;
        public int Comment;
        public int Optional;

        /// <summary>
        /// Each field holds the ordinal of its column, or -1 when the table lacks that column, so
        /// one table's layout can be applied to all its rows.
        /// </summary>
        public static BuildTemplatePartColumnIndexes FromTable(DataTable table)
        {
            int GetOrdinal(string name)
            {
                if (!table.Columns.Contains(name)) return -1;
                return table.Columns[name].Ordinal;
            }

            return new BuildTemplatePartColumnIndexes()
            {
                Id = GetOrdinal("ichassistemplatepart_id"),
                BuildTemplateId = GetOrdinal("ichassistemplate_id"),
                ParentId = GetOrdinal("ichassistemplatepart_parent_id"),
                PartId = GetOrdinal("ipart_id"),
                PartClassId = GetOrdinal("ipartclass_id"),
                Count = GetOrdinal("ichassistemplatepart_count"),
                BuildSheetField = GetOrdinal("ichassistemplatepart_buildsheet_field"),
                Comment = GetOrdinal("ichassistemplatepart_comment"),
                Optional = GetOrdinal("ichassistemplatepart_optional")
            };
        }
    }
}
