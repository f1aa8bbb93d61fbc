/*
 * Holds one column's saved name, sort type, width and position, with a default constructor, a
 * name-sort-width constructor and a copy constructor.
 */
using System;
using Infragistics.Win.UltraWinTree;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Describes the layout of a column: its name, sort type, width and order index.
    /// </summary>
    public class ColumnLayout
    {
        public string ColumnName { get; set; }
        public SortType SortType { get; set; }
        public int Width { get; set; }
        public int Index { get; set; }

        public ColumnLayout()
        {
            ColumnName = "";
            SortType = SortType.None;
            Width = -1;
            Index = -1;
        }

        public ColumnLayout(string name, SortType sorttype, int width)
        {
            ColumnName = name;
            SortType = sorttype;
            Width = width;
            Index = -1;
        }

        /// <summary>
        /// Copies all four values including Index, whereas the three-argument constructor always
        /// sets Index to -1.
        /// </summary>
        public ColumnLayout(ColumnLayout other)
        {
            ColumnName = other.ColumnName;
            SortType = other.SortType;
            Width = other.Width;
            Index = other.Index;
        }
    }
}
