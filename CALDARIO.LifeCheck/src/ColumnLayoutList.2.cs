/*
 * A list of column layouts that round-trips through a compact text form: ToString writes each
 * entry as name|sort|width and joins entries with commas, and FromString parses that text back,
 * filling in defaults for missing fields. Other helpers look up entries by exact or prefix column
 * name, and Clone builds a new list from copies of each entry.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinTree;
using System.Linq;
using System;
using System.Text;

namespace CALDARIO.LifeCheck {

    public class ColumnLayoutList : List<ColumnLayout> {

        public List<string> Names {
            get { return this.Select(a => a.ColumnName).ToList(); }
        }

        public override string ToString() {
            StringBuilder output = new StringBuilder();
            foreach (ColumnLayout layout in this) {
                if (output.Length != 0) {
                    output.Append(",");
                }
                // The sort type is written as its integer value, so "Cost" sorted by value 1 with
                // width 80 becomes "Cost|1|80".
                output.AppendFormat("{0}|{1}|{2}", layout.ColumnName, (int)layout.SortType, layout.Width);
            }

            return output.ToString();
        }

        /// <summary>
        /// Matches by exact, case-sensitive string equality on ColumnName and stops at the first
        /// hit.
        /// </summary>
        public bool Contains(string name) {
            foreach (ColumnLayout layout in this) {
                if (layout.ColumnName == name) {
                    return true;
                }
            }

            return false;
        }

        public bool ContainsPartial(string name) {

            foreach (ColumnLayout layout in this) {
                // This is a prefix test, so "Weight" matches a column named "Weighted Distance
                // Run".
                if (layout.ColumnName.StartsWith(name)) {
                    return true;
                }
            }

            return false;
        }

        public ColumnLayout Find(string name) {

            foreach (ColumnLayout layout in this) {
                if (layout.ColumnName == name) {
                    return layout;
                }
            }

            // Callers get null when no column has that name.
            return null;
        }

        public List<string> ColumnHeadings() {

            List<string> headings = new List<string>();
            foreach (ColumnLayout layout in this) {
                headings.Add(layout.ColumnName);
            }

            return headings;
        }

        public static ColumnLayoutList FromString(string srcString) {
            ColumnLayoutList list = new ColumnLayoutList();

            // Empty entries are dropped, so an empty string or ",," gives an empty list.
            foreach (string config in srcString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) {
                string[] values = config.Split('|');

                string name = values[0];
                // A bare name such as "Cost" gets Descending and width -1; a non-numeric sort or
                // width makes int.Parse throw.
                SortType sortType = values.Length == 1 ? SortType.Descending : (SortType)int.Parse(values[1]);
                int width = values.Length > 2 ? int.Parse(values[2]) : -1;

                list.Add(new ColumnLayout(name, sortType, width));
            }

            return list;
        }

        public ColumnLayoutList Clone() {

            ColumnLayoutList clone = new ColumnLayoutList();
            foreach (ColumnLayout layout in this) {
                // Each entry is rebuilt through ColumnLayout's copy constructor rather than added
                // as the same object.
                clone.Add(new ColumnLayout(layout));
            }

            return clone;
        }
    }

}
