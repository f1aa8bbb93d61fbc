using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Infragistics.Win.UltraWinTree;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// The name set and map are built only by ResetHashMap. Items added or removed through List
    /// methods are not seen by Contains or Find until ResetHashMap is called again.
    /// </summary>
    public class ColumnLayoutList : List<ColumnLayout>
    {
        /// <summary>
        /// Optimized Set: For O(1) existence checks (Fast Gating).
        /// </summary>
        private HashSet<string> _columnNameSet;

        /// <summary>
        /// Optimized Dictionary: For O(1) detail retrieval.
        /// </summary>
        private Dictionary<string, ColumnLayout> _columnLayoutMap;

        /// <summary>
        /// Null names are included here, unlike ColumnHeadings, which skips them.
        /// </summary>
        public List<string> Names => this.Select(a => a.ColumnName).ToList();


        /// <summary>
        /// Writes entries as Name|Sort|Width, joined by commas, which is the format FromString
        /// reads. Sort is the SortType's integer value. For example, a 120-pixel Part Number column
        /// gives "Part Number|n|120", where n is that integer.
        /// </summary>
        public override string ToString()
        {
            // Reorder so that Part Number is first
            // Example: Name | Weight | Part | Description  →  Part | Name | Weight | Description
            const string REQUIRED = "Part Number";

            var cmp = StringComparer.OrdinalIgnoreCase;

            var ordered = this
                .Select((cl, idx) => new { cl, idx })             // capture original order
                .OrderBy(x => cmp.Equals(x.cl.ColumnName?.Trim(), REQUIRED) ? 0 : 1) // 0 = first group, 1 = second group
                .ThenBy(x => x.idx)                               // stable: keep both groups in original order
                .Select(x => x.cl);
            var res = new StringBuilder();

            foreach (ColumnLayout cl in ordered)
            {
                if (res.Length != 0) res.Append(",");
                res.AppendFormat("{0}|{1}|{2}", cl.ColumnName, (int)cl.SortType, cl.Width);
            }
            return res.ToString();
        }

        /// <summary>
        /// Ignores case. Returns false until ResetHashMap has built the set.
        /// </summary>
        public bool Contains(string name)
        {
            return _columnNameSet?.Contains(name) ?? false;
        }

        /// <summary>
        /// Ignores case. Returns null until the map is built, and always returns null for empty
        /// names because those are left out of the map.
        /// </summary>
        public ColumnLayout Find(string name)
        {
            if (_columnLayoutMap?.TryGetValue(name, out var col) ?? false)
            {
                return col;
            }
            return null;
        }

        public bool ContainsPartial(string prefix)
        {
            // An empty prefix returns false rather than matching every column.
            if (string.IsNullOrEmpty(prefix)) return false;
            return this.Any(cl => cl.ColumnName != null && cl.ColumnName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase));
        }

        public List<string> ColumnHeadings()
        {
            return this.Where(cl => cl.ColumnName!=null)
                       .Select(cl => cl.ColumnName)
                       .ToList();
        }

        /// <summary>
        /// srcString must not be null. A bare name defaults to Ascending and a missing width to -1.
        /// A non-numeric sort or width throws FormatException.
        /// </summary>
        public static ColumnLayoutList FromString(string srcString)
        {
            ColumnLayoutList list = new ColumnLayoutList();
            string[] columns = srcString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string col in columns)
            {
                string[] colAttr = col.Split(new char[] { '|' });
                string columnName = colAttr[0];
                SortType sortType = (colAttr.Length == 1) ? SortType.Ascending : (SortType)int.Parse(colAttr[1]);
                int width = colAttr.Length > 2 ? int.Parse(colAttr[2]) : -1;

                // Based on addition of non-unique columns (Interval etc 18/11/05)
                ColumnLayout exists = list.FirstOrDefault(c => c.ColumnName == columnName);
                if (exists == null)
                {
                    list.Add(new ColumnLayout(columnName, sortType, width));
                }
            }

            // Initialize Hash Sets after population
            list.ResetHashMap();

            return list;
        }

        /// <summary>
        /// Call this after any change to the list's contents. ToDictionary throws ArgumentException
        /// on names that are equal ignoring case. The catch then removes duplicates and builds both
        /// lookups again.
        /// </summary>
        public void ResetHashMap()
        {
            try
            {
                // 1. Populate the HashSet (lowercase ignored)
                _columnNameSet = new HashSet<string>(
                    this.Select(cl => cl.ColumnName),
                    StringComparer.OrdinalIgnoreCase
                );

                // 2. Populate the Dictionary (for lookups)
                _columnLayoutMap = this
                    .Where(cl => !string.IsNullOrEmpty(cl.ColumnName))
                    .ToDictionary(cl => cl.ColumnName, cl => cl, StringComparer.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // only place where duplicates could appear is here, if they somehow got in
                RemoveDuplicateNames(this); //remove any duplicates
               // try again
                // 1. Populate the HashSet (lowercase ignored)
                _columnNameSet = new HashSet<string>(
                    this.Select(cl => cl.ColumnName),
                    StringComparer.OrdinalIgnoreCase
                );

                // 2. Populate the Dictionary (for lookups)
                _columnLayoutMap = this
                    .Where(cl => !string.IsNullOrEmpty(cl.ColumnName))
                    .ToDictionary(cl => cl.ColumnName, cl => cl, StringComparer.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Removes columns with duplicate names, preserving the first occurrence.
        /// Robust against null entries and null/empty names.
        /// </summary>
        /// <param name="columnLayouts">List from which to remove duplicates.</param>
        public void RemoveDuplicateNames(List<ColumnLayout> columnLayouts)
        {
            if (columnLayouts == null) return;

            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            // Iterate backward to safely remove items while iterating
            for (int i = columnLayouts.Count - 1; i >= 0; i--)
            {
                // Names are trimmed before comparing, so "Cost" and " cost " count as the same.
                // Null or blank names are never removed.
                var name = columnLayouts[i].ColumnName?.Trim();
                if (string.IsNullOrEmpty(name)) continue;

                if (!seen.Add(name))
                {
                    // Duplicate found: remove the later occurrence
                    columnLayouts.RemoveAt(i);
                }
                // else: first occurrence → keep
            }
        }

        /// <summary>
        /// Each ColumnLayout is copied, so changing an item in the copy's list leaves this list's
        /// items unchanged.
        /// </summary>
        public ColumnLayoutList Clone()
        {
            ColumnLayoutList copy = new ColumnLayoutList();
            foreach (ColumnLayout col in this)
            {
                copy.Add(new ColumnLayout(col));
            }
            // Share the name set as it is identical; the map points at the copied items
            copy._columnNameSet = this._columnNameSet;
            copy._columnLayoutMap = this._columnLayoutMap?.ToDictionary(
                kv => kv.Key,
                kv =>
                {
                    int i = this.FindIndex(c => ReferenceEquals(c, kv.Value));
                    return i >= 0 ? copy[i] : new ColumnLayout(kv.Value);
                },
                StringComparer.OrdinalIgnoreCase);
            return copy;
        }
    }
}
